namespace com.miletra.expression.executors
{
	using INameValueProvider = com.miletra.expression.common.INameValueProvider;

	/// <summary>
	/// 公式计算环境
	/// </summary>
	public class ExprExecContext
	{
		public readonly ExprGlobalContext GlobalContext;
        /// <summary>
        /// Set by AnalEvalExecutor before each run, so nodes read the current dimension values
        /// through it.
        /// </summary>
        public INameValueProvider CurrentDimValues;
		/// <summary>
		/// 公式计算的局部环境
		/// </summary>
		public object LocalContext { get; set; }

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="globalContext"> 公式计算的全局环境 </param>
		public ExprExecContext(ExprGlobalContext globalContext)
		{
			GlobalContext = globalContext;
		}
	}
}
