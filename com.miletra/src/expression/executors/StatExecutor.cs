/*
 * Holds an ordered list of stat items and runs each item's runStatistic in that order when
 * executed. Items can be added, which returns their position, removed, or appended from another
 * StatExecutor. resetStatItems resets every item. reset and ResetAll clear the items only when
 * _state is 16 or 32, and then pass on to the base class.
 */
using System.Collections;
using System.Collections.Generic;

namespace com.miletra.expression.executors
{
	/// <summary>
	/// 统计依赖执行器
	/// </summary>
	public sealed class StatExecutor : ExecutorBase
	{
		private readonly List<StatItem> statItems = new List<StatItem>();
		
		//构造方法
		public StatExecutor(ExprExecContext execContext) : base(execContext.GlobalContext)
		{
		}
		
		//被计算询问执行入口，必须实现
		protected override bool doExecution(object taskInfo) 
		{
			for (int i = 0, n = statItems.Count; i < n; i++)
			{
				StatItem item = statItems[i];
				item.runStatistic();
			}
			// Always reports success once every item has run.
			return true;
		}
		
		public int Count
		{
			get
			{
				return statItems.Count;
			}
		}
		
		public StatItem this[int index]
		{
			get
			{
				return statItems[index];
			}
		}
		
		public IEnumerable<StatItem> Items
		{
			get
			{
				return statItems;
			}
		}
		
		/// <summary>
		/// The returned position holds only until an item before it is removed.
		/// </summary>
		public int add(StatItem statItem)
		{
			statItems.Add(statItem);
			return statItems.Count - 1;
		}
		
		public void remove(StatItem statItem)
		{
			statItems.Remove(statItem);
		}
		
		/// <summary>
		/// The items are appended by reference, and the other executor keeps its list, so both then
		/// hold the same item objects.
		/// </summary>
		public void combine(StatExecutor another)
		{
			statItems.AddRange(another.statItems);
		}
		
		//清除统计项中的计算数据
		public void resetStatItems()
		{
			for (int i = 0, n = statItems.Count; i < n; i++)
			{
				StatItem item = statItems[i];
				item.reset();
			}
		}
		
		public override void reset()
		{
			// Items are cleared only when _state is 16 or 32; in any other state only the base
			// reset runs.
			if (_state == 16 || _state == 32)
			{
				for (int i = 0; i < statItems.Count; i++)
				{
					StatItem item = statItems[i];
					item.ClearItem();
				}
			}
			base.reset();
		}
		
		public override void ResetAll()
		{
			// The same state test as reset applies, but each item gets ResetAll instead of
			// ClearItem.
			if (_state == 16 || _state == 32)
			{
				for (int i = 0; i < statItems.Count; i++)
				{
					StatItem item = statItems[i];
					item.ResetAll();
				}
			}
			base.ResetAll();
		}
	}
}
