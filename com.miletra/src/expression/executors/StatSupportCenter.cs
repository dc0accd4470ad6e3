/*
 * Builds executor regions for expressions. Before an expression is placed in a region, each
 * statistic referenced in its node tree gets a region of its own, unless one is already registered
 * under its UID. That region's evaluation executor computes the statistic's value and optional
 * condition, and its stat executor holds a StatItem registered by UID in the global
 * StatItemReaders. The statistic regions are passed as the precursor list to SetupExepression when
 * the expression's own region is built. Subclasses supply RecruitDimensionsFromStat, which every
 * Arrange method calls first, and SetupExepression.
 */
using System;
using System.Collections;

using com.miletra.expression.nodes;
using com.miletra.expression.common;
using com.miletra.expression.operators;

namespace com.miletra.expression.executors
{
    /// <summary>
    /// 中心执行中心的构造帮助器
    /// </summary>
    public abstract class StatSupportCenter : ExprExecCenter
    {
        /// <summary>
        /// 根据统计公式中的统计维度，初始化本节执行的记录寄存器结构
        /// </summary>
        protected abstract void RecruitDimensionsFromStat(NodeContainer exprNode);

        /// <summary>
        /// Implemented by subclasses; receives the statistic regions built for node as precursors.
        /// </summary>
        public abstract RegionExecutor SetupExepression(NodeContainer node, ArrayList precursors);


        protected StatSupportCenter(ExprGlobalContext context)
            : base(context) { }

        /// <summary>
        /// Returns a new list filled by the recursive walk below.
        /// </summary>
        public ArrayList CreateStatItems(NodeContainer exprNode)
        {
            ArrayList statCenters = new ArrayList();
            this.CreateStatItems(exprNode, statCenters);
            return statCenters;
        }

        /// <summary>
        /// 局部寻找及创建统计公式
        /// </summary>
        public virtual void CreateStatItems(NodeContainer node, ArrayList statCenters)
        {
            // Walks the tree depth first: each DynamicDataNode carrying StatisticInfo creates its
            // item, and every child is descended into as a container.
            for (int i = 0, n = node.ChildCount; i < n; i++)
            {
                Node child = node.GetChild(i);
                if (child is DynamicDataNode)
                {
                    StatisticInfo info = ((DynamicDataNode)child).StatisticInfo;
                    if (info != null)
                        this.CreateStatItem(info, statCenters);
                }
                this.CreateStatItems((NodeContainer)child, statCenters);
            }
        }

        private void CreateStatItem(StatisticInfo statInfo, ArrayList statCenters)
        {
            StatItemManager statMgr = ((ExprGlobalContext)Context).StatItemReaders;

            // A statistic already registered under this UID is reused; nothing is built and
            // nothing is added to statCenters.
            if (statMgr.Contains(statInfo.UID)) return;

            StatItem sti = new StatItem(statInfo.statKind, statInfo.valueNode.GetResultType());
            // The statistic's own subtree is walked first, so statistics nested inside it get
            // regions that become precursors of this one.
            RegionExecutor newCenter = this.SetupExepression(statInfo, this.CreateStatItems(statInfo));

            // add returns the index of the cached item in the evaluation executor; condList stays
            // -1 when there is no condition, which gives a null condition cache.
            int valList = newCenter.EvalExecutor.add(statInfo.valueNode);
            int condList = -1;
            if (statInfo.condNode != null)
                condList = newCenter.EvalExecutor.add(statInfo.condNode);

            EvalItem condCache;
            condCache = condList < 0 ? null : newCenter.EvalExecutor[condList];
            sti.setDataSource(newCenter.EvalExecutor[valList], condCache);
            statCenters.Add(newCenter);
            newCenter.StatExecutor.add(sti);
            // The item is registered only after its region is set up; it reads from that region's
            // value and condition items.
            statMgr.Put(statInfo.UID, sti);
        }



        public RegionExecutor CreateExecutorFor(NodeContainer exprNode)
        {
            this.RecruitDimensionsFromStat(exprNode);

            // Builds the region with its statistic precursors but adds no expression to it.
            return this.SetupExepression(exprNode, this.CreateStatItems(exprNode));
        }
        public EvalExecutor ArrangeEvalExpression(Expression exprNode)
        {
            this.RecruitDimensionsFromStat(exprNode);

            RegionExecutor exprExec = this.SetupExepression(exprNode, this.CreateStatItems(exprNode));
            // The expression goes to the region's evaluation executor; this method returns that
            // executor, and the ForRegion variant returns the region.
            exprExec.EvalExecutor.add(exprNode);
            return exprExec.EvalExecutor;
        }

        public RegionExecutor ArrangeEvalExpressionForRegion(Expression exprNode)
        {
            this.RecruitDimensionsFromStat(exprNode);

            RegionExecutor exprExec = this.SetupExepression(exprNode, this.CreateStatItems(exprNode));
            exprExec.EvalExecutor.add(exprNode);
            return exprExec;
        }

        public virtual RegionExecutor ArrangeEvalExpressionForRegion(Expression exprNode, string fieldCode)
        {
            // fieldCode is not used in this class; subclasses may override.
            return this.ArrangeEvalExpressionForRegion(exprNode);
        }


        /// <summary>
        /// Condition expressions take the same path as value expressions, through the region's
        /// evaluation executor.
        /// </summary>
        public EvalExecutor ArrangeCondExpression(Expression exprNode)
        {
            this.RecruitDimensionsFromStat(exprNode);

            RegionExecutor exprExec = this.SetupExepression(exprNode, this.CreateStatItems(exprNode));
            exprExec.EvalExecutor.add(exprNode);
            return exprExec.EvalExecutor;
        }

        public RegionExecutor ArrangeCondExpressionForRegion(Expression exprNode)
        {
            this.RecruitDimensionsFromStat(exprNode);

            RegionExecutor exprExec = this.SetupExepression(exprNode, this.CreateStatItems(exprNode));
            exprExec.EvalExecutor.add(exprNode);
            return exprExec;
        }

        public virtual RegionExecutor ArrangeCalcExpression(Expression exprNode)
        {
            this.RecruitDimensionsFromStat(exprNode);

            RegionExecutor exprExec = this.SetupExepression(exprNode, CreateStatItems(exprNode));
            exprExec.CalcExecutor.add(exprNode);
            // UseStatResult is set only for an Assign or Assign1 operator whose second operand is
            // a FunctionNode with runtime type name DQ_GetValueNode.
            OperatorNode opNode = exprNode.MainNode as OperatorNode;
            if (opNode != null)
            {
                // 判断运算式名
                Operator op = opNode.Operator;
                if (op is Assign1 || op is Assign)
                {
                    // 判断操作数类型名
                    Node operand2 = opNode.Operand2;
                    if ((operand2 is FunctionNode) && (operand2.GetType().Name == "DQ_GetValueNode"))
                    {
                        exprExec.UseStatResult = true;
                    }
                }
            }
            return exprExec;
        }

        public RegionExecutor ArrangeCheckExpression(Expression exprNode)
        {
            this.RecruitDimensionsFromStat(exprNode);

            RegionExecutor exprExec = this.SetupExepression(exprNode, this.CreateStatItems(exprNode));
            // Check expressions go to the region's check executor, which is created on first
            // access.
            exprExec.CheckExecutor.add(exprNode);
            return exprExec;
        }
    }
}
