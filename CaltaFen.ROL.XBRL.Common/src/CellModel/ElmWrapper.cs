using System.Collections.Generic;
using CaltaFen.ROL.XBRL.Core.DimensionViewer;
using CaltaFen.ROL.XBRL.Service;

namespace CaltaFen.ROL.XBRL.Common.CellModel
{
    /// <summary>
    /// The concept of a grid cell with the axis members that qualify it.
    /// </summary>
    public class ElmWrapper
    {
        public ElmWrapper(Element elmItem, List<AxisWrapper> domains)
        {
            ElmItem = elmItem;
            Domains = domains;
        }

        public Element ElmItem { get; private set; }

        public List<AxisWrapper> Domains { get; private set; }
    }

    /// <summary>
    /// An axis (dimension item) and the member chosen on it.
    /// </summary>
    public class AxisWrapper
    {
        public TreeItem Axis { get; set; }
        public TreeItem DomainItem { get; set; }
    }

    /// <summary>
    /// One body cell of a table: its position and the row and column items it stands for. Each
    /// item's Tag is the presentation or definition tree item it was built from.
    /// </summary>
    public class CellParaInfo
    {
        public int Row;

        public int Col { get; set; }

        public List<IDimItemBase> RowDimItems { get; set; }

        public List<IDimItemBase> ColDimItems { get; set; }

        private ElmWrapper _elmWrapper;

        /// <summary>
        /// The concept (from the element item, the last one wins) and the axis/member pairs of
        /// the other items, row items first.
        /// </summary>
        public ElmWrapper ToElmWrappper()
        {
            if (_elmWrapper != null) return _elmWrapper;
            List<AxisWrapper> axes = new List<AxisWrapper>();
            Element element = null;
            foreach (List<IDimItemBase> list in new[] { RowDimItems, ColDimItems })
            {
                if (list == null) continue;
                foreach (IDimItemBase dim in list)
                {
                    if (dim is IElmDimItem)
                    {
                        element = ((TreeItem)dim.Tag).Element;
                        continue;
                    }
                    axes.Add(new AxisWrapper { Axis = (TreeItem)dim.Parent.Tag, DomainItem = (TreeItem)dim.Tag });
                }
            }
            _elmWrapper = new ElmWrapper(element, axes);
            return _elmWrapper;
        }
    }
}
