/*
 * Walks a TreeNode tree depth-first in pre-order without recursion. It keeps a stack of NodeStub
 * frames, each pairing a node with the index of its next child. The root passed in is never
 * returned, only its descendants; MoveNext advances and sets Current, and Reset reseeds the stack
 * so the walk starts again.
 */
namespace com.miletra.tree
{
    using System.Collections;

    /**
 * 树形迭代器.
 * 用于按照一定规则返回树形结构集合.
 */
    public class TreeIterator : IEnumerator
    {
        private TreeNode root;

        /**
         * 构造器.
         * @param root 树形结构的根节点.
         */
        public TreeIterator(TreeNode root)
        {
            this.root = root;
            // Seeding the stack with the root makes the first MoveNext return the root's first
            // child.
            stack.Add(new NodeStub(root, 0));
        }

        public object Current { get; internal set; }

        /**
         * 迭代器的实际操作方法.
         * @return 返回true表示有下一个树节点，否则表示没有下一个节点.
         */
        public bool MoveNext()
        {// {{{
            while (stack.Count > 0)
            {
                var nodestub = (NodeStub)stack[stack.Count - 1];
                if (nodestub.next < nodestub.node.size())
                {
                    var node = nodestub.node.get_Renamed(nodestub.next++);
                    // Only nodes with children get a frame. For root children A (which has child
                    // A1) and B, the order is A, A1, B.
                    if (node.size() > 0)
                    {
                        stack.Add(new NodeStub(node, 0));
                    }
                    Current = node.Item;
                    return true;
                }
                else
                {
                    // A frame whose children are used up is popped so that the parent resumes at
                    // its next child; an empty stack ends the walk.
                    stack.RemoveAt(stack.Count - 1);
                }
            }
            return false;
        }// }}}

        /**
         * 重置方法.
         * 把iterator的状态全部向前到树的根节点
         */
        public void Reset()
        {
            stack.Clear();
            stack.Add(new NodeStub(root, 0));
        }

        /// <summary>
        /// 栈.
        /// 树遍历时，用于保存每一级的当前节点.
        /// </summary>
        private readonly System.Collections.ArrayList stack = new System.Collections.ArrayList();

        /// <summary>
        /// 树节点区.
        /// 构造树时的辅助类，用于标识每一个节点状态.
        /// </summary>
        private class NodeStub
        {
            /// <summary>
            /// 树节点.
            /// </summary>
            public TreeNode node;
            /// <summary>
            /// 下一个树节点.
            /// </summary>
            public int next;

            /// <summary>
            /// 构造器.
            /// </summary>
            /// <param name="node">树节点.</param>
            /// <param name="next">下一个树节点.</param>
            public NodeStub(TreeNode node, int next)
            {
                this.node = node;
                this.next = next;
            }
        }
    }
}
