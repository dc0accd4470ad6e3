/*
 * Holds a list of distinct child nodes that serve as one node's children. It exposes them by index
 * through ChildCount and GetChild. Add skips a node already present, using IndexOf equality, and
 * returns that node's position either way. QueryFields is computed lazily from the base
 * implementation and cached. The cache is cleared whenever a new child is actually added, so the
 * next read reflects the larger set.
 */
using System;
using System.Collections.Generic;
using com.miletra.expression.query;
using com.miletra.expression.token;
using com.miletra.expression.executors;
using com.miletra.expression.data;

namespace com.miletra.expression.nodes
{

    /**
     * 对同一个子结点进行求并集运算的表达式子结点用于复合单身项 
     * 
     * 
     * @version 5.1.7
     *
     */
    public class NodeSet : Node
    {
        /** 孩子结点*/
        protected List<Node> _nodes = new List<Node>(0);

        /**
         * 创建一个子结点容器
         * @param token Node所在的token
         */
        public NodeSet(Token token) : base(token) { }

        /// <summary>
        /// Cached result of base.QueryFields. A null value means it must be recomputed on the next
        /// read.
        /// </summary>
        private QueryFields _queryFields;

        /**
         * @inheritDoc
         */
        public override QueryFields QueryFields
        {
            get
            {
                // The base value is computed only on first read, or after Add has cleared the
                // cache.
                if (_queryFields == null)
                {
                    _queryFields = base.QueryFields;
                }
                return _queryFields;
            }
        }

        /**
         * 增加一个子结点
         * @param node 子结点
         */
        public int Add(Node node)
        {
            if (node == null)
            {
                // A null node is not stored, and the -1 result matches IndexOf's not-found value.
                return -1;
            }
            // A duplicate returns its existing index and leaves both the list and the cache
            // untouched.
            int result = _nodes.IndexOf(node);
            if (result < 0)
            {
                // Because the new node goes at the end, its index equals the count before the add,
                // so the first node gets 0.
                result = _nodes.Count;
                _nodes.Add(node);
                // Only a real insertion clears the cache; adding a duplicate keeps it.
                _queryFields = null;	//强制QueryFields重计算
            }
            return result;
        }

        /**
         * 返回子节点在这个容器中的位置
         * @param node 子节点
         * @return 子节点在子节点容器中的位置
         */
        public int Index(Node node)
        {
            return _nodes.IndexOf(node);
        }

        /*
         * 读取结点的孩子结点个数
         * @return 结点的孩子结点的个数
        */
        public override int ChildCount
        {
            get
            {
                return _nodes.Count;
            }
        }

        /*
         * 读取结点指定索引处的孩子结点
         * @param index 索引
         * @return 结点指定索引处的孩子结点
        */
        public override Node GetChild(int index)
        {
            // An index outside 0..ChildCount-1 throws ArgumentOutOfRangeException from the list.
            return _nodes[index];
        }
    }
}
