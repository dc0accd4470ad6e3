namespace com.miletra.tree
{
    using System;
    using System.Collections;

    /**
 * 高性能树构建器.
 * 是TreeBuilder的部分实现,包含了构建树共有的代码部分.
 * 具体的构建策略由它的子类来实现.
 */
    public abstract class FastTreeBuilder : TreeBuilder
    {// {{{

        public ObjectVistor visitor;

        /**
         * 取树形节点的代码.
         * 该方法由子类负责实现.
         * @param item 树形节点.
         * @return 树形节点的代码.
         */
        public abstract String getObjectCode(Object item);

        /**
         * 取树形节点的父节点代码.
         * 该方法由子类负责实现.
         * @param item 树形节点.
         * @return 树形节点的父节点的代码.
         */
        public abstract String getObjectParent(Object item);

        /**
         * 构造器.
         * @param visitor 对象访问器.
         */
        public FastTreeBuilder(ObjectVistor visitor)
        {
            this.visitor = visitor;
        }

        //------------------interface impl.

        /**
         * 构建树.
         * @param iterator 返回对象数据集的遍历器.
         * @return root 树形结构的根节点.
         * {@link TreeNode}
         * {@link TreeBuilder}
         */
        public TreeNode build(IEnumerator iterator)
        {// {{{
            IList nodes = new ArrayList();
            Hashtable map = new Hashtable();
            while (iterator.MoveNext())
            {
                Object item = iterator.Current;
                TreeNode node = new TreeNode(item);
                nodes.Add(node);
                // A later record with the same code replaces the earlier one in the map, and only
                // the later node can then be found as a parent.
                map[getObjectCode(item)] = node;
            }
            TreeNode root = new TreeNode();
            Hashtable idset = new Hashtable();
            for (int i = 0; i < nodes.Count; ++i)
            {
                TreeNode node = (TreeNode)nodes[i];
                // Nodes already linked as some ancestor in an earlier pass are skipped.
                if (node.Parent == null)
                {
                    // idset holds the codes seen on this upward walk, so a parent cycle stops the
                    // walk instead of looping forever.
                    idset.Clear();
                    while (true)
                    {
                        idset.Add(getObjectCode(node.Item), "a");
                        String parentCode = getObjectParent(node.Item);
                        TreeNode parent = parentCode == null ? null : (TreeNode)map[parentCode];
                        if (parent == null || idset.ContainsKey(getObjectCode(parent.Item)))
                        {
                            if (node.Parent == null)
                            {
                                node.Parent = root;
                            }
                            break;
                        }
                        node.Parent = parent;
                        if (parent.Parent != null)
                        {
                            break;
                        }
                        node = parent;
                    }
                    // The node at the top of the walk is hung on the synthetic root; a node
                    // with no parent found, or the one that closed a cycle, becomes a top-level
                    // child.
                    node = (TreeNode)nodes[i];
                    if (node.Parent == null)
                    {
                        node.Parent = root;
                    }
                }
            }
            return root;
        }// }}}

    } // }}}
}
