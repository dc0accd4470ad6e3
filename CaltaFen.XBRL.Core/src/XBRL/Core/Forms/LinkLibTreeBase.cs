/*
 * A Windows Forms user control that wraps a single multi-select, column-based TreeViewAdv. It
 * exposes the tree's model, columns, node controls, context menu and selection, and re-raises the
 * tree's mouse click, node click, node double-click and selection-change events as its own events,
 * passing along the nodes selected at that moment. The selection helpers look nodes up by tag,
 * select them and expand their ancestors so the selection can be seen. The drag-over handler only
 * sets the drag effect: it accepts dragged tree node arrays over a node, and lists of taxonomy
 * elements anywhere.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

using CaltaFen.Library.UIClient.TreeControlEx;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Core.Forms
{
    /// <summary>
    /// 链接库树控件
    /// </summary>
    public class LinkLibTreeBase : UserControl
    {
        /// <summary>
        /// Backing field for Model, kept alongside treeView.Model; the getter returns this field,
        /// not the tree's own value.
        /// </summary>
        private Aga.Controls.Tree.TreeModel _model;
        public Aga.Controls.Tree.TreeModel Model
        {
            get
            {
                return _model;
            }
            set
            {
                // Sets the field first, then the tree, so both stay the same; assigning through
                // Tree.Model instead would leave this getter returning the old model.
                _model = value;
                this.treeView.Model = _model;
            }
        }

        /// <summary>
        /// Tree 的构件Column
        /// </summary>
        public Collection<TreeColumn> TreeColums
        {
            get
            {
                // Returns the tree's live collection, so callers who add or remove items here
                // change the tree's columns directly.
                return this.treeView.Columns;
            }
        }

        /// <summary>
        /// 节点右键菜单
        /// </summary>
        public ContextMenuStrip NodeContext
        {
            get
            {
                return this.treeView.ContextMenuStrip;
            }
            set
            {
                this.treeView.ContextMenuStrip = value;
            }
        }

        /// <summary>
        /// 当前选择的多个 Node
        /// </summary>
        public ReadOnlyCollection<TreeNodeAdv> SelectedNodes
        {
            get
            {
                return this.treeView.SelectedNodes;
            }
        }

        /// <summary>
        /// 当前选择的 Node
        /// </summary>
        public TreeNodeAdv SelectedNode
        {
            get
            {
                return this.treeView.SelectedNode;
            }
        }

        /// <summary>
        /// get the treeView
        /// </summary>
        public TreeViewAdv Tree
        {
            get
            {
                return this.treeView;
            }
        }

        public LinkLibTreeBase()
        {
            // Must run before the subscriptions below, because treeView is created inside
            // InitializeComponent and is null until then.
            this.InitializeComponent();
            // Binds the private DragOver method below, which only decides the drag effect shown to
            // the user.
            this.treeView.DragOver += new DragEventHandler(this.DragOver);

            this.treeView.MouseClick += TreeViewMouseClick;
            this.treeView.NodeMouseClick += TreeViewNodeMouseClick;
            this.treeView.NodeMouseDoubleClick += TreeViewNodeMouseDoubleClick;
            this.treeView.SelectionChanged += TreeViewSelectionChanged;
        }

        private void TreeViewMouseClick(object sender, MouseEventArgs e)
        {
            // Raised for every mouse click on the tree, including clicks on empty space that hit
            // no node.
            this.OnMouseOwmerClicked(e);
        }

        /// <summary>
        /// SetColumns
        /// </summary>
        /// <param name="columns"></param>
        public void SetColumns(List<TreeColumn> columns)
        {
            // The columns are cleared before the list is read, so a null list throws in the loop
            // after the old columns are already gone.
            this.treeView.Columns.Clear();
            foreach (var col in columns)
            {
                this.treeView.Columns.Add(col);
            }
        }

        /// <summary>
        /// Set Tree Node Controls
        /// </summary>
        /// <param name="nodeControls"></param>
        public void SetNodeControls(List<NodeControl> nodeControls)
        {
            // Same replace-all pattern as SetColumns: the controls are added in list order, and a
            // null list throws after the existing controls are cleared.
            this.treeView.NodeControls.Clear();
            foreach (NodeControl col in nodeControls)
            {
                this.treeView.NodeControls.Add(col);
            }
        }

        /// <summary>
        /// Expand all node
        /// </summary>
        /// <param name="isRecursive"></param>
        public void ExpandAll(bool isRecursive)
        {
            // Forwards to the tree; isRecursive is passed unchanged.
            this.treeView.ExpandAll(isRecursive);
        }

        /// <summary>
        /// Emit the Mouse clicked event
        /// </summary>
        public event System.EventHandler<MouseEventArgs> MouseOwmerClicked;
        /// <summary>
        /// fire the MouseOwmerClicked
        /// </summary>
        /// <param name="e"></param>
        public void OnMouseOwmerClicked(MouseEventArgs e)
        {
            // The event fires whenever the collection is non-null and has subscribers, even if no
            // node is selected.
            if (this.treeView.SelectedNodes != null)
            {
                if (this.MouseOwmerClicked != null)
                {
                    this.MouseOwmerClicked(this, e);
                }
            }
        }


        /// <summary>
        /// Emit the Node clicked event
        /// </summary>
        public event System.EventHandler<TreeNodeEventArgs> NodeClicked;
        /// <summary>
        /// TreeView Node Mouse Click event
        /// </summary>
        /// <param name="e"></param>
        internal void OnNodeClicked(TreeNodeAdvMouseEventArgs e)
        {
            if (this.treeView.SelectedNodes != null)
            {
                // The args carry both the mouse data and the selection as it stands after the
                // click.
                TreeNodeEventArgs arg = new TreeNodeEventArgs();
                arg.TreeNodeMouseEventArgs = e;
                arg.SelectedNodes = this.treeView.SelectedNodes;
                if (this.NodeClicked != null)
                {
                    this.NodeClicked(this, arg);
                }
            }
        }

        /// <summary>
        /// Emit the Node double clicked event
        /// </summary>
        public event System.EventHandler<TreeNodeEventArgs> NodeDoubleClicked;
        /// <summary>
        /// TreeView Node Mouse Double Click event
        /// </summary>
        /// <param name="e"></param>
        internal void OnNodeDoubleClicked(TreeNodeAdvMouseEventArgs e)
        {
            // Unlike the other raisers, this checks SelectedNode, so a double-click while nothing
            // is selected raises no event.
            if (this.treeView.SelectedNode != null)
            {
                TreeNodeEventArgs arg = new TreeNodeEventArgs();
                arg.TreeNodeMouseEventArgs = e;
                arg.SelectedNodes = this.treeView.SelectedNodes;
                if (this.NodeDoubleClicked != null)
                {
                    this.NodeDoubleClicked(this, arg);
                }
            }
        }

        /// <summary>
        /// Emit the Node Selected event
        /// </summary>
        public event System.EventHandler<TreeNodeEventArgs> NodeAfterSelected;
        // AfterSelect
        internal void OnNodeAfterSelected()
        {
            if (this.treeView.SelectedNodes != null)
            {
                // Selection changes come with no mouse data, so TreeNodeMouseEventArgs is left
                // unset in these args.
                TreeNodeEventArgs arg = new TreeNodeEventArgs();
                arg.SelectedNodes = this.treeView.SelectedNodes;
                if (this.NodeAfterSelected != null)
                {
                    this.NodeAfterSelected(this, arg);
                }
            }
        }

        /// <summary>
        /// Collapses the selected nodes recursively
        /// </summary>
        public void CollapseTree()
        {
            // Acts only on selected nodes, each with its whole subtree; an empty selection does
            // nothing.
            foreach (var item in this.treeView.SelectedNodes)
            {
                item.CollapseAll();
            }
        }

        /// <summary>
        /// Expands the selected nodes recursively
        /// </summary>
        public void ExpandTree()
        {
            // Mirror of CollapseTree: each selected node and all of its descendants are expanded.
            foreach (var item in this.treeView.SelectedNodes)
            {
                item.ExpandAll();
            }
        }

        /// <summary>
        /// 通过节点产生选择的节点
        /// </summary>
        public void SetNodesSelectedByNode(Node selected)
        {
            // If no node carries this tag, the lookup gives null and the selection is cleared.
            this.treeView.SelectedNode = this.treeView.FindNodeByTag(selected);

            var currentNode = this.treeView.SelectedNode;

            // Walks upward and expands every node whose Parent is non-null, including the selected
            // node itself. Example: selecting C in root > A > B > C expands C, then B, then A, and
            // stops at the root.
            while (null != currentNode && null != currentNode.Parent)
            {
                currentNode.Expand();
                currentNode = currentNode.Parent;
            }
        }

        /// <summary>
        /// 通过多个节点产生选择的节点
        /// </summary>
        public void SetNodesSelectedByNodes(List<Node> nodes)
        {
            // Clears any earlier selection first, so only the nodes found below end up selected.
            this.treeView.SelectedNode = null;
            TreeNodeAdv fistNode = null;
            foreach (var node in nodes)
            {
                TreeNodeAdv seletedNode = this.treeView.FindNodeByTag(node);

                // Records the first node that was actually found; a failed lookup leaves this
                // null, so the next match takes its place.
                if (null == fistNode)
                    fistNode = seletedNode;

                if (null != seletedNode)
                    seletedNode.IsSelected = true;

                // Same ancestor expansion as in SetNodesSelectedByNode, applied to each found
                // node.
                while (null != seletedNode && null != seletedNode.Parent)
                {
                    seletedNode.Expand();
                    seletedNode = seletedNode.Parent;
                }
            }
            // Scrolls only when at least one node was found; with an empty list or no matches the
            // view does not move, but focus is still taken.
            if (null != fistNode)
                treeView.ScrollTo(fistNode);
            // Moves keyboard focus to this control so the new selection is the active one.
            this.Focus();
        }

        /// <summary>
        /// 通过条件(节点ID)产生选择的节点
        /// </summary>
        public void SetNodesSelectedById(object id)
        {
            // An id that matches no node clears the selection. Only the direct parent is
            // expanded, unlike SetNodesSelectedByNode, which opens every ancestor.
            this.treeView.SelectedNode = this.treeView.FindNodeByTag(id);
            if (null != this.treeView.SelectedNode && null != this.treeView.SelectedNode.Parent)
                this.treeView.SelectedNode.Parent.Expand();
        }

        #region Component Designer

        /// <summary>
        /// Drag's the over.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DragEventArgs"/> instance containing the event data.</param>
        private void DragOver(object sender, DragEventArgs e)
        {
            // A TreeNodeAdv array is the data format used for nodes dragged out of a TreeViewAdv.
            if (e.Data.GetDataPresent(typeof(TreeNodeAdv[])))
            {
                TreeNodeAdv moveNode = null;
                // A drop position with no node, such as empty space, falls through to the element
                // check below.
                if (this.treeView.DropPosition.Node != null)
                {
                    var dragNodes =
                   e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[];


                    // The hovered node is the target when the drop is Inside it; for Before or
                    // After, its parent becomes the target.
                    moveNode = this.treeView.DropPosition.Node;
                    if (this.treeView.DropPosition.Position != NodePosition.Inside)
                        moveNode = moveNode.Parent;

                    // Accepts any effect the source allows, without comparing the dragged nodes
                    // against the target.
                    e.Effect = e.AllowedEffect;
                    return;
                }
            }

            // Element lists are accepted wherever the pointer is, whether or not it is over a
            // node.
            if (e.Data.GetDataPresent(typeof(List<CaltaFen.XBRL.TaxonomyService.Element>)))
            {
                e.Effect = e.AllowedEffect;
            }
        }

        private void TreeViewNodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            // Each of these handlers only forwards to the matching On method, which builds the
            // args and raises the public event.
            this.OnNodeDoubleClicked(e);
        }

        private void TreeViewNodeMouseClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            this.OnNodeClicked(e);
        }

        private void TreeViewSelectionChanged(object sender, EventArgs e)
        {
            this.OnNodeAfterSelected();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only during an explicit Dispose, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeView = new Aga.Controls.Tree.TreeViewAdv();
            this.SuspendLayout();
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.AsyncExpanding = true;
            this.treeView.BackColor = System.Drawing.SystemColors.Window;
            this.treeView.DefaultToolTipProvider = null;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.DragDropMarkColor = System.Drawing.Color.Transparent;
            this.treeView.DragDropMarkWidth = 0F;
            this.treeView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView.GridLineStyle = ((Aga.Controls.Tree.GridLineStyle)((Aga.Controls.Tree.GridLineStyle.Horizontal | Aga.Controls.Tree.GridLineStyle.Vertical)));
            this.treeView.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Model = null;
            this.treeView.Name = "treeView";
            this.treeView.SelectedNode = null;
            this.treeView.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            this.treeView.ShowNodeToolTips = true;
            this.treeView.Size = new System.Drawing.Size(543, 228);
            this.treeView.TabIndex = 0;
            this.treeView.UseColumns = true;
            // 
            // LinkLibTreeBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView);
            this.Name = "LinkLibTreeBase";
            this.Size = new System.Drawing.Size(543, 228);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The only child control; it is created, docked to fill the control and configured in
        /// InitializeComponent.
        /// </summary>
        private Aga.Controls.Tree.TreeViewAdv treeView;

        #endregion
    }
}
