/*
 * Declares the callback signatures a tree control and its filter list use to reach their host.
 * Paged loaders take a page size and an index and return ready-made TreeNode lists. The filter
 * callback receives pageCount by ref, so the handler can read the caller's value and write back a
 * new one. The remaining delegates forward the standard WinForms tree select, double-click and
 * right-click events.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CaltaFen.Library.UIClient.TreeControlEx
{
    /// <summary>
    /// 事件类型-----列表选择改变事件
    /// </summary>
    public delegate void DelegateOnFilterListClick(ListBox.SelectedObjectCollection items);

    /// <summary>
    /// 事件类型-----列表转树机构
    /// </summary>
    public delegate void DelegateOnFilterListDoubleClick(TreeNodeDataItem item);

    /// <summary>
    /// 事件类型-----商品过滤树选择事件
    /// </summary>
    public delegate List<TreeNodeDataItem> DelegateOnFilterTreeNodes(string filterString, int index, ref int pageCount);

    //分页加载根节点使用
    public delegate List<TreeNode> DelegateOnGetAllRoots(int generateSize, int index);

    //分页加载子节点使用
    public delegate List<TreeNode> DelegateOnGetChildNodes(string nodeName, int generateSize, int index);
    /// <summary>
    /// Because expandNodesPath is out, every handler must assign it before returning, even when it
    /// finds nothing to expand.
    /// </summary>
    public delegate void DelegateOnGetExpandNodes(string expandKey, out List<string> expandNodesPath);

    /// <summary>
    /// Unlike the paged loaders, this takes a parent name and a node name with a size but no page
    /// index.
    /// </summary>
    public delegate List<TreeNode> DelegateOnGetFilterNodePath(string parentNodeName, string nodeName, int generateSize);


    /// <summary>
    /// 事件类型-----树事件
    /// </summary>
    public delegate void DelegateOnTreeViewAfterSelect(object sender, TreeViewEventArgs e);

    /// <summary>
    /// 事件类型-----商品组树选择事件
    /// </summary>
    public delegate void DelegateOnTreeViewBeforeSelect(object sender, TreeViewCancelEventArgs e);

    /// <summary>
    /// 事件类型-----商品组树双击事件
    /// </summary>
    public delegate void DelegateOnTreeViewNodeMouseDoubleClick(TreeNode e);

    /// <summary>
    /// 事件类型-----商品组树右键单击事件
    /// </summary>
    public delegate void DelegateOnTreeViewNodeRightMouseClick(object sender, TreeNodeMouseClickEventArgs e);
}
