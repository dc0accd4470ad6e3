/*
 * Byte codes for cell data types from 0 to 11, each used once and declared out of numeric order.
 * Being const fields, they are read through the type name.
 */
using System;

namespace com.miletra.grid
{
    public struct CellDataTypes
    {
        public const byte Auto = 0;

        public const byte BarCode = 8;

        public const byte Boolean = 4;

        public const byte Chart = 7;

        public const byte Control = 10;

        public const byte Currency = 3;
        public const byte DateTime = 5;
        public const byte Graphic = 6;
        public const byte HotLink = 9;
        public const byte Number = 2;
        public const byte OLE = 11;
        public const byte Text = 1;
    }
}
