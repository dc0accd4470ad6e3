namespace CaltaFen.JavaLib.Util
{
	/// <summary>
	///    构造函数对应值。
	/// </summary>
	public class ConstructParamValue
	{
		/// <summary>
		///     参数名
		/// </summary>
		public readonly string ParamName;
		/// <summary>
		///     值
		/// </summary>
		public readonly object Value;
		/// <summary>
		///     构造器
		/// </summary>
		/// <param name="paramName"></param>
		/// <param name="value"></param>
		public ConstructParamValue(string paramName, object value)
		{
			// ParamName is the generated variable name that the nested object's constructor call
			// will be assigned to.
			ParamName = paramName;
			Value = value;
		}
	}
}
