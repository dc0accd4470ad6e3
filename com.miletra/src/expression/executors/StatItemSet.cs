using System.Collections.Generic;

namespace com.miletra.expression.executors
{
	/// <summary>
	/// 分析页面统计项的容器
	/// </summary>
	public class StatItemSet
	{
		private readonly List<AnalStatItem> _statItems;

		/// <summary>
		/// 构造方法
		/// </summary>
		public StatItemSet()
		{
			_statItems = new List<AnalStatItem>(2);
		}

		/// <summary>
		/// 统计项的数量
		/// </summary>
		public int Count => _statItems.Count;

	    /// <summary>
		/// 根据统计项的计算序号读取统计项
		/// </summary>
		/// <param name="index"> 统计项计算序号 </param>
		/// <returns> 统计项（超出界限时返回null） </returns>
		public AnalStatItem this[int index]
		{
			get
			{
				// Out-of-range reads return null instead of throwing.
				if (0 > index || index >= _statItems.Count)
				{
					return null;
				}
				return _statItems[index];
			}
			set
			{
				// Out-of-range writes are silently ignored; use AddStatItem to grow the set.
				if (0 <= index && index < _statItems.Count)
				{
					_statItems[index]= value;
				}
			}
		}

		/// <summary>
		/// 增加一个统计项
		/// </summary>
		/// <param name="statKind"> 统计方式 </param>
		/// <param name="dataType"> 统计数据类型 </param>
		/// <returns> 新增加的统计项 </returns>
		public AnalStatItem AddStatItem(int statKind, int dataType)
		{
			AnalStatItem statItem = new AnalStatItem(statKind, dataType);
			_statItems.Add(statItem);
			return statItem;
		}
	}
}
