using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.Library.UIClient.TreeControlEx
{
    /// <summary>
    /// The tree behind TreeControlEx: it owns the MultiSelectTreeView, loads root and child nodes
    /// page by page through the On… delegates, ends a partly loaded level with a "More" node,
    /// searches the loaded nodes and expands the tree down to a node key.
    /// A node whose children are not loaded yet carries one placeholder child, which itself holds
    /// a node named "FlagNode"; ExpandNode replaces the placeholder by the real children.
    /// </summary>
    public class TreeControlBase
    {
        /// <summary>
        /// 树的加载方式
        /// </summary>
        public enum LoadType
        {
            /// <summary>
            /// 按层加载：有子节点的节点带一个占位子节点，展开时才取子节点
            /// </summary>
            BaTree
        }

        private const string MoreNodeName = "More";
        private const string MoreNodeText = "更多…";
        private const string FlagNodeName = "FlagNode";

        private readonly MultiSelectTreeView _treeView = new MultiSelectTreeView();
        private readonly List<TreeNode> _searchResultNodes = new List<TreeNode>();

        public TreeControlBase()
        {
            HasRoot = true;
            SearchResultColor = Color.Yellow;
            EntityTreeNodes = new Dictionary<string, TreeNode>();
        }

        #region 属性

        /// <summary>
        /// 树控件
        /// </summary>
        public MultiSelectTreeView TreeViewControl
        {
            get { return _treeView; }
        }

        /// <summary>
        /// 每次加载的节点个数，交给各 On… 委托
        /// </summary>
        public int GenerateSize { get; set; }

        /// <summary>
        /// 树的加载方式
        /// </summary>
        public LoadType CurrentLoadType { get; set; }

        public DelegateOnGetAllRoots OnGetAllRoots { get; set; }

        public DelegateOnGetChildNodes OnGetChildNodes { get; set; }

        public DelegateOnFilterTreeNodes OnFilterTreeNodes { get; set; }

        public DelegateOnGetFilterNodePath OnGetFilterNodePath { get; set; }

        public DelegateOnGetExpandNodes OnGetExpandNodes { get; set; }

        /// <summary>
        /// 静态树：节点一次给全，展开时不再加载
        /// </summary>
        public bool IsStaticTree { get; set; }

        /// <summary>
        /// 是否需要上载数据
        /// </summary>
        public bool IsUploadTree { get; set; }

        /// <summary>
        /// 当前层的节点是否已全部加载；为 false 时该层末尾加"更多…"节点。由 On… 委托在返回节点前设置。
        /// </summary>
        public bool IsLoadedAllNodes { get; set; }

        /// <summary>
        /// 树由选中的实体构成：根节点委托自己建好整棵树并定位，Init 不再按 DefaultPathString 定位
        /// </summary>
        public bool IsLoadFromEntitySelect { get; set; }

        /// <summary>
        /// 为 true 时不把加载的节点记入 EntityTreeNodes
        /// </summary>
        public bool DicUnEnabled { get; set; }

        /// <summary>
        /// 是否显示根节点；为 false 时第一层显示根节点的子节点
        /// </summary>
        public bool HasRoot { get; set; }

        /// <summary>
        /// Init 后定位到的节点的键值
        /// </summary>
        public string DefaultPathString { get; set; }

        /// <summary>
        /// 已加载的节点，按节点键值（Name）
        /// </summary>
        public Dictionary<string, TreeNode> EntityTreeNodes { get; set; }

        /// <summary>
        /// 是否处于查询状态（查询过而且没有清除）
        /// </summary>
        public bool IsSearched { get; set; }

        /// <summary>
        /// 最近一次查询的关键字，查询串按空格分开；节点文字含全部关键字才算找到
        /// </summary>
        public string[] SearchTexts { get; set; }

        /// <summary>
        /// 找到的节点，按树中的顺序
        /// </summary>
        public List<TreeNode> SearchResultNodes
        {
            get { return _searchResultNodes; }
        }

        /// <summary>
        /// 找到的节点的背景色
        /// </summary>
        public Color SearchResultColor { get; set; }

        /// <summary>
        /// 当前查询到的节点，SearchNextNode 从它的下一个找起
        /// </summary>
        public TreeNode CurrentSearchNode { get; set; }

        #endregion

        #region 加载

        /// <summary>
        /// 清空树，加载第一页根节点，再定位到 DefaultPathString
        /// </summary>
        public void Init()
        {
            ClearSearchResult();
            CurrentSearchNode = null;
            EntityTreeNodes = new Dictionary<string, TreeNode>();
            _treeView.BeginUpdate();
            try
            {
                _treeView.Nodes.Clear();
                // The delegate may also fill the tree itself and return null.
                List<TreeNode> roots = OnGetAllRoots != null ? OnGetAllRoots(GenerateSize, 0) : null;
                if (roots != null && roots.Count > 0)
                {
                    if (!HasRoot)
                    {
                        List<TreeNode> children = new List<TreeNode>();
                        foreach (TreeNode root in roots)
                        {
                            List<TreeNode> nodes = OnGetChildNodes != null ? OnGetChildNodes(root.Name, GenerateSize, 0) : null;
                            if (nodes != null)
                            {
                                children.AddRange(nodes);
                            }
                        }
                        roots = children;
                    }
                    AddNodes(_treeView.Nodes, roots);
                }
            }
            finally
            {
                _treeView.EndUpdate();
            }
            if (!IsLoadFromEntitySelect && !string.IsNullOrEmpty(DefaultPathString))
            {
                ExpandByKey(DefaultPathString);
            }
        }

        /// <summary>
        /// 节点还带占位子节点时，换成第一页子节点
        /// </summary>
        public void ExpandNode(TreeNode node)
        {
            if (node == null || !IsUnloaded(node))
            {
                return;
            }
            _treeView.BeginUpdate();
            try
            {
                node.Nodes.Clear();
                List<TreeNode> children = OnGetChildNodes != null ? OnGetChildNodes(node.Name, GenerateSize, 0) : null;
                if (children != null && children.Count > 0)
                {
                    AddNodes(node.Nodes, children);
                }
            }
            finally
            {
                _treeView.EndUpdate();
            }
        }

        /// <summary>
        /// 展开到键值为 key 的节点并选中它。路径由 OnGetExpandNodes 给出（从根到该节点的键值）；
        /// 某层还没加载到路径上的节点时，用 OnGetFilterNodePath 重新取该层节点。
        /// </summary>
        public void ExpandByKey(string key)
        {
            List<string> path = null;
            if (OnGetExpandNodes != null)
            {
                OnGetExpandNodes(key, out path);
            }
            path = path == null ? new List<string>() : new List<string>(path);
            if (path.Count == 0 || path[path.Count - 1] != key)
            {
                path.Add(key);
            }

            TreeNodeCollection level = _treeView.Nodes;
            TreeNode parent = null;
            TreeNode found = null;
            _treeView.BeginUpdate();
            try
            {
                foreach (string name in path)
                {
                    TreeNode node = FindNode(level, name);
                    if (node == null && OnGetFilterNodePath != null)
                    {
                        List<TreeNode> nodes = OnGetFilterNodePath(parent == null ? string.Empty : parent.Name, name, GenerateSize);
                        if (nodes != null && nodes.Count > 0)
                        {
                            level.Clear();
                            AddNodes(level, nodes);
                            node = FindNode(level, name);
                        }
                    }
                    // A key that is not on this level (a hidden root, say) is passed over.
                    if (node == null)
                    {
                        continue;
                    }
                    found = node;
                    if (name != key)
                    {
                        ExpandNode(node);
                        node.Expand();
                        parent = node;
                        level = node.Nodes;
                    }
                }
            }
            finally
            {
                _treeView.EndUpdate();
            }
            if (found != null && found.Name == key)
            {
                _treeView.SelectedNode = found;
                found.EnsureVisible();
            }
        }

        private void AddNodes(TreeNodeCollection target, List<TreeNode> nodes)
        {
            if (!DicUnEnabled)
            {
                if (EntityTreeNodes == null)
                {
                    EntityTreeNodes = new Dictionary<string, TreeNode>();
                }
                foreach (TreeNode node in nodes)
                {
                    EntityTreeNodes[node.Name] = node;
                }
            }
            target.AddRange(nodes.ToArray());
            if (!IsLoadedAllNodes)
            {
                target.Add(new TreeNode { Name = MoreNodeName, Text = MoreNodeText });
            }
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, string name)
        {
            foreach (TreeNode node in nodes)
            {
                if (string.Equals(node.Name, name, StringComparison.Ordinal))
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// True when the node's only child is the placeholder.
        /// </summary>
        private static bool IsUnloaded(TreeNode node)
        {
            return node.Nodes.Count == 1 && IsPlaceholder(node.Nodes[0]);
        }

        private static bool IsPlaceholder(TreeNode node)
        {
            return node.Nodes.Count == 1 && node.Nodes[0].Name == FlagNodeName;
        }

        #endregion

        #region 查询

        /// <summary>
        /// 在已加载的节点中查找文字含查询串全部关键字（按空格分开，不分大小写）的节点，放入 SearchResultNodes。
        /// showColor 为 true 时找到的节点用 SearchResultColor 显示；isSearch 为 true 时进入查询状态，
        /// 并在当前选中的不是找到的节点时选中第一个。
        /// </summary>
        public void SearchNodesByString(string searchString, bool showColor, bool isSearch)
        {
            ClearSearchResult();
            SearchTexts = searchString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            CollectMatches(_treeView.Nodes);
            if (showColor)
            {
                foreach (TreeNode node in _searchResultNodes)
                {
                    node.BackColor = SearchResultColor;
                }
            }
            IsSearched = isSearch;
            if (isSearch && _searchResultNodes.Count > 0 && !_searchResultNodes.Contains(_treeView.SelectedNode))
            {
                SelectSearchNode(_searchResultNodes[0]);
            }
        }

        /// <summary>
        /// 选中下一个找到的节点，到最后一个后回到第一个
        /// </summary>
        public void SearchNextNode()
        {
            if (_searchResultNodes.Count == 0)
            {
                return;
            }
            // IndexOf gives -1 when the current node is no hit, so the first hit comes next.
            int index = _searchResultNodes.IndexOf(CurrentSearchNode);
            SelectSearchNode(_searchResultNodes[(index + 1) % _searchResultNodes.Count]);
        }

        /// <summary>
        /// 清除查询结果和它们的背景色，退出查询状态
        /// </summary>
        public void ClearSearchResult()
        {
            foreach (TreeNode node in _searchResultNodes)
            {
                if (node.BackColor == SearchResultColor)
                {
                    node.BackColor = Color.Empty;
                }
            }
            _searchResultNodes.Clear();
            IsSearched = false;
        }

        private void SelectSearchNode(TreeNode node)
        {
            _treeView.SelectedNode = node;
            node.EnsureVisible();
            CurrentSearchNode = node;
        }

        private void CollectMatches(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Name == MoreNodeName || IsPlaceholder(node))
                {
                    continue;
                }
                if (SearchTexts.Length > 0 && Array.TrueForAll(SearchTexts,
                        text => node.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    _searchResultNodes.Add(node);
                }
                CollectMatches(node.Nodes);
            }
        }

        #endregion
    }
}
