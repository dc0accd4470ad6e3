/*
 * Converts one cell of a grid's data and returns a bool.
 */
namespace com.miletra.grid
{
    public interface CellConvertor
    {
        bool convert(GridData griddata, GridCell cell);
    }
}
