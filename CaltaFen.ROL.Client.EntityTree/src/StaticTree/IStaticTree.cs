/*
 * Declares a common contract for tree-shaped data links: getting a JS string or hash list per
 * entity view, clearing data, building a tree into a grid cell or tree view, and flattening it to
 * string arrays.
 */
using CaltaFen.ROL.Definitions;
using CaltaFen.JavaLib;

namespace CaltaFen.ROL.Client.EntityTree.StaticTree
{
    /// <summary>
    /// 树状数据链接的通用接口
    /// </summary>
    public interface IStaticTree
    {
        string GetJSStr(int entityView);

        void ClearAll();

        HashList<string, string> GetHashList(int entityView);

        JQGridViewControl.TreeEditor GenerateTreeInJQGridById(int colnumber, int rownumber, int entityid, DataLinkEnumStyle style);

        void GenerateTreeInTreeViewByJSStr(string JSStr, DataLinkEnumStyle style);

        string[][] GenerateDicByEntityId(int entityid);

        string[][] GenerateDicByJSStr(string JSStr);
    }
}
