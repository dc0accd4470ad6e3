/*
 * Shows two trees side by side: the left tree holds every item passed to Init and has checkboxes,
 * and the right tree holds copies of the chosen items in the same hierarchy. Left and right nodes
 * are matched only by TreeNode.Name, which carries the item Id, so each operation rebuilds a
 * Name-to-node dictionary of the right tree and finds copies there. Checking a left node (by
 * checkbox, by double-click or with the select buttons) adds its copy and any missing ancestor
 * copies on the right. Removing right nodes unchecks the matching left nodes and their
 * descendants. Init must be called before use because it also wires the event handlers, and the
 * _inited counter keeps AfterCheck quiet while handlers set Checked themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CaltaFen.XBRL.Core.Ctrl
{
    /// <summary>
    /// 左右Tree选择控件
    /// </summary>
    [ToolboxItem(false)]
    public class LeftRightTreeSelectCtrl : UserControl
    {
        /// <summary>
        /// Depth of operations that set left-tree Checked state in code. tvLeft_AfterCheck does
        /// nothing while this is above zero, so those assignments are not mirrored a second time.
        /// Each increment is paired with a decrement in a finally block.
        /// </summary>
        private int _inited = 0;

        /// <summary>
        /// Designer component container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public LeftRightTreeSelectCtrl()
        {
            // This only builds the layout. Event handlers and tree options are set later by Init
            // through InitCtrl.
            InitializeComponent();
        }
        private void InitCtrl()
        {
            // Selections stay visible while focus is on the buttons, because btnSel and btnRemove
            // act on each tree's SelectedNodes.
            this.tvLeft.HideSelection = false;
            // Only the left tree gets checkboxes. Its Checked state records which items have a
            // copy on the right.
            this.tvLeft.CheckBoxes = true;
            // Replaces the designer value false, so several nodes can be picked at once for btnSel
            // and btnRemove.
            this.tvLeft.IsMulSelect = true;

            this.tvRight.HideSelection = false;
            this.tvRight.IsMulSelect = true;

            this.tvLeft.AfterCheck += tvLeft_AfterCheck;
            this.tvLeft.NodeMouseDoubleClick += tvLeft_NodeMouseDoubleClick;
            this.btnSel.Click += btnSel_Click;
            this.btnSelAll.Click += btnSelAll_Click;

            // The right tree has no checkboxes. Double-clicking one of its nodes removes it, and
            // the left side follows.
            this.tvRight.NodeMouseDoubleClick += lbRight_MouseDoubleClick;
            this.btnRemove.Click += btnRemove_Click;
            this.btnRemoveAll.Click += btnRemoveAll_Click;
        }

        /// <summary>
        /// Empties the right tree and unchecks every left node and its descendants. Without the
        /// _inited guard, each uncheck would reach tvLeft_AfterCheck, which would index copies that
        /// were just cleared.
        /// </summary>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            _inited++;
            // BeginUpdate and EndUpdate stop both trees from repainting until the batch is done.
            this.tvRight.BeginUpdate();
            this.tvLeft.BeginUpdate();
            try
            {
                this.tvRight.Nodes.Clear();
                foreach (TreeNode node in this.tvLeft.Nodes)
                {
                    SetNodeCheck(node, false, true);
                }
            }
            finally
            {
                this.tvRight.EndUpdate();
                this.tvLeft.EndUpdate();
                _inited--;
            }
        }

        /// <summary>
        /// Removes every selected right node with its whole subtree, then unchecks the left nodes
        /// with the same Names.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {

            _inited++;
            this.tvRight.BeginUpdate();
            this.tvLeft.BeginUpdate();
            try
            { 
                Dictionary<string, TreeNode> removedItemDic = new Dictionary<string, TreeNode>();
                foreach (TreeNode node in this.tvRight.SelectedNodes)
                {
                    // A node already collected as a descendant of an earlier selected node is
                    // skipped, because its subtree is already in the set.
                    if (removedItemDic.ContainsKey(node.Name)) continue;
                    // A fresh dictionary is used for each node and merged with the indexer below.
                    // A descendant already collected through another selected node is then
                    // overwritten instead of making Dictionary.Add throw inside RecursiveSelNode.
                    Dictionary<string, TreeNode> subItemDic = new Dictionary<string, TreeNode>();
                    RecursiveSelNode(node.Nodes, ref subItemDic);
                    removedItemDic[node.Name] = node;
                    foreach (var pair in subItemDic) removedItemDic[pair.Key] = pair.Value;
                }

                foreach (TreeNode node in removedItemDic.Values)
                {
                    // A descendant in the set may be reached after its ancestor was detached. It
                    // still has a Parent, so Remove only takes it out of that detached subtree.
                    if (node.Parent != null || node.TreeView != null)
                    {
                        node.Remove();
                    }
                }
                //2、调整左边选择情况
                UnSelNode(this.tvLeft.Nodes, removedItemDic);
            }
            finally
            {
                this.tvRight.EndUpdate();
                this.tvLeft.EndUpdate();
                _inited--;
            }
        }

        /// <summary>
        /// Walks the left tree. A checked node whose Name is in the removed set is unchecked
        /// together with all its descendants, and the walk does not go below it. Other nodes are
        /// searched further down. Example: removing the right copy of B under A unchecks left B and
        /// B's children, but A stays checked.
        /// </summary>
        private void UnSelNode(TreeNodeCollection treeNodeCollection, Dictionary<string, TreeNode> removedItemDic)
        {
            foreach (TreeNode node in treeNodeCollection)
            {
                if (node.Checked)
                {
                    if (removedItemDic.ContainsKey(node.Name))
                    {
                        SetNodeCheck(node, false, true);
                    }
                    else
                    {
                        UnSelNode(node.Nodes, removedItemDic);
                    }
                }
                else
                {
                    UnSelNode(node.Nodes, removedItemDic);
                }
            }
        }

        /// <summary>
        /// Adds each node of the collection and all its descendants to the dictionary by Name,
        /// depth first. Dictionary.Add throws on a repeated Name, so Names must be unique within
        /// the walked tree.
        /// </summary>
        private void RecursiveSelNode(TreeNodeCollection nodes, ref Dictionary<string, TreeNode> nodeDic)
        {
            foreach (TreeNode node in nodes)
            {
                nodeDic.Add(node.Name, node);
                RecursiveSelNode(node.Nodes, ref nodeDic);
            }
        }

        /// <summary>
        /// Removes the double-clicked right node with its subtree, then unchecks the left node with
        /// the same Name. SetNodeCheck unchecks that node's left descendants as well, which covers
        /// the removed subtree without listing it.
        /// </summary>
        private void lbRight_MouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == null) return;
            _inited++;
            this.tvRight.BeginUpdate();
            this.tvLeft.BeginUpdate();
            try
            {
                Dictionary<string, TreeNode> removedItemDic = new Dictionary<string, TreeNode>();
                removedItemDic.Add(e.Node.Name, e.Node);
                e.Node.Remove();

                UnSelNode(this.tvLeft.Nodes, removedItemDic);
            }
            finally
            {
                this.tvRight.EndUpdate();
                this.tvLeft.EndUpdate();
                _inited--;
            }

        }

        /// <summary>
        /// Sets Checked on the node and, when withChild is true, on every descendant, depth first.
        /// On a TreeView each assignment raises AfterCheck, so callers keep _inited above zero.
        /// </summary>
        private void SetNodeCheck(TreeNode node, bool checkedValue, bool withChild)
        {
            node.Checked = checkedValue;
            if (withChild)
            {
                foreach (TreeNode childNode in node.Nodes)
                {
                    SetNodeCheck(childNode, checkedValue, withChild);
                }
            }
        }
        /// <summary>
        /// 全选
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            //2、调整左边选择情况
            _inited++;
            // Checks every unchecked left node and copies it into the matching place on the right.
            // Nodes that are already checked keep their copies, and only their unchecked children
            // are added.
            this.tvRight.BeginUpdate();
            this.tvLeft.BeginUpdate();
            try
            {
                //1、当前已选择项目
                Dictionary<string, TreeNode> selNodeDic = new Dictionary<string, TreeNode>();
                // Index of the existing right copies, so that RecursiveSetNodeChecked can continue
                // below left nodes that are already checked.
                RecursiveSelNode(this.tvRight.Nodes, ref selNodeDic);

                RecursiveSetNodeChecked(this.tvLeft.Nodes, this.tvRight.Nodes, selNodeDic);
            }
            finally
            {
                this.tvRight.EndUpdate();
                this.tvLeft.EndUpdate();
                _inited--;
            }
        }

        /// <summary>
        /// Makes a childless, unchecked copy with the same Name, Text and Tag. Name is what later
        /// lookups match by, and Tag still refers to the same SelecItemWrapper object.
        /// </summary>
        private TreeNode ToSelNode(TreeNode checkNode)
        {
            TreeNode selNode = new TreeNode();
            selNode.Name= checkNode.Name;
            selNode.Text = checkNode.Text;            
            selNode.Tag = checkNode.Tag;
            return selNode;
        }

        /// <summary>
        /// Mirrors one left level into tarNodes. An unchecked node is checked and copied, and its
        /// children are handled under the new copy. A checked node is matched to its existing copy
        /// through selNodeDic, and its children are handled there. A checked node whose Name is not
        /// in selNodeDic is passed over with its subtree. New copies are not added to selNodeDic.
        /// </summary>
        private void RecursiveSetNodeChecked(TreeNodeCollection nodes, TreeNodeCollection tarNodes, Dictionary<string, TreeNode> selNodeDic)
        {
            TreeNode selNode;
            foreach (TreeNode node in nodes)
            {
                if (!node.Checked)
                {
                    node.Checked = true;
                    TreeNode newNode = ToSelNode(node);
                    tarNodes.Add(newNode);
                    RecursiveSetNodeChecked(node.Nodes, newNode.Nodes, selNodeDic);
                }
                else
                {
                    if (selNodeDic.TryGetValue(node.Name, out selNode))
                    {
                        RecursiveSetNodeChecked(node.Nodes, selNode.Nodes, selNodeDic);
                    }
                }
            }
        }
        /// <summary>
        /// 选择
        /// </summary>
        private void btnSel_Click(object sender, EventArgs e)
        {
            // Copies each selected, unchecked left node to the right without its children, under
            // its parent's copy, and creates any missing ancestor copies first. Nodes that are
            // already checked are ignored.
            _inited++;
            this.tvRight.BeginUpdate();
            this.tvLeft.BeginUpdate();
            try
            {
                //1、当前已选择项目
                Dictionary<string, TreeNode> selNodeDic = new Dictionary<string, TreeNode>();
                RecursiveSelNode(this.tvRight.Nodes, ref selNodeDic);

                //2、调整左边选择情况
                TreeNode treeNode;
                TreeNode selNode;
                TreeNode newNode;
                foreach (TreeNode node in this.tvLeft.SelectedNodes)
                {
                    if (!node.Checked)
                    {
                        if (node.Parent == null)
                        {
                            newNode = ToSelNode(node);
                            this.tvRight.Nodes.Add(newNode);
                            // Registered so that a selected child handled later in this loop finds
                            // this copy as its parent.
                            selNodeDic.Add(newNode.Name, newNode);
                            node.Checked = true;
                        }
                        else
                        {
                            if (selNodeDic.TryGetValue(node.Parent.Name, out treeNode))
                            {
                                selNode = ToSelNode(node);
                                node.Checked = true;
                                treeNode.Nodes.Add(selNode);
                                selNodeDic.Add(selNode.Name, selNode);
                            }
                            else
                            {
                                // The parent copy is missing, so SetParentCheck creates and checks
                                // it and any missing ancestors, registering each one. Example:
                                // selecting C under B under root A, with nothing chosen yet,
                                // creates A, then B under A, then C under B. If B is also selected
                                // and comes later, it is already checked and skipped.
                                SetParentCheck(node.Parent, ref selNodeDic);
                                treeNode = selNodeDic[node.Parent.Name];
                                selNode = ToSelNode(node);
                                node.Checked = true;
                                treeNode.Nodes.Add(selNode);
                                selNodeDic.Add(selNode.Name, selNode);
                            }
                        }
                    }
                }
            }
            finally
            {
                this.tvRight.EndUpdate();
                this.tvLeft.EndUpdate();
                _inited--;
            }
        }

        /// <summary>
        /// Makes sure a left node is checked and has a copy on the right, recursing toward the root
        /// to create missing ancestor copies first. An already checked node returns at once. This
        /// relies on every checked left node already having a copy in selNodeDic, because callers
        /// then index selNodeDic by this node's Name.
        /// </summary>
        private void SetParentCheck(TreeNode treeNode, ref Dictionary<string, TreeNode> selNodeDic)
        {
            if (treeNode.Checked) return;
            TreeNode selNode;
            TreeNode newNode;

            if (treeNode.Parent == null)
            {
                newNode = ToSelNode(treeNode);
                treeNode.Checked = true;
                this.tvRight.Nodes.Add(newNode);
                selNodeDic.Add(newNode.Name, newNode);
            }
            else
            {
                if (selNodeDic.TryGetValue(treeNode.Parent.Name, out selNode))
                {
                    newNode = ToSelNode(treeNode);
                    treeNode.Checked = true;
                    selNode.Nodes.Add(newNode);
                    selNodeDic.Add(newNode.Name, newNode);
                }
                else
                {
                    SetParentCheck(treeNode.Parent, ref selNodeDic);
                    selNode = selNodeDic[treeNode.Parent.Name];
                    newNode = ToSelNode(treeNode);
                    treeNode.Checked = true;
                    selNode.Nodes.Add(newNode);
                    selNodeDic.Add(newNode.Name, newNode);
                }
            }            
        }

        /// <summary>
        /// On a TreeView, setting Checked in code raises AfterCheck, so a double-click adds or
        /// removes the right copy through tvLeft_AfterCheck.
        /// </summary>
        private void tvLeft_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node == null) return;
            e.Node.Checked = !e.Node.Checked;
        }

        /// <summary>
        /// Mirrors a check change made by the user. _inited is raised here so that the Checked
        /// assignments made by RecursiveSetNodeChecked, SetParentCheck and SetNodeCheck do not come
        /// back into this handler.
        /// </summary>
        private void tvLeft_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (_inited > 0) return;
            _inited++;
            try
            {
                if (e.Node.Checked)
                {
                    //1、构造已选项目
                    Dictionary<string, TreeNode> selNodeDic = new Dictionary<string, TreeNode>();
                    RecursiveSelNode(this.tvRight.Nodes, ref selNodeDic);
                    //2、构建数据
                    TreeNode checkNode = e.Node;
                    if (checkNode.Parent == null)//parent为空
                    {
                        TreeNode selNode = ToSelNode(checkNode);
                        this.tvRight.Nodes.Add(selNode);
                        selNodeDic.Add(selNode.Name, selNode);

                        // Checking a root copies and checks its whole left subtree as well.
                        RecursiveSetNodeChecked(checkNode.Nodes, selNode.Nodes, selNodeDic);
                    }
                    else
                    {
                        TreeNode selParentNode;
                        //父节点不存在，设置父节点
                        if (!selNodeDic.TryGetValue(checkNode.Parent.Name, out selParentNode))
                        {
                            // Missing ancestor copies are created through upward recursion, in the
                            // same way as in btnSel.
                            SetParentCheck(checkNode.Parent, ref selNodeDic);
                            selParentNode = selNodeDic[checkNode.Parent.Name];
                        }
                        //设置自己节点选中
                        TreeNode selNode = ToSelNode(checkNode);
                        selParentNode.Nodes.Add(selNode);
                        selNodeDic.Add(selNode.Name, selNode);

                        //设置孩子节点选中
                        RecursiveSetNodeChecked(checkNode.Nodes, selNode.Nodes, selNodeDic);
                    }
                }
                else
                {
                    //1、构造已选项目
                    Dictionary<string, TreeNode> selNodeDic = new Dictionary<string, TreeNode>();
                    RecursiveSelNode(this.tvRight.Nodes, ref selNodeDic);
                    // Unchecking expects a right copy with this Name. Removing that copy drops its
                    // subtree, and unchecking the left descendants keeps both sides in step.
                    TreeNode selNode = selNodeDic[e.Node.Name];
                    selNode.Remove();
                    SetNodeCheck(e.Node, false, true);
                }
            }
            finally
            {
                _inited--;
            }
        }

        /// <summary>
        /// Wires the handlers, fills the left tree from allItems, then copies seledItems to the
        /// right and checks their left counterparts. Each Id in seledItems and in their children
        /// must be in allItems, because leftTreeNodeDic is indexed directly and throws otherwise.
        /// </summary>
        public void Init(IEnumerable<SelecItemWrapper> allItems, IEnumerable<SelecItemWrapper> seledItems)
        {
            InitCtrl();
            // Raised because the handlers are already wired, and the Checked assignments below
            // would otherwise be mirrored again by tvLeft_AfterCheck.
            _inited++;
            this.tvRight.BeginUpdate();
            this.tvLeft.BeginUpdate();
            try
            {
                Dictionary<string, TreeNode> leftTreeNodeDic = new Dictionary<string, TreeNode>();
                //1、构建左边数据
                foreach (var item in allItems)
                {
                    // An Id that is already placed, from an earlier item or a nested child, is
                    // skipped along with its children, so its first occurrence decides where it
                    // appears.
                    RecursiveBuildTree(this.tvLeft.Nodes, item, ref leftTreeNodeDic);
                }
                //2、构建右边数据
                TreeNode treeNode; //左边TreeNode
                Dictionary<string, TreeNode> rightTreeNodeDic = new Dictionary<string, TreeNode>(); //右边TreeNode
                foreach (var item in seledItems)
                {
                    treeNode = leftTreeNodeDic[item.Id];

                    // For a root entry its children are copied at every level. A
                    // non-root entry gets its missing ancestors from SetParentCheck. Adding an Id
                    // that is already on the right, even as an auto-added parent, throws on
                    // Dictionary.Add.
                    if (treeNode.Parent == null)
                    {
                        TreeNode newNode = ToSelNode(treeNode);
                        treeNode.Checked = true;
                        this.tvRight.Nodes.Add(newNode);
                        rightTreeNodeDic.Add(newNode.Name, newNode);

                        //创建右侧节点
                        AddSelChildren(item, newNode, leftTreeNodeDic, rightTreeNodeDic);
                    }
                    else
                    {
                        //设置父节点选中，如果父节点的父节点没有选中，选中父节点的父节点
                        SetParentCheck(treeNode.Parent, ref rightTreeNodeDic);

                        // For a non-root entry only the item itself is copied. Its own children in
                        // seledItems are not walked.
                        TreeNode parent = rightTreeNodeDic[treeNode.Parent.Name];
                        TreeNode newNode = ToSelNode(treeNode);
                        treeNode.Checked = true;
                        parent.Nodes.Add(newNode);
                        rightTreeNodeDic.Add(newNode.Name, newNode);
                    }
                }
            }
            finally
            {
                this.tvRight.EndUpdate();
                this.tvLeft.EndUpdate();
                _inited--;
            }
        }

        /// <summary>
        /// Follows the children listed in the selected item, not those in the left tree, so only
        /// the chosen subset under a root is copied. Each child is found in leftTreeNodeDic by Id
        /// and checked there. Dictionary.Add throws if the Id is already on the right.
        /// </summary>
        private void AddSelChildren(SelecItemWrapper item, TreeNode selNode, Dictionary<string, TreeNode> leftTreeNodeDic, Dictionary<string, TreeNode> rightTreeNodeDic)
        {
            foreach (var childItem in item)
            {
                TreeNode childNode = leftTreeNodeDic[childItem.Id];
                TreeNode tmpNode = ToSelNode(childNode);
                childNode.Checked = true;
                selNode.Nodes.Add(tmpNode);
                rightTreeNodeDic.Add(tmpNode.Name, tmpNode);
                AddSelChildren(childItem, tmpNode, leftTreeNodeDic, rightTreeNodeDic);
            }
        }

        private void RecursiveBuildTree(TreeNodeCollection nodes, SelecItemWrapper item, ref Dictionary<string, TreeNode> leftTreeNodeDic)
        {
            //已经添加
            if (leftTreeNodeDic.ContainsKey(item.Id)) return;
            //左边树 添加结点
            TreeNode node = ToTreeNode(item);
            // The node is registered before its children are visited, so a child that repeats an
            // ancestor's Id is skipped and the recursion cannot loop.
            nodes.Add(node);
            leftTreeNodeDic.Add(node.Name, node);
            foreach (var childItem in item)
            {
                RecursiveBuildTree(node.Nodes, childItem, ref leftTreeNodeDic);
            }
        }

        private TreeNode ToTreeNode(SelecItemWrapper item)
        {
            // Name takes the Id, which every lookup in this control uses. Tag keeps the caller's
            // wrapper object itself.
            TreeNode node = new TreeNode();
            node.Name = item.Id;
            node.Text = item.Text;
            node.Tag = item;
            return node;
        }

        /// <summary>
        /// 选择的项目
        /// </summary>
        public List<SelecItemWrapper> SelectedItems
        {
            // Builds a new list on each read. Each right root becomes a new wrapper, and
            // SelectedItemsSub fills its children from the right subtree, so the result follows
            // the chosen hierarchy rather than the full one given to Init.
            get
            {
                List<SelecItemWrapper> wrappers = new List<SelecItemWrapper>();
                SelecItemWrapper wrapper;

                foreach (TreeNode node in this.tvRight.Nodes)
                {
                    wrapper = node.Tag as SelecItemWrapper;
                    // The new wrapper copies Text, Id and Tag and starts with no children.
                    wrapper = new SelecItemWrapper { Text = wrapper.Text, Id = wrapper.Id, Tag = wrapper.Tag };
                    wrappers.Add(wrapper);
                    SelectedItemsSub(wrapper, node.Nodes);
                }
                return wrappers;
            }
        }

        /// <summary>
        /// Fills the copied wrapper with copies of the children chosen in the right tree. The Tag
        /// wrappers are shared with the left tree and the caller's items, so they are copied and
        /// keep all their children.
        /// </summary>
        private void SelectedItemsSub(SelecItemWrapper item, TreeNodeCollection treeNodeCollection)
        {
            item.Clear();
            SelecItemWrapper childItem;
            foreach (TreeNode node in treeNodeCollection)
            {
                childItem = node.Tag as SelecItemWrapper;
                childItem = new SelecItemWrapper { Text = childItem.Text, Id = childItem.Id, Tag = childItem.Tag };
                item.Add(childItem);
                SelectedItemsSub(childItem, node.Nodes);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tvLeft = new CaltaFen.Library.UIClient.TreeControlEx.MultiSelectTreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnSelAll = new System.Windows.Forms.Button();
            this.btnSel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tvRight = new CaltaFen.Library.UIClient.TreeControlEx.MultiSelectTreeView();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tvLeft, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tvRight, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(839, 548);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tvLeft
            // 
            this.tvLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLeft.IsMulSelect = false;
            this.tvLeft.Location = new System.Drawing.Point(7, 23);
            this.tvLeft.Name = "tvLeft";
            this.tableLayoutPanel1.SetRowSpan(this.tvLeft, 3);
            this.tvLeft.Size = new System.Drawing.Size(369, 518);
            this.tvLeft.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRemoveAll);
            this.panel1.Controls.Add(this.btnRemove);
            this.panel1.Controls.Add(this.btnSelAll);
            this.panel1.Controls.Add(this.btnSel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(382, 205);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(74, 154);
            this.panel1.TabIndex = 2;
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(-1, 123);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveAll.TabIndex = 0;
            this.btnRemoveAll.Text = "全删";
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(-1, 93);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 0;
            this.btnRemove.Text = "删除";
            this.btnRemove.UseVisualStyleBackColor = true;
            // 
            // btnSelAll
            // 
            this.btnSelAll.Location = new System.Drawing.Point(-1, 41);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelAll.TabIndex = 0;
            this.btnSelAll.Text = "全选";
            this.btnSelAll.UseVisualStyleBackColor = true;
            // 
            // btnSel
            // 
            this.btnSel.Location = new System.Drawing.Point(-1, 11);
            this.btnSel.Name = "btnSel";
            this.btnSel.Size = new System.Drawing.Size(75, 23);
            this.btnSel.TabIndex = 0;
            this.btnSel.Text = "选择";
            this.btnSel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "可选项：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(462, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "已选项：";
            // 
            // tvRight
            // 
            this.tvRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvRight.Location = new System.Drawing.Point(462, 23);
            this.tvRight.IsMulSelect = false;
            this.tvRight.Name = "tvRight";
            this.tableLayoutPanel1.SetRowSpan(this.tvRight, 3);
            this.tvRight.Size = new System.Drawing.Size(370, 518);
            this.tvRight.TabIndex = 1;
            // 
            // LeftRightTreeSelectCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LeftRightTreeSelectCtrl";
            this.Size = new System.Drawing.Size(839, 548);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Left tree: every item from Init, with checkboxes. Checked marks the items that have a
        /// copy in tvRight.
        /// </summary>
        private CaltaFen.Library.UIClient.TreeControlEx.MultiSelectTreeView tvLeft;
        private Panel panel1;
        private Button btnRemoveAll;
        private Button btnRemove;
        private Button btnSelAll;
        private Button btnSel;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Right tree: copies of the checked items, matched to left nodes by Name.
        /// </summary>
        private CaltaFen.Library.UIClient.TreeControlEx.MultiSelectTreeView tvRight;
    }

    /// <summary>
    /// A tree item whose list entries are its children. Its Id should be unique across the whole
    /// tree, because it becomes TreeNode.Name and the key of every lookup dictionary here.
    /// </summary>
    public class SelecItemWrapper : List<SelecItemWrapper>
    {
        public string Text;
        public string Id;
        public object Tag;
    }
}
