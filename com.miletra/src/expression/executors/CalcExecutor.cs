/*
 * Runs a set of calculation expressions against one set of dimension values per task. Each added
 * expression gets an order number from the global context, kept in _exprOrders at the same index,
 * so that combining two executors can merge them in that order. When preparation finds the
 * executor initialized and changed since the last sort, the order numbers are discarded and
 * Expression.SortExpressions reorders the list; after that, add and combine just append. Execution
 * runs each expression and hands any exception to the context without stopping the loop.
 */
using System;
using System.Collections.Generic;
using com.miletra.expression.common;
using com.miletra.expression.nodes;

namespace com.miletra.expression.executors
{
    public sealed class CalcExecutor : ExecutorBase
    {
        readonly ExprExecContext _execContext;
        /// <summary>
        /// Parallel to expressions by index while non-null; it is set to null once the executor has
        /// been sorted or combined with one lacking orders, and is never rebuilt.
        /// </summary>
        private List<int> _exprOrders = new List<int>();
        private readonly List<Expression> expressions = new List<Expression>();
        /// <summary>
        /// Starts true because an empty list needs no sorting; add and combine clear it, while
        /// remove does not, since removal keeps the remaining order.
        /// </summary>
        private bool sorted = true;

        public CalcExecutor(ExprExecContext execContext)
            :base(execContext.GlobalContext)
        {
            _execContext = execContext;
        }

        public int size()
        {
            return this.expressions.Count;
        }

        public Expression get_Renamed(int index)
        {
            return this.expressions[index];
        }

        public void add(Expression expression)
        {
            if (_exprOrders != null)
                _exprOrders.Add(_execContext.GlobalContext.GetNextCalcOrder());
            this.expressions.Add(expression);
            this.sorted = false;
        }

        public void remove(Expression expression)
        {
            int index = this.expressions.IndexOf(expression);
            if (index >= 0)
            {
                // Removing the order at the same index keeps the two lists aligned.
                if (_exprOrders != null)
                    _exprOrders.RemoveAt(index);
                this.expressions.RemoveAt(index);
            }
        }

        public void combine(CalcExecutor another)
        {
            // With no orders on either side the merge cannot be ordered, so the other list is
            // appended and order tracking stops for this executor.
            if (_exprOrders == null|| another._exprOrders == null)
            {
                _exprOrders = null;
                this.expressions.AddRange(another.expressions);
            }
            else
            {
                // Merges by order number: orders 3 and 7 here plus 5 from the other executor give
                // 3, 5, 7. The keys must be distinct, since SortedList.Add throws on a duplicate
                // key.
                SortedList<int, Expression> _orderedlist = new SortedList<int, Expression>();
                for (int i = 0, n = expressions.Count; i < n; i++)
                    _orderedlist.Add(_exprOrders[i], expressions[i]);
                for (int i = 0, n = another.expressions.Count; i < n; i++)
                    _orderedlist.Add(another._exprOrders[i], another.expressions[i]);
                _exprOrders.Clear();
                _exprOrders.Capacity = _orderedlist.Count;
                expressions.Clear();
                expressions.Capacity = _orderedlist.Count;
                foreach (KeyValuePair<int, Expression> entry in _orderedlist)
                {
                    _exprOrders.Add(entry.Key);
                    expressions.Add(entry.Value);
                }
            }
            this.sorted = false;
        }

        public void GetReadUIDs(HashSet<int> uids)
        {
            for (int i = 0, n = expressions.Count; i < n; i++)
            {
                Expression expression = expressions[i];
                uids.UnionWith(expression.ReadFieldUIDs);
            }
        }

        public void GetWriteUIDs(HashSet<int> uids)
        {
            for (int i = 0, n = expressions.Count; i < n; i++)
            {
                Expression expression = expressions[i];
                uids.Add(expression.WriteFieldUID);
                if (expression.MainNode is FunctionNode)
                {
                    ((FunctionNode)expression.MainNode).GetWriteFieldUIDs(uids);
                }
            }
        }

        protected override void doPreparation(object taskInfo)
        {
            base.doPreparation(taskInfo);
            if (_state == STATE_INITIALIZED && !this.sorted)
            {
                this.sorted = true;
                if (_exprOrders != null)
                    _exprOrders.Clear();
                _exprOrders = null;
                this.sortExpressions();
            }
        }

        protected override bool doExecution(object taskInfo)
        {
            // The task object must implement INameValueProvider; otherwise the cast throws before
            // any expression runs.
            _execContext.CurrentDimValues = (INameValueProvider)taskInfo;
            for (int i = 0, n = this.expressions.Count; i < n; i++)
            {
                Expression expr = this.expressions[i];
                try
                {
                    expr.GetResult(_execContext);
                }
                catch (Exception e)
                {
                    this.Context.HandleException(expr.ExtraInfo, e);
                }
            }
            return true;
        }

        private void sortExpressions()
        {
            if (this.expressions.Count > 1)
                Expression.SortExpressions(this._execContext.GlobalContext, this.expressions);
        }
    }
}
