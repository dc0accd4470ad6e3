using System.Collections.Generic;
using CaltaFen.ROL.XBRL.Common.CellModel;
using CaltaFen.ROL.XBRL.Core.DimensionViewer;

namespace CaltaFen.ROL.XBRL.Common.GridHelper
{
    /// <summary>
    /// Maps the body cells of a dimension grid back to their items. Each axis works like a digit
    /// of a mixed-radix number: an outer item's index is multiplied by the span of the axes inside
    /// it. Ported from the XBRL viewer's GridPosFinder.
    /// </summary>
    public class GridPosFinder
    {
        private class AxisInfo
        {
            public int ChildCount;
            public List<string> ElmKeys { get; private set; }

            public AxisInfo(int childCount, List<string> elmKeys)
            {
                ChildCount = childCount;
                ElmKeys = elmKeys;
            }
        }

        private readonly List<AxisInfo> _rowInfos = new List<AxisInfo>();
        private readonly List<AxisInfo> _colInfos = new List<AxisInfo>();
        private readonly DimGridInfo _gridInfo;
        private readonly Dictionary<string, IDimItemBase> _dimItemFinder;

        public GridPosFinder(DimGridInfo gridInfo, Dictionary<string, IDimItemBase> dimItemFinder)
        {
            _gridInfo = gridInfo;
            _dimItemFinder = dimItemFinder;
            AddAxes(gridInfo.ColInfos, _colInfos);
            AddAxes(gridInfo.RowInfos, _rowInfos);
        }

        /// <summary>
        /// ChildCount is the product of the counts of the axes after this one; an empty axis
        /// counts as 1.
        /// </summary>
        private static void AddAxes(List<List<string>> infos, List<AxisInfo> axes)
        {
            int product = 1;
            foreach (var axisElms in infos)
                product *= axisElms.Count != 0 ? axisElms.Count : 1;
            foreach (var axisElms in infos)
            {
                int count = axisElms.Count != 0 ? axisElms.Count : 1;
                axes.Add(new AxisInfo(product / count, axisElms));
                product = product / count;
            }
        }

        /// <summary>
        /// Fills pos2ElmFinder with one entry per body cell, keyed "row-col".
        /// </summary>
        public void CalcAllPos(Dictionary<string, CellParaInfo> pos2ElmFinder)
        {
            pos2ElmFinder.Clear();
            bool noRows = _rowInfos.Count <= 0;
            bool noCols = _colInfos.Count <= 0;
            if (noRows && noCols) return;
            if (noRows)
                CalcAllColPos(_gridInfo.TopTop, null, new List<IDimItemBase>(), 0, 0, pos2ElmFinder);
            else
                CalcAllRowPos(0, new List<IDimItemBase>(), 0, pos2ElmFinder);
        }

        private void CalcAllRowPos(int row, List<IDimItemBase> rowDimItems, int index, Dictionary<string, CellParaInfo> pos2ElmFinder)
        {
            AxisInfo info = _rowInfos[index];
            int i = 0;
            foreach (string elm in info.ElmKeys)
            {
                List<IDimItemBase> items = new List<IDimItemBase>(rowDimItems);
                items.Add(_dimItemFinder[elm]);
                if (index == _rowInfos.Count - 1)
                    CalcAllColPos(_gridInfo.TopTop + row + i, items, new List<IDimItemBase>(), 0, 0, pos2ElmFinder);
                else
                    CalcAllRowPos(row + i * info.ChildCount, items, index + 1, pos2ElmFinder);
                i++;
            }
        }

        private void CalcAllColPos(int row, List<IDimItemBase> rowDimItems, List<IDimItemBase> colDimItems, int index, int col, Dictionary<string, CellParaInfo> pos2ElmFinder)
        {
            // Without column axes each row has a single cell at TopLeft.
            if (_colInfos.Count == 0)
            {
                pos2ElmFinder.Add(GetKey(row, _gridInfo.TopLeft), new CellParaInfo { Row = row, Col = _gridInfo.TopLeft, RowDimItems = rowDimItems });
                return;
            }
            AxisInfo info = _colInfos[index];
            int i = 0;
            foreach (string elm in info.ElmKeys)
            {
                List<IDimItemBase> items = new List<IDimItemBase>(colDimItems);
                items.Add(_dimItemFinder[elm]);
                if (index == _colInfos.Count - 1)
                {
                    int gridCol = _gridInfo.TopLeft + col + i;
                    pos2ElmFinder.Add(GetKey(row, gridCol), new CellParaInfo { Row = row, Col = gridCol, RowDimItems = rowDimItems, ColDimItems = items });
                }
                else
                    CalcAllColPos(row, rowDimItems, items, index + 1, col + i * info.ChildCount, pos2ElmFinder);
                i++;
            }
        }

        private static string GetKey(int row, int col)
        {
            return row + "-" + col;
        }
    }
}
