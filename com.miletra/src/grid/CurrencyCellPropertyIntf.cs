/*
 * Extends number cell properties with currency unit settings: an index, a show type, a title and a
 * currency box flag.
 */
using System;

namespace com.miletra.grid
{
    public interface CurrencyCellPropertyIntf : NumberCellPropertyIntf
    {
        int UnitIndex
        {
            get;
            set;
        }

        int UnitShowType
        {
            get;
            set;
        }

        String UnitTitle {
            get;
            set;
        }

        bool ShowCurrencyBox {
            get;
            set;
        }

    }
}
