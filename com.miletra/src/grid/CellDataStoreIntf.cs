/*
 * Exposes a cell's data as one read-write string.
 */
namespace com.miletra.grid
{
    public interface CellDataStoreIntf
    {
        string CellData
        {
            get;
            set;
        }
    }
}
