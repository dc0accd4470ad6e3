/*
 * Extends TreeView, which has only one SelectedNode, with a private list of selected nodes that
 * are marked by setting their colors. OnBeforeSelect handles a Ctrl+click on an already selected
 * node by cancelling the change and unmarking the node. OnAfterSelect uses the modifier keys to
 * decide whether to add one node, select a range from the anchor, or start over. Keyboard moves
 * pass through the same handlers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.Library.UIClient.TreeControlEx
{
    /// <summary>
    /// 可多选的树：IsMulSelect 为 true 时，Ctrl+单击增减选中节点，Shift+单击选中上次单击的节点到本节点之间的可见节点，
    /// 选中的节点用高亮色显示。IsMulSelect 为 false 时与 TreeView 相同，SelectedNodes 只有 SelectedNode。
    /// </summary>
    public class MultiSelectTreeView : TreeView
    {
        private readonly List<TreeNode> _selectedNodes = new List<TreeNode>();

        /// <summary>
        /// Shift 选择的起点：上次不带 Shift 选中的节点
        /// </summary>
        private TreeNode _anchorNode;

        private bool _isMulSelect;

        /// <summary>
        /// 是否允许多选
        /// </summary>
        [DefaultValue(false)]
        public bool IsMulSelect
        {
            get { return _isMulSelect; }
            set
            {
                _isMulSelect = value;
                // Clearing on every change removes leftover highlight colors when multi-select is
                // turned off.
                ClearSelection();
            }
        }

        /// <summary>
        /// 选中的节点，按选中的先后排列；已从树上移除的节点不在其中
        /// </summary>
        public List<TreeNode> SelectedNodes
        {
            get
            {
                if (!_isMulSelect)
                {
                    return SelectedNode == null ? new List<TreeNode>() : new List<TreeNode> { SelectedNode };
                }
                // Nodes removed from the tree no longer report this TreeView, so they are pruned
                // here; a copy is returned so callers cannot alter the internal list.
                _selectedNodes.RemoveAll(n => n.TreeView != this);
                return new List<TreeNode>(_selectedNodes);
            }
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            // Ctrl+click on a selected node takes it out of the selection instead of selecting it.
            if (_isMulSelect && !e.Cancel && e.Node != null
                && (ModifierKeys & Keys.Control) == Keys.Control && _selectedNodes.Contains(e.Node))
            {
                // Cancelling stops TreeView from selecting the node, so OnAfterSelect does not run
                // and the node is not added back.
                e.Cancel = true;
                Unmark(e.Node);
                _selectedNodes.Remove(e.Node);
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (_isMulSelect && e.Node != null)
            {
                Keys modifiers = ModifierKeys;
                // Control is tested first, so a Ctrl+Shift+click adds one node instead of a range.
                if ((modifiers & Keys.Control) == Keys.Control)
                {
                    Select(e.Node);
                }
                else if ((modifiers & Keys.Shift) == Keys.Shift && _anchorNode != null && _anchorNode.TreeView == this)
                {
                    // The anchor stays where it was, so each Shift+click spans from the same node.
                    ClearSelection();
                    foreach (TreeNode node in VisibleRange(_anchorNode, e.Node))
                    {
                        Select(node);
                    }
                }
                else
                {
                    ClearSelection();
                    Select(e.Node);
                    // A Shift+click with no anchor, or with an anchor removed from the tree, also
                    // lands here and sets a new anchor.
                    _anchorNode = e.Node;
                }
            }
            // Called last, so AfterSelect handlers already see the updated SelectedNodes.
            base.OnAfterSelect(e);
        }

        /// <summary>
        /// The visible nodes from one node to the other, in either direction.
        /// </summary>
        private static List<TreeNode> VisibleRange(TreeNode from, TreeNode to)
        {
            List<TreeNode> range = new List<TreeNode>();
            // For example, with the anchor as the 3rd visible node and a click on the 6th, the
            // forward walk gives the 3rd through the 6th. With a click on the 1st, the forward
            // walk runs off the end, the range is cleared, and the backward walk gives the 3rd,
            // 2nd and 1st.
            for (TreeNode node = from; node != null; node = node.NextVisibleNode)
            {
                range.Add(node);
                if (node == to)
                {
                    return range;
                }
            }
            range.Clear();
            for (TreeNode node = from; node != null; node = node.PrevVisibleNode)
            {
                range.Add(node);
                if (node == to)
                {
                    return range;
                }
            }
            // Not reachable through visible nodes: only the clicked node.
            return new List<TreeNode> { to };
        }

        private void Select(TreeNode node)
        {
            // The Contains check keeps a node from being listed twice when it is selected again;
            // its colors are set either way.
            if (!_selectedNodes.Contains(node))
            {
                _selectedNodes.Add(node);
            }
            node.BackColor = SystemColors.Highlight;
            node.ForeColor = SystemColors.HighlightText;
        }

        private static void Unmark(TreeNode node)
        {
            node.BackColor = Color.Empty;
            node.ForeColor = Color.Empty;
        }

        private void ClearSelection()
        {
            foreach (TreeNode node in _selectedNodes)
            {
                Unmark(node);
            }
            _selectedNodes.Clear();
        }
    }
}
