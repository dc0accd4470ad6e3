/*
 * Hosts a WinForms tree view that comes from a TreeControlBase instance, and adds a search bar
 * with find, next and filter buttons plus a bottom panel that lists filter results one page at a
 * time. The data-source delegates (roots, children, filter, expand path) are stored on
 * TreeControlBase and called by it or by this control. Search colours matching nodes in place.
 * Filter works in one of two modes. If OnFilterTreeNodes is null, it lists local matches and keeps
 * a row-to-node map. Otherwise the delegate returns one page of TreeNodeDataItem, and the pager
 * drives further calls. Tree and list event handlers are attached in Load, so the control only
 * reacts to them after it has loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.CommonControl;
using CaltaFen.CommonControl.Control.PageSelect;
using CaltaFen.Library.UIClient.TreeControlEx.Properties;

namespace CaltaFen.Library.UIClient.TreeControlEx
{
    /// <summary>
    /// User control that combines a tree, a search box and a pageable filter-result list. Most of
    /// its state lives in the TreeControlBase it wraps.
    /// </summary>
    public class TreeControlEx : UserControl
    {
        /// <summary>
        /// 定义树初始化时节点的每页个数
        /// </summary>
        private const Int32 PerPageCount = 20;

        /// <summary>
        /// 用于判断是否是单击，主要为了防止TreeView双击引起的节点的展开和收起
        /// </summary>
        private Int32 _MouseClicks;

        /// <summary>
        /// 查询或过滤后节点的全路径
        /// </summary>
        private List<String> _NodeFullPath;

        #region 构造函数

        /// <summary>
        /// InitializeComponent must run first because every child panel is created there. TreeView
        /// can be read here because the _TreeControlBase field initializer runs before the
        /// constructor body.
        /// </summary>
        public TreeControlEx()
        {
            InitializeComponent();

            // Node tooltips are turned on before Load, because that is when the tree view is added
            // to pnlTree.
            TreeView.ShowNodeToolTips = true;

            //双缓冲解决闪烁问题
            SetStyle(ControlStyles.DoubleBuffer, true);
            // Together these flags make the control paint itself into an off-screen buffer and
            // repaint on resize. UpdateStyles applies them to the existing window.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// 控件装载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeControlEx_Load(object sender, EventArgs e)
        {
            // The tree view belongs to the TreeControlBase held at load time. Replacing
            // TreeControlBase after Load leaves the old view hosted and wired.
            pnlTree.Controls.Add(TreeView);
            TreeView.Dock = DockStyle.Fill;
            // The same constant of 20 serves here as the row height in pixels and in
            // AddNodeToListBox as the number of rows per filter page.
            TreeView.ItemHeight = PerPageCount;
            // The handlers are attached only here, so none of the tree or list behaviour below
            // runs before the Load event.
            TreeView.BeforeExpand += TreeView_BeforeExpand;
            TreeView.NodeMouseClick += TreeView_NodeMouseClick;
            TreeView.MouseDown += TreeView_MouseDown;
            TreeView.BeforeCollapse += TreeView_BeforeCollapse;
            TreeView.BeforeSelect += TreeView_BeforeSelect;
            TreeView.AfterSelect += TreeView_AfterSelect;
            TreeView.NodeMouseDoubleClick += TreeView_NodeMouseDoubleClick;
            lstFilterResult.MouseDoubleClick += lstFilterResult_MouseDoubleClick;
            lstFilterResult.MouseClick += lstFilterResult_MouseClick;
            // -1 marks that no filter row has been chosen. picFilter_Click resets the value to
            // this again before each new filter.
            FilterIndex = -1;
        }

        /// <summary>
        /// When true, the colour routines change only BackColor and leave each node's ForeColor
        /// alone.
        /// </summary>
        private Boolean _useCustomForeColor;

        /// <summary>
        ///是否是用户自定义字体颜色
        /// </summary>
        public Boolean UseCustomForeColor
        {
            get { return _useCustomForeColor; }
            set { _useCustomForeColor = value; }
        }

        /// <summary>
        /// 获取或设置过滤菜单的高度
        /// </summary>
        public int FilterResultHeight
        {
            // The height is the splitter's SplitPosition, so it applies to the filter panel that
            // the splitter sits against.
            get { return splFilterResult.SplitPosition; }
            set { splFilterResult.SplitPosition = value; }
        }

        /// <summary>
        /// When true, TreeView_BeforeExpand returns at once, so no child nodes are fetched on
        /// expand.
        /// </summary>
        public bool IsStaticTree
        {
            get { return TreeControlBase.IsStaticTree; }
            set { TreeControlBase.IsStaticTree = value; }
        }

        /// <summary>
        /// When true, TreeView_AfterSelect repaints the whole tree so that only the selected node
        /// carries the system highlight colours.
        /// </summary>
        private Boolean _highLightSelection;

        /// <summary>
        /// 该属性用来设置树控件在焦点离开时是否高亮显示
        /// </summary>
        [DefaultValue(false)]
        [Description("该属性用来设置树控件在焦点离开时是否高亮显示")]
        public Boolean HighLightSelection
        {
            get { return _highLightSelection; }
            set
            {
                _highLightSelection = value;
                // The same value is copied to TreeView.HideSelection.
                TreeView.HideSelection = value;
            }
        }

        /// <summary>
        /// 是否需要上载数据
        /// </summary>
        public bool IsUploadTree
        {
            // Forwarded to TreeControlBase, which reads it there.
            get { return TreeControlBase.IsUploadTree; }
            set { TreeControlBase.IsUploadTree = value; }
        }

        /// <summary>
        /// 是否已经加载完了树对应的所有节点，未必加载完成所有的节点，例如设置采用懒加载的情况下，未必加载全部的节点
        /// </summary>
        public bool IsAllTreeViewLoaded { get; set; }

        /// <summary>
        /// 指过滤的索引
        /// </summary>
        public int FilterIndex { get; set; }

        /// <summary>
        /// 获得或设置过滤树选中的节点
        /// </summary>
        public int FilterSelectedIndex
        {
            // -1 means no row is selected. Setting it selects a row the same way a click on the
            // list does.
            get { return lstFilterResult.SelectedIndex; }
            set { lstFilterResult.SelectedIndex = value; }
        }

        /// <summary>
        /// 获取过滤树控件的选中节点集合
        /// </summary>
        public ListBox.SelectedObjectCollection FilterSelectedItems
        {
            // Returns the list's own collection, so it stays current as the user changes the
            // selection.
            get { return lstFilterResult.SelectedItems; }
        }

        /// <summary>
        /// 设置树的加载方式
        /// </summary>
        public TreeControlBase.LoadType DataLoadType
        {
            // Write-only. TreeControlBase reads CurrentLoadType when it builds nodes.
            set { TreeControlBase.CurrentLoadType = value; }
        }

        /// <summary>
        /// 获取或设置过滤或查询树的节点以根节点开始的字符串
        /// </summary>
        public List<String> NodeFullPath
        {
            // Holds whatever list the caller assigns. It starts null.
            get { return _NodeFullPath; }
            set { _NodeFullPath = value; }
        }

        /// <summary>
        /// 指上次过滤的字符串(用于分页的情况下，保存翻页前后字符串）
        /// </summary>
        private String _LastFilterString = "";

        /// <summary>
        /// 指上次过滤的字符串(用于分页的情况下，保存翻页前后字符串）
        /// </summary>
        public String LastFilterString
        {
            // FilterEntityTree stores the untrimmed filter text here, and pageSelect_SelectPage
            // sends it back with each new page number.
            get { return _LastFilterString; }
            set { _LastFilterString = value; }
        }

        /// <summary>
        /// Passed to SearchNodesByString by SearchEntityTree as the highlight flag.
        /// FilterEntityTree always passes false instead.
        /// </summary>
        private Boolean _IsShowResultColor = true;

        /// <summary>
        /// 获取或设置树上结果是否高亮显示
        /// </summary>
        public bool IsShowReusltColor
        {
            // Default true, so search hits are coloured unless a caller turns this off.
            get { return _IsShowResultColor; }
            set { _IsShowResultColor = value; }
        }


        /// <summary>
        /// 获取树中的所有根节点
        /// </summary>
        public DelegateOnGetAllRoots OnGetAllRoots
        {
            // These delegate properties read and write through the backing field rather than the
            // TreeControlBase property. Both refer to the same object.
            get { return _TreeControlBase.OnGetAllRoots; }
            set { _TreeControlBase.OnGetAllRoots = value; }
        }

        /// <summary>
        /// 获取树中的所有非根节点
        /// </summary>
        public DelegateOnGetChildNodes OnGetChildNodes
        {
            // Called with a parent node's Name, a batch size and a start offset when a "More"
            // placeholder under that parent is clicked.
            get { return _TreeControlBase.OnGetChildNodes; }
            set { _TreeControlBase.OnGetChildNodes = value; }
        }

        /// <summary>
        /// 获取过滤树中所有的节点
        /// </summary>
        public DelegateOnFilterTreeNodes OnFilterTreeNodes
        {
            // Its presence switches FilterEntityTree, lstFilterResult_MouseDoubleClick and the
            // list contents into paged TreeNodeDataItem mode.
            get { return _TreeControlBase.OnFilterTreeNodes; }
            set { _TreeControlBase.OnFilterTreeNodes = value; }
        }

        /// <summary>
        /// 获取过滤节点的全路径
        /// </summary>
        public DelegateOnGetFilterNodePath OnGetFilterNodePath
        {
            get { return _TreeControlBase.OnGetFilterNodePath; }
            set { _TreeControlBase.OnGetFilterNodePath = value; }
        }

        /// <summary>
        /// 获取展开节点的全路径
        /// </summary>
        public DelegateOnGetExpandNodes OnGetExpandNodes
        {
            // When set, btnLocate_Click expands to the chosen item by key through TreeControlBase
            // instead of using the local row-to-node map.
            get { return _TreeControlBase.OnGetExpandNodes; }
            set { _TreeControlBase.OnGetExpandNodes = value; }
        }

        /// <summary>
        /// 树控件引用
        /// </summary>
        public TreeControlBase TreeControlBase
        {
            get { return _TreeControlBase; }
            set { _TreeControlBase = value; }
        }

        /// <summary>
        /// 树控件引用
        /// </summary>
        public TreeView TreeView
        {
            // TreeView and MultiTreeView both return TreeControlBase.TreeViewControl, so they are
            // one object seen through two types.
            get { return TreeControlBase.TreeViewControl; }
        }

        /// <summary>
        /// 多选树控件的引用
        /// </summary>
        public MultiSelectTreeView MultiTreeView
        {
            get { return TreeControlBase.TreeViewControl; }
        }

        /// <summary>
        /// 该属性用来设置树控件是否允许多选
        /// </summary>
        [DefaultValue(false)]
        [Description("该属性用来设置树控件是否允许多选")]
        public bool isMulSelect
        {
            // Stored on the tree view itself, so it follows whichever TreeControlBase is current.
            get { return TreeControlBase.TreeViewControl.IsMulSelect; }
            set { TreeControlBase.TreeViewControl.IsMulSelect = value; }
        }

        /// <summary>
        /// 树中选择的节点的列表
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            // Read straight from the tree view, so it reflects selections made when multi-select
            // is on.
            get { return TreeControlBase.TreeViewControl.SelectedNodes; }
        }

        /// <summary>
        /// 获取或设置鼠标按键数
        /// </summary>
        public Int32 MouseClicks
        {
            // Holds the click count from the last MouseDown on the tree.
            get { return _MouseClicks; }
            set { _MouseClicks = value; }
        }

        /// <summary>
        /// 针对分页情况下，只有选了分页之后的第一个分页，不可用状态才生效
        /// </summary>
        public bool picFilterEnabled
        {
            set
            {
                // Any assignment, true or false, then swaps the icon to the disabled picture
                // through SetPicFilterEnabled. SearchEntityTree reads picFilter.Enabled to decide
                // whether to offer filtering when a search finds nothing.
                picFilter.Enabled = value;
                SetPicFilterEnabled();
            }
        }

        /// <summary>
        /// 控制放大镜显示与否，系统作用
        /// </summary>
        public bool picFilterVisible
        {
            set { picFilter.Visible = value; }
        }

        /// <summary>
        /// 获取树中非根节点的加载深度
        /// </summary>
        public int GenerateSize
        {
            // Passed to OnGetAllRoots and OnGetChildNodes as the number of nodes to fetch per
            // "More" click.
            get { return TreeControlBase.GenerateSize; }
        }

        /// <summary>
        /// With a multi-select mode, lstFilterResultClick receives several items at once.
        /// </summary>
        public SelectionMode FilterListSelectionMode
        {
            get { return lstFilterResult.SelectionMode; }
            set { lstFilterResult.SelectionMode = value; }
        }


        /// <summary>
        /// Set only by Reload. AddNodeToListBox copies it onto each listed TreeNodeDataItem so that
        /// list rows and tree nodes format their text the same way.
        /// </summary>
        protected Boolean IsShowCode { get; private set; }

        /// <summary>
        /// Kept in step with the panel by SetFilterResultPanel, its only setter.
        /// </summary>
        public bool IsFilterResultVisible { get; private set; }

        /// <summary>
        /// Records the page index that the caller passed to FilterEntityTree, even when the pager
        /// is later reset to page 1.
        /// </summary>
        public int LastIndex { get; private set; }

        /// <summary>
        /// Created by the field initializer, so delegates and properties can be set before Load.
        /// </summary>
        private TreeControlBase _TreeControlBase = new TreeControlBase();
        /// <summary>
        /// Filled only in local filter mode. The key is the list row index and the value is the
        /// matching tree node, and btnLocate_Click reads it.
        /// </summary>
        private Dictionary<int, TreeNode> filterNode = new Dictionary<int, TreeNode>();
        /// <summary>
        /// Holds the current page returned by OnFilterTreeNodes. Reload rebuilds the list from it.
        /// </summary>
        private List<TreeNodeDataItem> filterResult = new List<TreeNodeDataItem>();

        #endregion

        #region 树控件事件定义

        //树控件定义
        public event DelegateOnTreeViewNodeMouseDoubleClick TreeViewNodeMouseDoubleClick;
        /// <summary>
        /// Works from the tree's SelectedNode, not e.Node. "More" placeholders are skipped by both
        /// their name and their text, so they never raise the event.
        /// </summary>
        private void TreeView_NodeMouseDoubleClick(Object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode tn = TreeView.SelectedNode;
            if (tn != null)
            {
                if (e.Button == MouseButtons.Left && tn.Name != "More" && tn.Text != "更多…")
                {
                    if (TreeViewNodeMouseDoubleClick != null)
                    {
                        TreeViewNodeMouseDoubleClick(tn);
                        // Selection is set back to the node after the subscriber runs, which
                        // restores it if the handler moved the selection.
                        TreeView.SelectedNode = tn;
                    }
                }
            }
        }

        //树控件定义
        public event DelegateOnTreeViewAfterSelect TreeViewAfterSelect;
        private void TreeView_AfterSelect(Object sender, TreeViewEventArgs e)
        {
            // A null node ends processing before any colouring, focus change or event.
            if (e.Node == null) return;

            if (_highLightSelection == true)
            {
                // DoEvents runs pending window messages before and after the full-tree recolour,
                // so paints queued by the selection change are processed around it. Handlers for
                // other queued input can also run at these points.
                Application.DoEvents();
                ResetTreeBackColor(TreeControlBase.TreeViewControl.Nodes);
                e.Node.BackColor = SystemColors.Highlight;
                if (_useCustomForeColor == false)
                {
                    e.Node.ForeColor = SystemColors.HighlightText;
                }

                Application.DoEvents();
            }

            TreeControlBase.CurrentSearchNode = e.Node;
            // Scrolls and expands ancestors as needed so the newly selected node is on screen.
            TreeControlBase.TreeViewControl.SelectedNode.EnsureVisible();

            if (TreeViewAfterSelect != null)
            {
                TreeViewAfterSelect(sender, e);
            }
            // Focus is taken back after the subscriber runs, so a handler that moves focus
            // elsewhere loses it again.
            TreeControlBase.TreeViewControl.Focus();
        }

        /// <summary>
        /// 重新设置树背景颜色，根据查询的结果，高亮显示
        /// </summary>
        /// <param name="Nodes"></param>
        private void ResetTreeBackColor(TreeNodeCollection Nodes)
        {
            // Recurses over the given collection. A node whose BackColor is not the search colour
            // is reset to window colours and its children are visited. A node listed in
            // SearchResultNodes is then given the search colour and its children are visited as
            // well. For example, a plain node that is a search hit is reset and then recoloured,
            // and its subtree is walked twice. A node still showing the search colour but no
            // longer a hit is left as it is, and its children are skipped.
            foreach (TreeNode tn in Nodes)
            {
                if (tn.BackColor != TreeControlBase.SearchResultColor)
                {
                    tn.BackColor = SystemColors.Window;
                    if (_useCustomForeColor == false)
                    {
                        tn.ForeColor = SystemColors.WindowText;
                    }
                    if (tn.Nodes.Count > 0)
                        ResetTreeBackColor(tn.Nodes);
                }
                if (TreeControlBase.SearchResultNodes.Contains(tn))
                {
                    tn.BackColor = TreeControlBase.SearchResultColor;
                    if (tn.Nodes.Count > 0)
                        ResetTreeBackColor(tn.Nodes);
                }
            }
        }

        //树控件定义
        public event DelegateOnTreeViewBeforeSelect TreeViewBeforeSelect;
        private void TreeView_BeforeSelect(Object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node == null) return;
            // _isCollapse is set by BeforeCollapse. The next selection attempt after a collapse is
            // cancelled, whichever node it targets, and the flag is cleared. WinForms moves the
            // selection to a collapsed node when the selected node was inside it, and this is the
            // change that gets suppressed.
            if (_isCollapse)
            {
                e.Cancel = true;
                _isCollapse = false;
            }

            // Subscribers are still notified after a cancel and can see e.Cancel already true.
            if (TreeViewBeforeSelect != null)
            {
                TreeViewBeforeSelect(sender, e);
            }

        }

        //VS定义
        public event DelegateOnFilterListDoubleClick lstFilterResultDoubleClick;
        /// <summary>
        /// Acts only on a left double-click over a selected row.
        /// </summary>
        private void lstFilterResult_MouseDoubleClick(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (lstFilterResult.SelectedIndex != -1)
                {
                    // In delegate mode the rows are TreeNodeDataItem objects and are passed to the
                    // subscriber. In local mode the rows are plain node texts, so the locate path
                    // through filterNode is used instead.
                    if (OnFilterTreeNodes != null)
                    {
                        if (lstFilterResultDoubleClick != null)
                            lstFilterResultDoubleClick((TreeNodeDataItem)lstFilterResult.SelectedItem);
                    }
                    else
                    {
                        btnLocate_Click(sender, new EventArgs());
                    }
                }
            }
        }

        //VS定义
        public event DelegateOnFilterListClick lstFilterResultClick;
        private void lstFilterResult_MouseClick(Object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The whole selected collection is passed, so with multi-select the handler sees
                // every chosen row.
                if (lstFilterResult.SelectedItems.Count > 0)
                {
                    if (lstFilterResultClick != null)
                        lstFilterResultClick(lstFilterResult.SelectedItems);
                }
            }
        }

        /// <summary>
        /// VS定义
        /// </summary>
        public event DelegateOnTreeViewNodeRightMouseClick OnTreeViewNodeRightMouseClick;

        /// <summary>
        /// 点击点击右键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeView_NodeMouseClick(Object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click selects the node first. The event is raised only if that selection
            // took effect: if BeforeSelect cancelled it, the SelectedNode name no longer matches
            // and nothing is raised.
            if (e.Button == MouseButtons.Right && !e.Node.Name.Equals("More"))
            {
                TreeNode selectedNode = e.Node;
                TreeControlBase.TreeViewControl.SelectedNode = e.Node;
                if (TreeControlBase.TreeViewControl.SelectedNode != null && selectedNode.Name.Equals(TreeControlBase.TreeViewControl.SelectedNode.Name) && OnTreeViewNodeRightMouseClick != null)
                {
                    OnTreeViewNodeRightMouseClick(sender, e);
                }
            }
            // A left-click on the "More" placeholder fetches the next batch of siblings and moves
            // the placeholder to the end.
            if (e.Button == MouseButtons.Left && e.Node.Name.Equals("More"))
            {
                // The loading animation is closed in the outer finally, even when the method
                // returns early or the delegate throws.
                ShowGIFProc.Start(Resources.RTE_LoadingData, "正在加载数据，请稍候");
                try
                {
                    // A null parent means the placeholder sits at root level, so the roots
                    // delegate is used instead of the children delegate.
                    TreeNode currentNode = e.Node.Parent; //当前节点的父节点
                    List<TreeNode> lastNodes = new List<TreeNode>();//生成后的节点
                    Int32 NodeCount;
                    if (currentNode == null)
                    {
                        // The count includes the placeholder, so NodeCount - 1 is the number of
                        // real nodes already shown and is passed as the start offset. For example,
                        // 20 roots plus "More" gives 21, so the delegate gets (GenerateSize, 20).
                        NodeCount = TreeView.Nodes.Count;
                        if (OnGetAllRoots != null)
                        {
                            lastNodes = OnGetAllRoots(GenerateSize, NodeCount - 1);
                        }
                    }
                    else
                    {
                        NodeCount = currentNode.Nodes.Count;
                        if (OnGetChildNodes != null)
                        {
                            lastNodes = OnGetChildNodes(currentNode.Name, GenerateSize, NodeCount - 1);
                        }
                    }
                    // When nothing new comes back, the method returns before BeginUpdate and the
                    // old placeholder stays in place.
                    if (lastNodes == null || lastNodes.Count == 0) return;
                    TreeControlBase.TreeViewControl.BeginUpdate(); //锁屏
                    try
                    {
                        //生成的节点加入到结果集中
                        foreach (TreeNode item in lastNodes)
                        {
                            // Unless DicUnEnabled is set, each new node is recorded in
                            // EntityTreeNodes under its Name. Names already present are not added
                            // again.
                            if (!TreeControlBase.DicUnEnabled)
                            {
                                //该字典对象是用来保存已经加载出来的结果集对象，加入到字典中去
                                if (!TreeControlBase.EntityTreeNodes.ContainsKey(item.Name))
                                    TreeControlBase.EntityTreeNodes.Add(item.Name, item);
                            }
                        }
                        //增加生成的节点
                        if (currentNode == null)
                        {
                            // New nodes go after the existing placeholder, so the placeholder
                            // keeps its index of NodeCount - 1.
                            TreeView.Nodes.AddRange(lastNodes.ToArray());
                        }
                        else
                        {
                            currentNode.Nodes.AddRange(lastNodes.ToArray());
                        }

                        //如果已加载的节点不等于结果集的条数
                        if (!TreeControlBase.IsLoadedAllNodes)
                        {
                            TreeNode node = new TreeNode { Name = "More", Text = "更多…" };
                            if (currentNode == null)
                            {
                                TreeView.Nodes.Add(node);
                            }
                            else
                            {
                                currentNode.Nodes.Add(node);
                            }
                        }

                        //删除更多线
                        if (currentNode == null)
                        {
                            TreeView.Nodes.RemoveAt(NodeCount - 1);
                        }
                        else
                        {
                            currentNode.Nodes.RemoveAt(NodeCount - 1);
                        }
                    }
                    finally
                    {
                        TreeControlBase.TreeViewControl.EndUpdate();
                    }
                }
                finally
                {
                    ShowGIFProc.End();
                }
            }
        }
        #endregion

        #region 界面响应
        /// <summary>
        ///  设置过滤树是否可见
        /// </summary>
        /// <param name="visible"></param>
        public void SetFilterResultPanel(bool visible)
        {
            // The splitter, the panel and IsFilterResultVisible always change together here.
            splFilterResult.Visible = visible;
            pnlFilterResult.Visible = visible;
            IsFilterResultVisible = visible;
        }

        /// <summary>
        /// 设置查询树是否可见
        /// </summary>
        /// <param name="visible"></param>
        public void SetSearchPanel(bool visible)
        {
            pnlSearch.Visible = visible;
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TreeView_MouseDown(Object sender, MouseEventArgs e)
        {
            // Stores the click count that Windows reports for this press, for example 2 on the
            // second press of a double-click.
            MouseClicks = e.Clicks;
        }

        /// <summary>
        /// 公共的初始化代码
        /// </summary>
        public void Init()
        {
            // Forwards to TreeControlBase.Init.
            TreeControlBase.Init();
        }

        /// <summary>
        /// 树展开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TreeView_BeforeExpand(Object sender, TreeViewCancelEventArgs e)
        {
            // Static trees skip lazy loading. Otherwise ExpandNode loads the children. If a search
            // is active, the search is rerun so the newly loaded children are searched and
            // coloured too.
            if (IsStaticTree == true) return;
            TreeControlBase.ExpandNode(e.Node);
            //如果节点是查询过来的
            if (TreeControlBase.IsSearched && !IsStaticTree)
            {
                // The search reruns with the current text box contents. If the box has been
                // emptied since the search, SearchEntityTree clears the results and shows its
                // empty-string message.
                SearchEntityTree(txtSearch.Text.Trim());
            }
        }

        /// <summary>
        /// Set by BeforeCollapse and consumed by the next BeforeSelect.
        /// </summary>
        private Boolean _isCollapse;
        /// <summary>
        /// 折叠树事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeView_BeforeCollapse(Object sender, TreeViewCancelEventArgs e)
        {
            _isCollapse = true;
        }

        /// <summary>
        /// 定位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLocate_Click(Object sender, EventArgs e)
        {
            ShowGIFProc.Start(Resources.RTE_LoadingData, "正在加载数据，请稍候");
            try
            {
                // Does nothing except show and close the animation when no row is selected.
                if (lstFilterResult.SelectedIndex != -1)
                {
                    if (OnGetExpandNodes != null)
                    {
                        // This branch casts the row to TreeNodeDataItem, so it needs the list to
                        // hold delegate-mode items and not plain texts.
                        TreeNodeDataItem treeNodeDataItem = (TreeNodeDataItem)lstFilterResult.SelectedItem;
                        TreeControlBase.TreeViewControl.Focus();
                        TreeControlBase.ExpandByKey(treeNodeDataItem.EntityKeyData);
                    }
                    else
                    {
                        TreeNode fineStaffNode;
                        // When the row index is missing from the map, TryGetValue leaves the node
                        // null. The search colours are cleared before the node is selected.
                        filterNode.TryGetValue(lstFilterResult.SelectedIndex, out fineStaffNode);
                        TreeControlBase.ClearSearchResult();
                        TreeControlBase.TreeViewControl.SelectedNode = fineStaffNode;
                    }

                    // The panel closes only after a row was located, and focus goes back to the
                    // tree.
                    SetFilterResultPanel(false);
                    TreeControlBase.TreeViewControl.Focus();
                }

            }
            finally
            {
                ShowGIFProc.End();
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_Click(Object sender, EventArgs e)
        {
            // Hides the filter panel without clearing its rows, so FilterSelectedIndex still
            // reflects the last list selection.
            SetFilterResultPanel(false);
            TreeControlBase.TreeViewControl.Focus();
        }

        #region 查询树相关方法
        /// <summary>
        /// 根据已经产生的数据集查询结果集树，显示内容根据统一用GetShowString（）获取，可根据实际情况设定，加载的数据仍为当前结果集
        /// </summary>
        /// <param name="searchString">查询条件</param>
        public void SearchEntityTree(String searchString)
        {
            // A null string throws here at Trim. Empty or whitespace input clears the search
            // results and shows a message.
            if (searchString == "" || searchString.Trim() == "")
            {
                TreeControlBase.ClearSearchResult();
                CommonMsgDlg.MsgDlg("检索字符串不能为空。");
                return;
            }

            //查询时关闭过滤结果面板
            SetFilterResultPanel(false);
            // Matches are coloured only when IsShowReusltColor is true.
            TreeControlBase.SearchNodesByString(searchString.Trim(), IsShowReusltColor, true);
            // When nothing matches and filtering is enabled, the user may switch to filtering.
            // Page 1 is requested with the untrimmed text.
            if (TreeControlBase.SearchResultNodes.Count == 0 && picFilter.Enabled)
            {
                if (CommonMsgDlg.YesNoDlg("没有检索到任何结果，是否使用过滤功能？") == DialogResult.Yes)
                {
                    FilterEntityTree(searchString, 1);
                }
            }
        }

        /// <summary>
        /// 转到下一个结果节点，公共方法，下一个按钮或键盘回车都会触发
        /// </summary>
        public void SearchNextNode()
        {
            // Requires an earlier search with at least one hit, otherwise only a message is shown.
            if (TreeControlBase.SearchResultNodes.Count == 0)
            {
                CommonMsgDlg.MsgDlg("没有检索数据。");
                return;
            }
            TreeControlBase.SearchNextNode();
        }
        #endregion

        #region 过滤树相关方法
        /// <summary>
        /// 根据已经产生的数据集过滤树，显示内容根据统一用GetShowString（）获取，可根据实际情况设定
        /// </summary>
        /// <param name="filterString"></param>
        /// <param name="index"></param>
        public void FilterEntityTree(String filterString, int index)
        {
            if (filterString == "" || filterString.Trim() == "")
            {
                CommonMsgDlg.MsgDlg("过滤条件不能为空。");
                return;
            }
            // LastIndex and LastFilterString are recorded only for non-empty input, before any
            // data is fetched.
            LastIndex = index;
            // Search colours are cleared so that filter and search results do not mix on the tree.
            TreeControlBase.ClearSearchResult();

            LastFilterString = filterString;
            lstFilterResult.Items.Clear();
            // Local mode: matches come from the tree already loaded, and no pager is used.
            if (OnFilterTreeNodes == null)
            {
                filterNode.Clear();
                pageSelect.Visible = false;
                // Search without colouring. The hits are then copied into filterNode, and their
                // texts become the list rows in the same order.
                TreeControlBase.SearchNodesByString(filterString, false, false);
                for (int i = 0; i < TreeControlBase.SearchResultNodes.Count; i++)
                {
                    TreeNode fineStaffNode = TreeControlBase.SearchResultNodes[i];
                    filterNode.Add(i, fineStaffNode);
                    lstFilterResult.Items.Add(fineStaffNode.Text);
                }

                // On zero hits the list has already been cleared and the panel is not opened.
                if (filterNode == null || filterNode.Count == 0)
                {
                    CommonMsgDlg.MsgDlg("没有过滤数据。");
                    return;
                }

                SetFilterResultPanel(true);
            }
            else
            {
                try
                {
                    Int32 totalPage = 0;
                    // Delegate mode: the trimmed text and the page index go to the delegate, which
                    // returns that page and writes the page count into totalPage.
                    filterResult = OnFilterTreeNodes(filterString.Trim(), index, ref totalPage);
                    if (filterResult == null || filterResult.Count == 0)
                    {
                        // The animation is closed here so the message box is not shown while a
                        // loading animation started by a caller is still open.
                        ShowGIFProc.End();
                        CommonMsgDlg.MsgDlg("没有过滤数据。");
                        return;
                    }
                    pageSelect.Visible = true;
                    // A page index beyond the returned total resets only the pager's shown
                    // position to 1. For example, a request for page 5 with totalPage 3 shows "1
                    // of 3".
                    if (index > totalPage)
                    {
                        index = 1;
                    }
                    pageSelect.PageCount = totalPage;
                    pageSelect.PageIndex = index;
                    pageSelect.CheckPageState();
                    AddNodeToListBox();
                    SetFilterResultPanel(true);
                }
                catch (Exception ex)
                {
                    // Exceptions from the delegate or the pager are shown as a message. The list
                    // stays cleared and the panel stays as it was.
                    CommonMsgDlg.MsgDlg(ex.Message);
                }
            }
        }

        /// <summary>
        /// 根据过滤回来的tn，增加到lstFilterResult中，每次只获取当前一页的显示结果
        /// </summary>
        private void AddNodeToListBox()
        {
            if (filterResult == null || filterResult.Count == 0)
            {
                CommonMsgDlg.MsgDlg("没有过滤数据。");
                return;
            }
            pageSelect.CheckPageState();
            lstFilterResult.BeginUpdate();
            try
            {
                lstFilterResult.Items.Clear();
                // At most PerPageCount rows are listed. If the delegate returns 35 items, only the
                // first 20 appear.
                for (int i = 0; i < PerPageCount && i < filterResult.Count; i++)
                {
                    // The current IsShowCode is copied onto each item so its ToString matches the
                    // tree's format.
                    filterResult[i].IsShowCode = IsShowCode;
                    lstFilterResult.Items.Add(filterResult[i]);
                }
            }
            finally
            {
                lstFilterResult.EndUpdate();
            }
        }

        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSearch_Click(Object sender, EventArgs e)
        {
            // The raw text is passed on. SearchEntityTree does its own trimming and the empty
            // check.
            SearchEntityTree(txtSearch.Text);
        }
        /// <summary>
        /// 下一个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picNext_Click(Object sender, EventArgs e)
        {
            SearchNextNode();
        }
        /// <summary>
        /// 过滤
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picFilter_Click(Object sender, EventArgs e)
        {
            // Each filter started from the button resets FilterIndex and begins at page 1.
            FilterIndex = -1;
            FilterEntityTree(txtSearch.Text, 1);
            pnlFilterResult.Focus();
        }
        /// <summary>
        /// 放大镜图片交换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSearch_MouseEnter(Object sender, EventArgs e)
        {
            picSearch.Image = Resources.SearchHover;
        }
        private void picSearch_MouseLeave(Object sender, EventArgs e)
        {
            picSearch.Image = Resources.SearchNormal;
        }

        /// <summary>
        /// 下一个图片交换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picNext_MouseEnter(Object sender, EventArgs e)
        {
            picNext.Image = Resources.DownHover;
        }
        private void picNext_MouseLeave(Object sender, EventArgs e)
        {
            picNext.Image = Resources.DownNormal;
        }

        /// <summary>
        /// 过滤图片交换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picFilter_MouseEnter(Object sender, EventArgs e)
        {
            picFilter.Image = Resources.FilterHover;
        }

        private void picFilter_MouseLeave(Object sender, EventArgs e)
        {
            picFilter.Image = Resources.FilterNormal;
        }

        public void SetPicFilterEnabled()
        {
            // Shows the disabled filter icon. The hover handlers above later replace the image on
            // mouse enter and leave.
            picFilter.Image = Resources.FilterDisabled;
        }
        #endregion

        #endregion

        private void pageSelect_SelectPage(Int32 index)
        {
            // The pager calls this with the chosen page, so OnFilterTreeNodes runs again for every
            // page turn with the stored filter text.
            FilterEntityTree(LastFilterString, index);
        }

        #region 重新加载树
        /// <summary>
        ///  重新加载树的节点，一般用于，整体刷新标签名称时用，状态没变情况下
        /// </summary>
        /// <param name="chkCode"></param>
        public void Reload(bool chkCode)
        {
            // Walks every node, root level here and deeper levels in ReloadChildNodes. Only nodes
            // tagged with a TreeNodeDataItem get new text, and other nodes keep theirs.
            TreeView.BeginUpdate();
            try
            {
                foreach (TreeNode tn in TreeView.Nodes)
                {
                    TreeNodeDataItem tag = tn.Tag as TreeNodeDataItem;
                    if (tag != null)
                    {
                        tag.IsShowCode = chkCode;
                        tn.Text = tag.ToString();
                    }
                    ReloadChildNodes(tn.Nodes, chkCode);
                }
            }
            finally
            {
                TreeView.EndUpdate();
            }
            // Set after the tree is refreshed and before the list is rebuilt, so AddNodeToListBox
            // copies the new value onto the list items.
            IsShowCode = chkCode;
            // Only delegate-mode results are rebuilt, and only while the panel is shown.
            // Local-mode rows are plain strings and keep their text.
            if (pnlFilterResult.Visible && filterResult != null && filterResult.Count > 0)
            {
                AddNodeToListBox();
            }
        }

        /// <summary>
        /// 重新加载节点
        /// </summary>
        /// <param name="treeNodeCollection"></param>
        /// <param name="chkCode"></param>
        private void ReloadChildNodes(TreeNodeCollection treeNodeCollection, bool chkCode)
        {
            // Recurses once per tree level, applying the same tag-based text refresh as Reload.
            foreach (TreeNode tn in treeNodeCollection)
            {
                TreeNodeDataItem tag = tn.Tag as TreeNodeDataItem;
                if (tag != null)
                {
                    tag.IsShowCode = chkCode;
                    tn.Text = tag.ToString();
                }
                ReloadChildNodes(tn.Nodes, chkCode);
            }
        }

        #endregion

        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box runs the same search as the magnifier button. The event args
            // are passed as null, and picSearch_Click does not read them.
            if (e.KeyChar == '\r')
            {
                picSearch_Click(sender, null);
            }
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Owns the tooltip component, and Dispose releases it.
        /// </summary>
        private IContainer components;
        private Panel pnlSearch;
        private Panel pnlFilterResult;
        private Panel pnlTree;
        private Splitter splFilterResult;
        private ToolTip tipNodeDes;
        private Panel pnlSerachString;
        private Panel pnlButton;
        private PictureBox picFilter;
        private PictureBox picNext;
        private PictureBox picSearch;
        private Panel panel3;
        private Panel panel2;
        private Panel panel1;
        private ListBox lstFilterResult;
        private Button btnLocate;
        private PictureBox picClose;
        private PageSelect pageSelect;
        /// <summary>
        /// Public, so callers can read or set the search text that search, filter and the
        /// expand-time re-search use.
        /// </summary>
        public TextBox txtSearch;

        /// <summary>
        /// Disposes the designer components only on explicit disposal, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The search bar is docked at the top, the filter panel at the bottom
        /// and hidden, a hidden splitter sits above it, and the tree panel fills the rest. It also
        /// wires the button, key and pager events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.pnlSerachString = new System.Windows.Forms.Panel();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.picFilter = new System.Windows.Forms.PictureBox();
            this.picNext = new System.Windows.Forms.PictureBox();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.pnlFilterResult = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lstFilterResult = new System.Windows.Forms.ListBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pageSelect = new CaltaFen.CommonControl.Control.PageSelect.PageSelect();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLocate = new System.Windows.Forms.Button();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.pnlTree = new System.Windows.Forms.Panel();
            this.splFilterResult = new System.Windows.Forms.Splitter();
            this.tipNodeDes = new System.Windows.Forms.ToolTip(this.components);
            this.pnlSearch.SuspendLayout();
            this.pnlSerachString.SuspendLayout();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.pnlFilterResult.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.pnlSerachString);
            this.pnlSearch.Controls.Add(this.pnlButton);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(225, 29);
            this.pnlSearch.TabIndex = 0;
            // 
            // pnlSerachString
            // 
            this.pnlSerachString.Controls.Add(this.txtSearch);
            this.pnlSerachString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSerachString.Location = new System.Drawing.Point(0, 0);
            this.pnlSerachString.Name = "pnlSerachString";
            this.pnlSerachString.Size = new System.Drawing.Size(151, 29);
            this.pnlSerachString.TabIndex = 2;
            // 
            // txtSearch
            // 
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSearch.Location = new System.Drawing.Point(0, 0);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(151, 21);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.picFilter);
            this.pnlButton.Controls.Add(this.picNext);
            this.pnlButton.Controls.Add(this.picSearch);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButton.Location = new System.Drawing.Point(151, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(74, 29);
            this.pnlButton.TabIndex = 1;
            // 
            // picFilter
            // 
            this.picFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picFilter.Image = Resources.FilterNormal;
            this.picFilter.Location = new System.Drawing.Point(52, 2);
            this.picFilter.Name = "picFilter";
            this.picFilter.Size = new System.Drawing.Size(18, 18);
            this.picFilter.TabIndex = 6;
            this.picFilter.TabStop = false;
            this.tipNodeDes.SetToolTip(this.picFilter, "过滤");
            this.picFilter.MouseLeave += new System.EventHandler(this.picFilter_MouseLeave);
            this.picFilter.Click += new System.EventHandler(this.picFilter_Click);
            this.picFilter.MouseEnter += new System.EventHandler(this.picFilter_MouseEnter);
            // 
            // picNext
            // 
            this.picNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picNext.Image = Resources.DownNormal;
            this.picNext.Location = new System.Drawing.Point(28, 2);
            this.picNext.Name = "picNext";
            this.picNext.Size = new System.Drawing.Size(18, 18);
            this.picNext.TabIndex = 5;
            this.picNext.TabStop = false;
            this.tipNodeDes.SetToolTip(this.picNext, "下一个");
            this.picNext.MouseLeave += new System.EventHandler(this.picNext_MouseLeave);
            this.picNext.Click += new System.EventHandler(this.picNext_Click);
            this.picNext.MouseEnter += new System.EventHandler(this.picNext_MouseEnter);
            // 
            // picSearch
            // 
            this.picSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSearch.Image = Resources.SearchNormal;
            this.picSearch.Location = new System.Drawing.Point(4, 2);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(18, 18);
            this.picSearch.TabIndex = 4;
            this.picSearch.TabStop = false;
            this.tipNodeDes.SetToolTip(this.picSearch, "本地查找(Enter)");
            this.picSearch.MouseLeave += new System.EventHandler(this.picSearch_MouseLeave);
            this.picSearch.Click += new System.EventHandler(this.picSearch_Click);
            this.picSearch.MouseEnter += new System.EventHandler(this.picSearch_MouseEnter);
            // 
            // pnlFilterResult
            // 
            this.pnlFilterResult.Controls.Add(this.panel3);
            this.pnlFilterResult.Controls.Add(this.panel2);
            this.pnlFilterResult.Controls.Add(this.panel1);
            this.pnlFilterResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFilterResult.Location = new System.Drawing.Point(0, 252);
            this.pnlFilterResult.Name = "pnlFilterResult";
            this.pnlFilterResult.Size = new System.Drawing.Size(225, 250);
            this.pnlFilterResult.TabIndex = 1;
            this.pnlFilterResult.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lstFilterResult);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 30);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(225, 187);
            this.panel3.TabIndex = 2;
            // 
            // lstFilterResult
            // 
            this.lstFilterResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFilterResult.HorizontalScrollbar = true;
            this.lstFilterResult.ItemHeight = 12;
            this.lstFilterResult.Location = new System.Drawing.Point(0, 0);
            this.lstFilterResult.Margin = new System.Windows.Forms.Padding(0);
            this.lstFilterResult.Name = "lstFilterResult";
            this.lstFilterResult.Size = new System.Drawing.Size(225, 184);
            this.lstFilterResult.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pageSelect);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 217);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(225, 33);
            this.panel2.TabIndex = 1;
            // 
            // pageSelect
            // 
            this.pageSelect.AutoSize = true;
            this.pageSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageSelect.Location = new System.Drawing.Point(0, 0);
            this.pageSelect.Name = "pageSelect";
            this.pageSelect.PageCount = 0;
            this.pageSelect.PageIndex = 0;
            this.pageSelect.Size = new System.Drawing.Size(225, 33);
            this.pageSelect.TabIndex = 1;
            this.pageSelect.TotalCount = 0;
            this.pageSelect.SelectPage += new CaltaFen.CommonControl.Control.PageSelect.DelegatePageSelect(this.pageSelect_SelectPage);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLocate);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(225, 30);
            this.panel1.TabIndex = 0;
            // 
            // btnLocate
            // 
            this.btnLocate.ImageIndex = 1;
            this.btnLocate.Location = new System.Drawing.Point(8, 4);
            this.btnLocate.Name = "btnLocate";
            this.btnLocate.Size = new System.Drawing.Size(54, 23);
            this.btnLocate.TabIndex = 7;
            this.btnLocate.Text = "定位";
            this.btnLocate.UseVisualStyleBackColor = true;
            this.btnLocate.Click += new System.EventHandler(this.btnLocate_Click);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = Resources.Close;
            this.picClose.InitialImage = null;
            this.picClose.Location = new System.Drawing.Point(200, 8);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(16, 16);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picClose.TabIndex = 6;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // pnlTree
            // 
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTree.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlTree.Location = new System.Drawing.Point(0, 29);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(225, 223);
            this.pnlTree.TabIndex = 2;
            // 
            // splFilterResult
            // 
            this.splFilterResult.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.splFilterResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splFilterResult.Location = new System.Drawing.Point(0, 249);
            this.splFilterResult.Name = "splFilterResult";
            this.splFilterResult.Size = new System.Drawing.Size(225, 3);
            this.splFilterResult.TabIndex = 0;
            this.splFilterResult.TabStop = false;
            this.splFilterResult.Visible = false;
            // 
            // TreeControlEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splFilterResult);
            this.Controls.Add(this.pnlTree);
            this.Controls.Add(this.pnlFilterResult);
            this.Controls.Add(this.pnlSearch);
            this.DoubleBuffered = true;
            this.Name = "TreeControlEx";
            this.Load += new System.EventHandler(this.TreeControlEx_Load);
            this.Size = new System.Drawing.Size(225, 502);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSerachString.ResumeLayout(false);
            this.pnlSerachString.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.pnlFilterResult.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
