/*
 * Adds a read-write IsDefault flag to the members inherited from IDimItemBase.
 */
namespace CaltaFen.ROL.XBRL.Core.DimensionViewer
{
    public interface IDomainElmDimItem:IDimItemBase
    {
        bool IsDefault { get; set; }
    }
}
