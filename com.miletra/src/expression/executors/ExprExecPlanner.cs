/*
 * Builds region executors for expression node trees and registers the statistic items found inside
 * them. Each Arrange method follows the same order. The abstract DiscussStatDimensions hook runs
 * first. CreateStatItems then walks the tree and turns every DynamicDataNode carrying
 * StatisticInfo into a RegionExecutor via ArrangeStatItem. The abstract SetupExepression receives
 * the tree plus that precursor list, and the expression is then added to the eval, calc or check
 * executor. StatItems are shared through the context's StatItemReaders keyed by statistic UID, so
 * a statistic already registered gets no second StatItem.
 */
using System;
using System.Collections;

using com.miletra.expression.nodes;
using com.miletra.expression.common;
using com.miletra.expression.operators;

namespace com.miletra.expression.executors
{
	/// <summary>
	/// 表达式执行部件器制造和管理中心
	/// </summary>
	public abstract class ExprExecPlanner : ExprExecCenter
    {
        protected ExprExecPlanner(ExprGlobalContext context) : base(context)
        {
        }

        #region...重载构造部分
        /// <summary>
        /// Collects the precursor executors for every statistic node under exprNode into a fresh
        /// list. The list is empty when the tree holds no statistics.
        /// </summary>
        public ArrayList CreateStatItems(NodeContainer exprNode)
        {
            ArrayList statItems = new ArrayList();
            CreateStatItems(exprNode, statItems);
            return statItems;
        }

        /// <summary>
        /// 创建一棵节点树对应的<c>计算执行器</c>
        /// </summary>
        /// <param name="exprNode">计算节点树的根节点</param>
        /// <returns>对应的<c>计算执行器</c>对象</returns>
        public RegionExecutor CreateExecutorFor(NodeContainer exprNode)
        {
            DiscussStatDimensions(exprNode);
            return this.SetupExepression(exprNode, this.CreateStatItems(exprNode));
        }

        /// <summary>
        /// 查找节点树中的统统计计算节点，并创建计算部件对应的物件
        /// </summary>
        /// <param name="node">计算语句节点容器，它的子孙节点树中可能包含统计计算节点</param>
        /// <param name="statCenters">存放创建后的对应结果</param>
        public virtual void CreateStatItems(
            NodeContainer node,
            ArrayList statCenters
            )
        {
            int cc = node.ChildCount;
            for (int i = 0; i < cc; i++)
            {
                Node child = node.GetChild(i);
                if (child is DynamicDataNode)
                {
                    StatisticInfo statInfo = ((DynamicDataNode)child).StatisticInfo;
                    if (statInfo != null)
                    {
                        statCenters.Add(ArrangeStatItem(statInfo));
                    }
                }
                // Recurses into every child after adding the child's own statistic, so statistics
                // at any depth are collected, each before its descendants.
                CreateStatItems((NodeContainer)child, statCenters);
            }
        }


        /// <summary>
        /// Builds the executor for one statistic. Inner statistics of statInfo become its
        /// precursors, and a StatItem is then built that reads the value node and, if present, the
        /// condition node through the region's EvalExecutor.
        /// </summary>
        public RegionExecutor ArrangeStatItem(StatisticInfo statInfo)
        {

            RegionExecutor regInfo = this.SetupExepression(statInfo, 
                CreateStatItems(statInfo)
                );

            StatItemManager fieldReaders = ((ExprGlobalContext)Context).StatItemReaders;
            // A UID already in StatItemReaders means the StatItem exists. The region executor is
            // still returned, so the caller's precursor list gets an entry, but nothing new is
            // added to it.
            if (fieldReaders.Contains(statInfo.UID))
                return regInfo;

            StatItem statItem = new StatItem(statInfo.statKind, statInfo.valueNode.GetResultType());

            // add returns the index of the added item. condIndex stays -1 when there is no
            // condition, which yields a null condition reader below.
            Int32 valIndex = regInfo.EvalExecutor.add(statInfo.valueNode);
            Int32 condIndex = -1;

            if (statInfo.condNode != null)
            {
                condIndex = regInfo.EvalExecutor.add(statInfo.condNode);
            }
            EvalItem condReader = condIndex < 0 ? null : regInfo.EvalExecutor[condIndex];

            statItem.setDataSource(regInfo.EvalExecutor[valIndex], condReader);

            regInfo.StatExecutor.add(statItem);

            // Registering under the UID is what sends later occurrences of the same statistic to
            // the early return above.
            fieldReaders.Put(statInfo.UID, statItem);

            return regInfo;
        }

	    /// <summary>
	    /// Returns only the EvalExecutor. ArrangeEvalExpressionForRegion runs identical steps but
	    /// returns the whole RegionExecutor.
	    /// </summary>
	    public EvalExecutor ArrangeEvalExpression(Expression exprNode)
        {
            DiscussStatDimensions(exprNode);

            RegionExecutor regInfo = this.SetupExepression(exprNode,
                CreateStatItems(exprNode)
                );
            
            regInfo.EvalExecutor.add(exprNode);

            return regInfo.EvalExecutor;
        }

        public RegionExecutor ArrangeEvalExpressionForRegion(Expression exprNode)
        {
            DiscussStatDimensions(exprNode);

            RegionExecutor regInfo = this.SetupExepression(exprNode,
                CreateStatItems(exprNode)
                );

            regInfo.EvalExecutor.add(exprNode);

            return regInfo;
        }

        /// <summary>
        /// fieldCode is ignored here. Being virtual, subclasses can override this overload to use
        /// it.
        /// </summary>
        public virtual RegionExecutor ArrangeEvalExpressionForRegion(Expression exprNode, string fieldCode)
        {
            return this.ArrangeEvalExpressionForRegion(exprNode);
        }

        /// <summary>
        /// Identical to ArrangeEvalExpression: condition expressions go into the EvalExecutor, not
        /// into an executor of their own.
        /// </summary>
        public EvalExecutor ArrangeCondExpression(Expression exprNode)
        {
            DiscussStatDimensions(exprNode);

            RegionExecutor regInfo = this.SetupExepression(exprNode,
                CreateStatItems(exprNode)
                );

            regInfo.EvalExecutor.add(exprNode);

            return regInfo.EvalExecutor;
        }

        public RegionExecutor ArrangeCondExpressionForRegion(Expression exprNode)
        {
            DiscussStatDimensions(exprNode);

            RegionExecutor regInfo = this.SetupExepression(exprNode,
                CreateStatItems(exprNode)
                );

            regInfo.EvalExecutor.add(exprNode);

            return regInfo;
        }

        /// <summary>
        /// The expression goes into the CalcExecutor. If its main node is an Assign or Assign1
        /// whose second operand is a FunctionNode with runtime type name DQ_GetValueNode, the
        /// region is marked UseStatResult.
        /// </summary>
        public virtual RegionExecutor ArrangeCalcExpression(Expression exprNode)
        {

            DiscussStatDimensions(exprNode);

            RegionExecutor regInfo = this.SetupExepression(exprNode, 
                CreateStatItems(exprNode)
                );
            
            regInfo.CalcExecutor.add(exprNode);

            OperatorNode opNode = exprNode.MainNode as OperatorNode;

            if (opNode != null)
            {
                Operator op = opNode.Operator;
                if ((op is com.miletra.expression.operators.Assign1) ||
                    (op is com.miletra.expression.operators.Assign))
                {
                    Node assignedNode = opNode.Operand2;
                    if ((assignedNode is FunctionNode) 
                        && (assignedNode.GetType().Name == "DQ_GetValueNode"))
                    {
                        regInfo.UseStatResult = true;
                    }
                }
            }
            return regInfo;
        }

        public RegionExecutor ArrangeCheckExpression(Expression exprNode)
        {
            DiscussStatDimensions(exprNode);

            RegionExecutor regInfo = this.SetupExepression(exprNode,
                CreateStatItems(exprNode)
                );

            // The only Arrange method that uses the CheckExecutor.
            regInfo.CheckExecutor.add(exprNode);

            return regInfo;
        }

        #endregion

        /// <summary>
        /// Runs before any statistic items are created for a tree. What it does is up to the
        /// subclass.
        /// </summary>
        protected abstract void DiscussStatDimensions(NodeContainer exprNode);
        /// <summary>
        /// Receives a node and the already-built executors for its statistics, and must supply the
        /// RegionExecutor that the node's expression is then added to.
        /// </summary>
        public abstract RegionExecutor SetupExepression(NodeContainer node, ArrayList precursors);
    }
}
