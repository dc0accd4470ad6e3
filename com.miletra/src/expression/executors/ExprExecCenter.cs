/*
 * A composite executor that creates its calculation, check, evaluation and statistics executors on
 * first access and adds each one as a child with a fixed priority. It links calc with eval and
 * eval with stat as soon as both members of a pair exist, whichever is created first. All four
 * share one ExprExecContext built from the global context, and a prepare that moves the center
 * from state 2 to state 4 resets the statistics items.
 */
using com.miletra.expression.nodes;

namespace com.miletra.expression.executors
{
    /// <summary>
    /// 表达式执行中心
    /// </summary>
    public class ExprExecCenter : ExecutorCenter
    {
        /// <summary>
        /// Null until the matching property is first read; the find methods return these fields as
        /// they are and create nothing.
        /// </summary>
        private CalcExecutor calcExecutor;
        private StatExecutor statExecutor;
        private CheckExecutor checkExecutor;
        private EvalExecutor evalExecutor;


        public ExprExecCenter(ExprGlobalContext context)
            : base(context)
        {
            // Built once here and passed to every executor the properties create.
            ExecContext = new ExprExecContext(context);
        }


        public ExprExecContext ExecContext
        {
            get; private set;
        }


        /// <summary>
        /// 是否含有可执行的计算公式
        ///</summary>
        public bool HasCalcExpr { get { return (calcExecutor != null) && (calcExecutor.size() > 0); } }

        /// <summary>
        /// 获取用于执行计算公式的执行器
        /// </summary>
        public CalcExecutor CalcExecutor
        {
            get
            {
                if (calcExecutor == null)
                {
                    this.calcExecutor = new CalcExecutor(ExecContext);
                    this.add(calcExecutor);
                    // ExecutorCenter sorts priorities in ascending order, so stat (80) is placed
                    // before check and eval (120), and calc (160) comes last, before the precursor
                    // links are applied. Setting Priority after add is fine because sorting waits
                    // for the next run.
                    this.calcExecutor.Priority = 160;
                    // The calc–eval link is made here or in the EvalExecutor getter, whichever
                    // runs second, so it exists in either access order.
                    if (evalExecutor != null) ExecutorBase.createLink(calcExecutor, evalExecutor);
                }
                return this.calcExecutor;
            }
        }

        /// <summary>
        /// 获取用于执行校验公式的执行器
        /// </summary>
        public CheckExecutor CheckExecutor
        {
            get
            {
                if (checkExecutor == null)
                {
                    this.checkExecutor = new CheckExecutor(ExecContext);
                    this.add(checkExecutor);
                    this.checkExecutor.Priority = 120;
                }
                return this.checkExecutor;
            }
        }

        /// <summary>
        /// 获取用于数值求值的执行器
        /// </summary>
        public EvalExecutor EvalExecutor
        {
            get
            {
                if (evalExecutor == null)
                {
                    this.evalExecutor = new EvalExecutor(ExecContext);
                    this.add(evalExecutor);
                    this.evalExecutor.Priority = 120;
                    if (calcExecutor != null)
                        ExecutorBase.createLink(calcExecutor, evalExecutor);
                    if (statExecutor != null)
                        ExecutorBase.createLink(evalExecutor, statExecutor);
                }
                return this.evalExecutor;
            }
        }

        /// <summary>
        /// 获取用于统计的执行器
        /// </summary>
        public StatExecutor StatExecutor
        {
            get
            {
                if (statExecutor == null)
                {
                    this.statExecutor = new StatExecutor(ExecContext);
                    this.add(statExecutor);
                    this.statExecutor.Priority = 80;
                    if (evalExecutor != null)
                        ExecutorBase.createLink(evalExecutor, statExecutor);
                }
                return this.statExecutor;
            }
        }

        /// <summary>
        /// Returns null when CalcExecutor has never been read.
        /// </summary>
        public CalcExecutor findCalcExecutor()
        {
            return calcExecutor;
        }

        public CheckExecutor findCheckExecutor()
        {
            return checkExecutor;
        }

        public EvalExecutor findEvalExecutor()
        {
            return evalExecutor;
        }

        public StatExecutor findStatExecutor()
        {
            return statExecutor;
        }


        public override void prepare(object taskInfo)
        {
            // Statistics items are reset only when this prepare moves the center from state 2 to
            // state 4 and a stat executor exists.
            bool oldReady = (_state == 2);
            base.prepare(taskInfo);
            if (oldReady && _state == 4 && statExecutor != null)
                statExecutor.resetStatItems();
        }
    }
}
