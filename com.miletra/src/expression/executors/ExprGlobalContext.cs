namespace com.miletra.expression.executors
{
	using StatItemSpy = com.miletra.expression.common.StatItemManager;
	using VariableManager = com.miletra.expression.@var.VariableManager;
	using VariableManagerContext = com.miletra.expression.@var.VariableManagerContext;
	using AbstractData = com.miletra.expression.data.AbstractData;

	/// <summary>
	/// 公式计算环境
	/// </summary>
	public class ExprGlobalContext : ExecutorContext
	{
		/// <summary>
		/// Starts at 1, so the first call returns 1 and 0 is never issued.
		/// </summary>
		private int _nextCalcOrder = 1;
		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="supervisor"> 执行器调度器 </param>
		public ExprGlobalContext(ExecutorCenter supervisor)
		{
			Supervisor = supervisor;
			Variables =new VariableManagerContext();
			StatItemReaders = new StatItemSpy();
		}

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="variables"> 变量管理器 </param>
		protected ExprGlobalContext(VariableManager variables)
		{
			// This constructor leaves Supervisor null until SetSupervisor is called.
			Variables = variables;
			StatItemReaders = new StatItemSpy();
		}


		/// <summary>
		/// 设置执行器调度器
		/// </summary>
		/// <param name="supervisor"> 执行器调度器 </param>
		internal void SetSupervisor(ExecutorCenter supervisor)
		{
			Supervisor = supervisor;
		}

		/// <summary>
		/// 格式化表达式数据,其中会涉及公式数据格式化,
		/// 为避免共用,这里内部定义一个个性化方法,可考虑结合特点表达式特性,
		/// 也可以定义一个FormatData 类作为静态通用方法,
		/// 规避代码冗余.
		/// </summary>
		/// <param name="data"> 公式执行后的数据 </param>
		public virtual string FormatExprData(AbstractData data)
		{
			return data.AsString ;
		}

		/// <summary>
		/// 关联统计器
		/// </summary>
		/// <value> 关联统计器 </value>
		public StatItemSpy StatItemReaders { get; private set; }

	    /// <summary>
		/// 检查结果错误处理
		/// </summary>
		public CheckErrorHandler HandleCheckError { get; set; }

		/// <summary>
		/// 取得下一个计算序号
		/// </summary>
		/// <returns> 计算序号 </returns>
		public int GetNextCalcOrder()
		{
            // Post-increment: returns the current value and then advances it, for example 1 and
            // then 2. It is not thread-safe.
		    return _nextCalcOrder++;
		}
	}
}
