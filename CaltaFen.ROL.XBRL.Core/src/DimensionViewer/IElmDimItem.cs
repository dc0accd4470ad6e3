/*
 * Adds a read-write abstract flag and an ElmDataType to the IDimItemBase members.
 */
using CaltaFen.ROL.XBRL.Service;

namespace CaltaFen.ROL.XBRL.Core.DimensionViewer
{
    public interface IElmDimItem:IDimItemBase
    {
        bool IsAbstract { get; set; }
        ElmDataType DataType { get; set; }
    }
}
