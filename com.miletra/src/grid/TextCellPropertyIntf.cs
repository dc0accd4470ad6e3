/*
 * Text cell settings: multi-line and allow-multi-line flags, an int character case code and an int
 * maximum length.
 */
namespace com.miletra.grid
{
    public interface TextCellPropertyIntf
    {
        bool MultiLine
        {
            get;
            set;
        }


        bool AllowMultiLine
        {
            get;
            set;
        }

        int CharCase
        {
            get;
            set;
        }

        int MaxLength
        {
            get;
            set;
        }
    }
}
