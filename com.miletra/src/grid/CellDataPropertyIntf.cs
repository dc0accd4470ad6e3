/*
 * Read-write cell data settings, four as bytes and DataProperty as a short. The EditMode property
 * is a byte, like the EditMode enum's base type, so values convert by cast.
 */
namespace com.miletra.grid
{
    public interface CellDataPropertyIntf
    {
        byte DataType
        {
            get;
            set;
        }

        byte DataFlag
        {
            get;
            set;
        }

        byte EditMode
        {
            get;
            set;
        }

        byte DataFormat
        {
            get;
            set;
        }

        short DataProperty
        {
            get;
            set;
        }
    }
}
