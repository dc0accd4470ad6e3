/*
 * Builds the parameter set that describes one two-dimensional table, given its role and root
 * locator. An InstanceHelper is created from either an instance or a DTS and initialised with the
 * root node and the primary-item lookup. Its row and column dimension lists, grid info and cell
 * positions are then copied onto this object. A case-insensitive key is derived from the role and
 * the node.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.Core.DimensionViewer;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Core.CellModel
{
    /// <summary>
    /// 用于描述一张2d表格，当作一张2d表格数据的参数
    /// </summary>
    public class TableParas
    {
        /// <summary>
        /// Orders dimensions by their Key using culture-sensitive string.Compare; equal keys
        /// compare as 0.
        /// </summary>
        private class DimComparison<T> : IComparer<IDimBase>
        {
            public int Compare(IDimBase x, IDimBase y)
            {
                return string.Compare(x.Key, y.Key);
            }
        }

        /// <summary>
        /// 表格的关联role
        /// </summary>
        public IRoleLink Role { get; private set; }
        /// <summary>
        /// 表格的根节点，可能是linknode，tableNode等
        /// </summary>
        public Loc CurLocNode { get; private set; }

        public string Key { get; private set; }

        public DimGridInfo GridInfo { get; private set; }

        /// <summary>
        /// 表格的行对应的元素 包括主item和维度类型
        /// </summary>
        public List<IDimBase> RowDimList { get; private set; }
        /// <summary>
        /// 表格的列对应的元素 包括主item和维度类型
        /// </summary>
        public List<IDimBase> ColDimList { get; private set; }

        public Dictionary<string, CellParaInfo> CellFinder { get; private set; }

        /// <summary>
        /// Builds from an instance's data; the DTS overload below follows the same steps. Init must
        /// run before the helper's lists, grid info and PosFinder are read.
        /// </summary>
        public TableParas(IRoleLink role, Loc curLoc, IDictionary<string, InsViewLocWrapper> primaryItemFinder, Instance curInstance)
        {
            Role = role;
            CurLocNode = curLoc;
            InstanceHelper hp = new InstanceHelper(curInstance);
            hp.Init(curLoc, primaryItemFinder);

            RowDimList = hp.RowDimList;
            ColDimList = hp.ColDimList;
            GridInfo = hp.GridInfo;

            CellFinder = new Dictionary<string, CellParaInfo>();
            // CalcAllPos fills the fresh, empty dictionary supplied here, so CellFinder starts
            // with no entries left from earlier tables.
            hp.PosFinder.CalcAllPos(CellFinder); 
            Key = GetKey(role, curLoc);
        }

        public TableParas(IRoleLink role, Loc curLoc, IDictionary<string, InsViewLocWrapper> primaryItemFinder, DTS dts)
        {
            Role = role;
            CurLocNode = curLoc;
            InstanceHelper hp = new InstanceHelper(dts);
            hp.Init(curLoc, primaryItemFinder);

            RowDimList = hp.RowDimList;
            ColDimList = hp.ColDimList;
            GridInfo = hp.GridInfo;

            CellFinder = new Dictionary<string, CellParaInfo>();
            hp.PosFinder.CalcAllPos(CellFinder);
            Key = GetKey(role, curLoc);
        }

        public static string GetKey(IRoleLink role, Loc curArcNode)
        {
            // Role and node key joined by "-" and upper-cased, so lookups ignore case; a role "r1"
            // with node key "Tab" gives "R1-TAB".
            return (role.Role + "-" + curArcNode.Element.Key).ToUpper();
        }

        /// <summary>
        /// Sorts in place by Key and returns the same list object, so the caller's list is
        /// reordered as well.
        /// </summary>
        public static List<IDimBase> SortDimList(List<IDimBase> dimBaseList)
        {
            dimBaseList.Sort(new DimComparison<IDimBase>());
            return dimBaseList;
        }
    }
   
}
