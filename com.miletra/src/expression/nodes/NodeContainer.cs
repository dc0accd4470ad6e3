/*
 * Gives expression nodes the recursive walks over their children. These cover visiting every
 * descendant, allocating query fields to dynamic data nodes, listing their query fields,
 * collecting query details, and testing for dynamic or statistic data. Subclasses only supply
 * ChildCount and GetChild, and each walk here is built on those two members. Query field
 * allocation also descends into the source nodes an AnalFunctionNode reports, in addition to its
 * children.
 */
using System;
using System.Collections.Generic;

using com.miletra.expression.query;

namespace com.miletra.expression.nodes{
	/// <summary>
	/// 节点容器。
	/// </summary>
	public abstract class NodeContainer{
        /// <summary>
        /// 容器中节点的数量。
        /// </summary>
        public abstract int ChildCount{
            get;
        }

        /// <summary>
        /// 得到指定位置的子节点。
        /// @param index
        /// 数组下标。
        /// @return 子节点。
        /// </summary>
        /// <param name="index">节点位置</param>
        /// <returns>节点容器中指定位置的节点</returns>
        public abstract Node GetChild(int index);

        /// <summary>
        /// 调用表达式中每个节点的process方法，该方法的实参使用procParam
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="process"></param>
        /// <param name="procParam"></param>
        /// 一个参数，可以为null
        /// <exception cref="System.Exception"></exception>
        //例如：因为多数函数的 动态需要的字段，只跟 函数参数 有关，所以 可用一个字典，记录动态对象对应需取得动态库字段，从而适用于所有的函数。而 DateDiff BetweenFunction 函数，要进行特殊处理。
        public void ForAllChild<T>(ExpressionNodeProcessor<T> process, T procParam){
            // Pre-order over descendants only: the container itself is not passed to process, and
            // each child is processed before its own subtree. ChildCount is read once, so the
            // count is fixed for the loop.
            int count = ChildCount;
            for (int i = 0; i < count; i++){
                Node node = GetChild(i);
                process(node, procParam);
                node.ForAllChild<T>(process, procParam);
            }
        }

        /// <summary>
        /// 为表达式的动态节点分配查询字段。
        /// </summary>
        /// @param allocator
        /// 动态区域和查询字段的分配器。
        public void AllocAllQueryFields(QueryAllocator allocator){
            RecursiveAllocQueryFields(allocator, this);
        }

        /// <summary>
        /// 递归分配字段
        /// </summary>
        /// <param name="allocator"></param>
        /// <param name="node"></param>
        protected static void RecursiveAllocQueryFields(QueryAllocator allocator, NodeContainer node){
            // A dynamic node allocates its own fields first. An AnalFunctionNode then has its
            // source nodes walked, and finally every container walks its children.
            if (node is DynamicDataNode) ((DynamicDataNode)node).AllocQueryFields(allocator);
		    if (node is AnalFunctionNode){
			    List<Node> parameters=((AnalFunctionNode)node).GetAnalSourceNodes();
			    foreach(Node parameter in parameters){
					RecursiveAllocQueryFields(allocator, parameter);
				}
		    }
            for (int i = 0, count = node.ChildCount; i < count; i++){
                Node child = node.GetChild(i);
			    RecursiveAllocQueryFields(allocator, child);
		    }
        }

        /// <summary>
        /// 列出动态数据需要关联的所有度量、维度（含基础数据）、状态年月。
        /// @return 数据集合，集合的每个元素都是QueryField对象。
        /// 一个描述查询用的字段列表。
        /// </summary>
        public virtual QueryFields QueryFields {
		    get
            {
                // Each read walks the tree and returns a new QueryFields, so the cost grows with
                // the tree size.
                QueryFields fields = new QueryFields();
                RecursiveGetDynamicFields(this, fields);
                return fields;
            }
        }

        /// <summary>
        /// 递归列出查询字段
        /// </summary>
        /// <param name="node"></param>
        /// <param name="fields"></param>
        protected static void RecursiveGetDynamicFields(NodeContainer node, QueryFields fields){
            // Unlike allocation, this walk enters only children, not AnalFunctionNode source
            // nodes.
            if (node is DynamicDataNode) ((DynamicDataNode)node).ListDynamicFields(fields);
		    for (int i = 0, count = node.ChildCount; i < count; i++){
                Node child = node.GetChild(i);
			    RecursiveGetDynamicFields(child, fields);
		    }
	    }

	    public virtual Boolean ContainsDynamicData{
		    get{
                // True as soon as any child reports dynamic data, with each child answering
                // through its own override. A container with no children answers false.
                for (int i = 0, count = ChildCount; i < count; i++)
                {
                    Node node = GetChild(i);
				    if (node.ContainsDynamicData){
					    return true;
				    }
			    }
			    return false;
		    }
	    }

        /**
         * 是否包含动态数据取值统计信息。
         * @return
         */
        public Boolean ContainsStatisticData{
            get{
                for (int i = 0, count = ChildCount; i < count; i++)
                {
                    Node node = GetChild(i);
                    // A dynamic data node counts only when its StatisticInfo is set; otherwise its
                    // own subtree is checked.
                    if ((node is DynamicDataNode) && ((DynamicDataNode)node).StatisticInfo != null)
                        return true;
                    if (node.ContainsStatisticData)
                        return true;
                }
                return false;
            }
	    }

	    public virtual void CollectQueryDetails(QueryAllocator allocator, QueryRegion queryRegion){
            // The base forwards to every child in order, and nodes that contribute query details
            // override it.
            for (int i = 0, count = ChildCount; i < count; i++)
            {
                Node child = GetChild(i);
			    child.CollectQueryDetails(allocator, queryRegion);
		    }
	    }

	    //为JIT提供释放token链表的方法
	    public virtual void releaseParsingInfo()
	    {
	    }
    }
}
