using System.Collections.Generic;
using CaltaFen.ROL.XBRL.Common.CellModel;
using CaltaFen.ROL.XBRL.Core.DimensionViewer;
using CaltaFen.ROL.XBRL.Service;

namespace CaltaFen.ROL.XBRL.Common.GridHelper
{
    /// <summary>
    /// One table of a report role as a 2D grid: the tree under a root item gives the rows, the
    /// dimensions (axes) under its hypercube the columns, and CellFinder maps each body cell
    /// ("row-col") to the row and column items it stands for.
    /// </summary>
    public class TableParas
    {
        private class DimComparison : IComparer<IDimBase>
        {
            public int Compare(IDimBase x, IDimBase y)
            {
                return string.Compare(x.Key, y.Key);
            }
        }

        public LinkRefItem Role { get; private set; }

        public TreeItem CurTreeItem { get; private set; }

        public string Key { get; private set; }

        public DimGridInfo GridInfo { get; private set; }

        public List<IDimBase> RowDimList { get; private set; }

        public List<IDimBase> ColDimList { get; private set; }

        public Dictionary<string, CellParaInfo> CellFinder { get; private set; }

        public TableParas(LinkRefItem role, TreeItem curItem)
            : this(role, curItem, null, false)
        {
        }

        /// <summary>
        /// Items whose element ID is in primaryItemFinder are left out of the rows. With isPres,
        /// dimension-default members are left out of the columns.
        /// </summary>
        public TableParas(LinkRefItem role, TreeItem curItem, Dictionary<string, TreeItem> primaryItemFinder, bool isPres)
        {
            Role = role;
            CurTreeItem = curItem;
            InstanceHelper hp = new InstanceHelper();
            hp.Init(curItem, primaryItemFinder, isPres);

            RowDimList = hp.RowDimList;
            ColDimList = hp.ColDimList;
            GridInfo = hp.GridInfo;

            CellFinder = new Dictionary<string, CellParaInfo>();
            if (hp.PosFinder != null)
                hp.PosFinder.CalcAllPos(CellFinder);
            Key = GetKey(role, curItem);
        }

        /// <summary>
        /// Role and root element key joined by "-", upper-cased.
        /// </summary>
        public static string GetKey(LinkRefItem role, TreeItem curItem)
        {
            return (role.Role + "-" + curItem.Element.Key).ToUpper();
        }

        /// <summary>
        /// Sorts the list in place by key and returns it.
        /// </summary>
        public static List<IDimBase> SortDimList(List<IDimBase> dimBaseList)
        {
            dimBaseList.Sort(new DimComparison());
            return dimBaseList;
        }
    }
}
