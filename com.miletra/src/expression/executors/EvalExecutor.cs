/*
 * Evaluates a list of nodes per task and keeps each result in an EvalItem, which callers read back
 * through the index that add returned. Results are reset to the value AbstractData.getNullValue
 * gives for each node's result type on initialization, on preparation from the initialized state,
 * and on reset after a failed or canceled run. A node that throws is reported to the context and
 * keeps whatever result it held before.
 */
using System;
using System.Collections.Generic;
using com.miletra.expression.common;
using com.miletra.expression.nodes;
using com.miletra.expression.data;

namespace com.miletra.expression.executors
{
    /// <summary>
    /// Pairs a node with its latest result and exposes that result through the DataReader
    /// interface; DataType asks the node on each call rather than caching it.
    /// </summary>
    public class EvalItem:com.miletra.expression.common.DataReader
    {
        public EvalItem(Node node)
        {
            this.EvalNode = node;
        }

        public Node EvalNode { get; private set; }
        public AbstractData EvalResult { get; internal set; }

        public int DataType
        {
            get { return EvalNode.GetResultType(); }
        }

        public AbstractData readData()
        {
            return EvalResult;
        }
    }

    public sealed class EvalExecutor : ExecutorBase
    {
        readonly ExprExecContext _execContext;
        private readonly List<EvalItem> _evalItems = new List<EvalItem>();

        public EvalExecutor(ExprExecContext execContext)
            :base(execContext.GlobalContext)
        {
            _execContext = execContext;
        }

        public int Count
        {
            get { return _evalItems.Count; }
        }

        public EvalItem this[int index]
        {
            get { return _evalItems[index]; }
        }

        public int add(Node expression)
        {
            EvalItem evalItem = new EvalItem(expression);
            _evalItems.Add(evalItem);
            // The returned index stays valid because items are only ever appended and never
            // removed.
            return _evalItems.Count - 1;
        }

        public int add(EvalItem evalItem)
        {
            _evalItems.Add(evalItem);
            return _evalItems.Count - 1;
        }
        
        public void combine(EvalExecutor another)
        {
            // Adds the same EvalItem objects, so both executors then write and read shared
            // results.
            this._evalItems.AddRange(another._evalItems);
        }

        public AbstractData getResult(int index)
        {
            return _evalItems[index].EvalResult;
        }

        private void ResetEvalResults()
        {
            for(int i=0;i<_evalItems.Count;i++)
            {
                EvalItem item = _evalItems[i];
                item.EvalResult = AbstractData.getNullValue(item.EvalNode.GetResultType());
            }
        }

        protected override bool doInitialization(object initInfo)
        {
            this.ResetEvalResults();
            return base.doInitialization(initInfo);
        }

        protected override void doPreparation(object taskInfo)
        {
            base.doPreparation(taskInfo);
            if (this._state == STATE_INITIALIZED)
            {
                this.ResetEvalResults();
            }
        }

        public override void reset()
        {
            // A failed execution drops back to PREPARED (ExecutorBase.execute), so PREPARED stands
            // for the failed state here.
            if (this._state == STATE_PREPARED || this._state == STATE_CANCELED)
                ResetEvalResults();
            base.reset();
        }

        protected override bool doExecution(object taskInfo)
        {
            _execContext.CurrentDimValues = (INameValueProvider)taskInfo;
            for (int i = 0, n = this._evalItems.Count; i < n; i++)
            {
                EvalItem item = this._evalItems[i];
                try
                {
                    item.EvalResult = item.EvalNode.GetResult(_execContext);
                }
                catch (Exception e)
                {
                    // Unlike the other executors, no expression info is passed, so that argument
                    // does not identify which item failed.
                    this.Context.HandleException(null, e);
                }
            }
            return true;
        }
    }
}
