namespace com.miletra.expression.executors
{
	/// <summary>
	/// 分析页面统计项
	/// </summary>
	public class AnalStatItem : StatItem
	{
		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="statKind"> 统计方式 </param>
		/// <param name="dataType"> 数据类型 </param>
		public AnalStatItem(int statKind, int dataType) : base(statKind, dataType)
		{
		}

		/// <summary>
		/// 分析页面不需要重复统计
		/// </summary>
		public override void reset()
		{
		}

	}
}
