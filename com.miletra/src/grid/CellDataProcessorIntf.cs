/*
 * Converts cell text between its stored form and its edit or display form, in both directions.
 */
namespace com.miletra.grid
{
    public interface CellDataProcessorIntf
    {
        string getEditText(string storeText);

        string getShowText(string storeText);

        string parseEditText(string editText);

        string parseShowText(string showText);
    }
}
