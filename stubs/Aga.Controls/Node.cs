// Stand-in for Aga.Controls.Tree.Node, the tree model node of the TreeViewAdv control. 028's ArcNode
// derives from it and calls none of its members; the TreeViewAdv control that shows such nodes
// (used only by 028's LinkLibTreeBase, which is left out) is not rebuilt.
namespace Aga.Controls.Tree
{
    public class Node
    {
    }
}
