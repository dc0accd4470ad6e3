/*
 * Models a tree whose nodes keep an ordered child list and a reference to their parent, and each
 * node carries an Item and a separate Tag object. The Parent setter keeps both links in step. add
 * and remove detach a node through that setter first, so a node is not left in the child list of a
 * former parent. level and ToString walk the parent chain upward.
 */
namespace com.miletra.tree
{
    using SupportClass = global::SupportClass;
    
    /// <summary>
    /// 树结点实现类
    /// </summary>
    /// <created>2005-4-14</created>
    /// <version>1.0</version>
    public class TreeNode
    {
        /// <summary>
        /// Holds the children in order as TreeNode objects; it is changed only by the Parent setter
        /// and add.
        /// </summary>
        private System.Collections.IList children;
        private System.Object item;
        private TreeNode parent;
        private System.Object tag;
        
        /// <summary>
        /// 初始化树结点
        /// </summary>
        public TreeNode()
        {
            children = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// 初始化树结点
        /// </summary>
        /// <param name="item">树结点关联对象</param>
        public TreeNode(System.Object item) : this()
        {
            this.item = item;
        }
        
        /// <summary> 
        /// 取得或设置结点关联的对象
        /// </summary>
        /// <returns>结点关联对象</returns>
        public System.Object Item
        {
            set
            {
                item = value;
            }
            
            get
            {
                return item;
            }
        }
        
        /// <summary> 
        /// 取得或设置父结点
        /// </summary>
        /// <returns>父结点</returns>
        public TreeNode Parent
        {
            set
            {
                // Unlinks from the old parent before relinking, so assigning the same parent again
                // moves this node to the end of its child list, and assigning null simply detaches
                // it.
                if (parent != null)
                {
                    parent.children.Remove(this);
                }
                parent = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
            
            get
            {
                return parent;
            }
        }

        /// <summary> 
        /// 取得所有子结点
        /// </summary>
        /// <returns>子结点列表</returns>
        public TreeNode[] Children
        {
            get
            {
                return (TreeNode[]) SupportClass.ICollectionSupport.ToArray(children, new TreeNode[0]);
            }
        }

        /// <summary>
        /// 获取或设置树节点绑定的对象
        /// </summary>
        public System.Object Tag
        {
            set
            {
                tag = value;
            }
            
            get
            {
                return tag;
            }
        }
        
        /// <summary> 
        /// 取得子结点数量
        /// </summary>
        /// <returns>子结点数量，没有子结点时为0</returns>
        public int size()
        {
            return children.Count;
        }
        
        /// <summary>
        /// 取得指定位置的子结点
        /// </summary>
        /// <param name="index">指定的位置</param>
        /// <returns>指定位置的子结点对象</returns>
        public TreeNode get_Renamed(int index)
        {
            return (TreeNode) children[index];
        }
        
        /// <summary>
        /// 在指定位置加入一个子结点
        /// </summary>
        public void  add(int index, TreeNode node)
        {
            // Detaching first means a node already under this parent is removed before the insert,
            // so index counts positions in the list without that node.
            node.Parent = null;
            children.Insert(index, node);
            // The field is set directly rather than through Parent, because the setter would
            // append the node a second time at the end.
            node.parent = this;
        }
        
        /// <summary>
        /// 删除位于指定位置的子结点
        /// </summary>
        public void  remove(int index)
        {
            remove(get_Renamed(index));
        }
        
        /// <summary>
        /// 删除指定的子结点
        /// </summary>
        public void  remove(TreeNode node)
        {
            // Clearing Parent drops node from the child list of whatever parent it currently has.
            node.Parent = null;
        }
        
        /// <summary>
        /// 取得当前结点的层数
        /// </summary>
        /// <returns>当前结点的层数，顶层结点为 0</returns>
        public int level()
        {
            int level = 0;
            // Counts steps up the parent chain: a root gives 0, its child 1, and a grandchild 2.
            for (TreeNode f = Parent; f != null; f = f.Parent)
            {
                level++;
            }
            return level;
        }

        /// <summary>
        /// 返回结点的子结点迭代器
        /// </summary>
        /// <returns>结点的局部子结点迭代器</returns>
        public System.Collections.IEnumerator iterator()
        {
            return new TreeIterator(this);
        }
        
        /// <summary>
        /// 输出树结点信息
        /// </summary>
        public override System.String ToString()
        {
            // A child of a root, with Item null and two children, prints as [Level: 1; Node:
            // <null>, Children: 2].
            System.Text.StringBuilder s = new System.Text.StringBuilder("[Level: ");
            s.Append(level());
            s.Append("; Node: ");
            s.Append((item == null)?"<null>":item.ToString());
            s.Append(", Children: ");
            s.Append(size());
            s.Append(']');
            return s.ToString();
        }
    }
}
