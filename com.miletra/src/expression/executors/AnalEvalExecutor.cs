/*
 * Runs a list of formula items for one set of dimension values. add registers each item under an
 * analysis field name and returns its index, preparation clears earlier results, and execution
 * evaluates every item in insertion order against the shared execution context, storing each
 * result on its EvalItem.
 */
using System;
using System.Collections.Generic;

namespace com.miletra.expression.executors
{
	using AbstractData = com.miletra.expression.data.AbstractData;
	using INameValueProvider = com.miletra.expression.common.INameValueProvider;
	using Node = com.miletra.expression.nodes.Node;

	/// <summary>
	/// 针对分析页面公式的执行器
	/// </summary>
	public class AnalEvalExecutor : ExecutorBase
	{
		private readonly ExprExecContext _execContext;
		private readonly List<EvalItem> _evalItems = new List<EvalItem>();
	    /// <summary>
	    /// Kept parallel to _evalItems, so the index that add returns addresses both lists.
	    /// </summary>
	    private readonly List<string> _analFieldNames = new List<string>();

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="execContext"> 执行环境 </param>
		public AnalEvalExecutor(ExprExecContext execContext) : base(execContext.GlobalContext)
		{
			_execContext = execContext;
		}

		/// <summary>
		/// 公式指标的数量
		/// </summary>
		public int Count => _evalItems.Count;

        /// <summary>
		/// 根据指标的计算序号读取公式项
		/// </summary>
		public EvalItem this[int index] => _evalItems[index];

	    /// <summary>
		/// 增加一个公式项
		/// </summary>
		/// <param name="analFieldName"> 关联的分析指标名称 </param>
		/// <param name="expression"> 关联的指标公式 </param>
		/// <returns> 当前公式指标的索引号 </returns>
		public int add(string analFieldName, Node expression)
		{
			_analFieldNames.Add(analFieldName);
			_evalItems.Add(new EvalItem(expression));
			return _evalItems.Count - 1;
		}

        protected override void doPreparation(object taskInfo)
        {
            base.doPreparation(taskInfo);
            // prepare calls this only in STATE_ASSIGNED, so a run driven through prepare clears
            // every result first.
            if (_state == STATE_ASSIGNED)
            {
                for (int i = 0; i < _evalItems.Count; ++i)
                {
                    _evalItems[i].EvalResult = null;
                }
            }
        }

        protected override bool doExecution(object taskInfo)
		{
			// The task info must be an INameValueProvider; any other type throws an invalid-cast
			// exception before any item runs.
			_execContext.CurrentDimValues = (INameValueProvider) taskInfo;
			for(int i = 0, n = _evalItems.Count; i < n; ++i)
			{
				EvalItem item = _evalItems[i];
				try
				{
					item.EvalResult = item.EvalNode.GetResult(_execContext);
				}
				catch(Exception ex)
				{
					// A failing item is reported to the context's handler and keeps the result
					// cleared in preparation, and the loop goes on to the next item.
					Context.HandleException(null, ex);
				}
			}
			return true;
		}
	}
}
