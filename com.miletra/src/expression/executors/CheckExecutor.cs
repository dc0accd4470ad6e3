/*
 * Runs check expressions against each task's dimension values, passing the global context's
 * HandleCheckError as the callback for failed checks. Expressions run in insertion order, and
 * combine simply appends the other executor's list.
 */
using System;
using System.Collections.Generic;
using com.miletra.expression.common;
using com.miletra.expression.nodes;

namespace com.miletra.expression.executors
{
    public sealed class CheckExecutor : ExecutorBase
    {
        readonly ExprExecContext _execContext;
        private readonly List<Expression> expressions = new List<Expression>();

        public CheckExecutor(ExprExecContext execContext)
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
            this.expressions.Add(expression);
        }

        public void remove(Expression expression)
        {
            // Removes only the first occurrence if the same expression was added twice.
            this.expressions.Remove(expression);
        }

        public void combine(CheckExecutor another)
        {
            this.expressions.AddRange(another.expressions);
        }

        protected override bool doExecution(object taskInfo)
        {
            _execContext.CurrentDimValues = (INameValueProvider)taskInfo;
            for (int i = 0, n = this.expressions.Count; i < n; i++)
            {
                // Every stored expression must be a CheckExpression; the cast sits before the try,
                // so a different type escapes doExecution instead of reaching HandleException.
                CheckExpression eval = (CheckExpression)(this.expressions[i]);
                try
                {
                    eval.runCheck(_execContext, this._execContext.GlobalContext.HandleCheckError);
                }
                catch (Exception e)
                {
                    this.Context.HandleException(eval.ExtraInfo, e);
                }
            }
            return true;
        }
    }
}
