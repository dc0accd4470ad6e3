/*
 * Shows a tree of wrapped elements with check boxes, indexes them by element key, and starts drags
 * from its nodes. Init rebuilds both the tree and the key index from the given items, walking each
 * item's children recursively. FindElm and ContainsElm read only that index, so they see the tree
 * as of the last Init. SelectedSortedNodes gathers checked nodes depth-first and falls back to the
 * selected node. A drag also selects the dragged node, so that node becomes the fallback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// The element tree. Elements are checked (or, with none checked, the selected one) and
    /// dragged onto the grid.
    /// </summary>
    [ToolboxItem(false)]
    public class XBRLElmListCtrl : UserControl
    {
        private TreeView tvElm;
        private Dictionary<string, TreeViewItemWrapper> _elmDic;

        public XBRLElmListCtrl()
        {
            _elmDic = new Dictionary<string, TreeViewItemWrapper>();
            tvElm = new TreeView();
            tvElm.Dock = DockStyle.Fill;
            tvElm.CheckBoxes = true;
            tvElm.HideSelection = false;
            tvElm.ItemDrag += new ItemDragEventHandler(tvElm_ItemDrag);
            Controls.Add(tvElm);
        }

        public void Init(IEnumerable<TreeViewItemWrapper> items)
        {
            _elmDic.Clear();
            // BeginUpdate holds off repainting while nodes are added; the finally makes sure
            // EndUpdate runs even if adding throws, so the tree is not left frozen.
            tvElm.BeginUpdate();
            try
            {
                tvElm.Nodes.Clear();
                foreach (TreeViewItemWrapper item in items)
                {
                    AddNode(tvElm.Nodes, item);
                }
            }
            finally
            {
                tvElm.EndUpdate();
            }
        }

        private void AddNode(TreeNodeCollection nodes, TreeViewItemWrapper item)
        {
            TreeNode node = nodes.Add(item.Text);
            // The wrapper is kept on the node's Tag; SelectedSortedNodes and the drag read it back
            // from there.
            node.Tag = item;
            // An element shown in several roles is found under its first node.
            if (item.Elm != null && !_elmDic.ContainsKey(item.Elm.Key))
            {
                _elmDic.Add(item.Elm.Key, item);
            }
            // Items whose Elm is null still get a node and their children, but no index entry.
            foreach (TreeViewItemWrapper child in item)
            {
                AddNode(node.Nodes, child);
            }
        }

        public TreeViewItemWrapper FindElm(string elmKey)
        {
            TreeViewItemWrapper item;
            // A null or empty key, or one not met during the last Init, gives null.
            if (string.IsNullOrEmpty(elmKey) || !_elmDic.TryGetValue(elmKey, out item))
            {
                return null;
            }
            return item;
        }

        public bool ContainsElm(string elmKey)
        {
            return !string.IsNullOrEmpty(elmKey) && _elmDic.ContainsKey(elmKey);
        }

        /// <summary>
        /// The checked nodes in the order the tree shows them; the selected node when none is
        /// checked.
        /// </summary>
        public List<TreeViewItemWrapper> SelectedSortedNodes
        {
            get
            {
                List<TreeViewItemWrapper> result = new List<TreeViewItemWrapper>();
                CollectChecked(tvElm.Nodes, result);
                if (result.Count == 0 && tvElm.SelectedNode != null)
                {
                    result.Add((TreeViewItemWrapper)tvElm.SelectedNode.Tag);
                }
                return result;
            }
        }

        private static void CollectChecked(TreeNodeCollection nodes, List<TreeViewItemWrapper> result)
        {
            // Depth-first with each parent before its children, so the result follows the tree's
            // top-to-bottom order; a checked child is collected even when its parent is unchecked.
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                {
                    result.Add((TreeViewItemWrapper)node.Tag);
                }
                CollectChecked(node.Nodes, result);
            }
        }

        void tvElm_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = e.Item as TreeNode;
            if (node == null)
            {
                return;
            }
            // Selecting the dragged node makes it the result of SelectedSortedNodes when nothing
            // is checked; the drag data itself is only this node's wrapper.
            tvElm.SelectedNode = node;
            DoDragDrop(node.Tag, DragDropEffects.Move);
        }
    }
}
