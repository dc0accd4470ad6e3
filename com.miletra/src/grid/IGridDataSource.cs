/*
 * Extends the TD attribute adapter with grid loading, attribute names and a permillage flag. It
 * adds per-cell lookups of region id, data link id, float region id and region kind.
 */
namespace com.miletra.grid
{
    public interface IGridDataSource : ITDAttributeAdapter
    {
        string GetRegionId(GridData gridData, int rowNum, int colNum);
        string[] AttributeNames { get; }
        bool IsPermillage { get; set; }

        GridData LoadGridData();

        string GetDataLinkId(GridData gridData, int rowNum, int colNum);

        string GetFloadRegionId(GridData gridData, int rowNum, int colNum);

        string GetRegionKind(GridData gridData, int rowNum, int colNum);
    }
}
