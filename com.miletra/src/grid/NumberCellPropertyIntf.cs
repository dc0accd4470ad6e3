/*
 * Number display settings for a cell: decimals, precision, and flags for thousands marks,
 * negatives, Chinese numerals and percent.
 */
using System;

namespace com.miletra.grid
{
    public interface NumberCellPropertyIntf
    {
        int Decimal
        {
            get;
            set;
        }

        int Precision
        {
            get;
            set;
        }

        /// <summary>
        /// The thousands-mark flag is split: ThoundsMark is read-only and ThoundsMarks is
        /// write-only, so reads and writes go through different names.
        /// </summary>
        bool ThoundsMark
        {
            get;
        }

        bool ThoundsMarks
        {
            set;
        }

        bool BracketNegative
        {
            get;
            set;
        }

        bool WarningNegative
        {
            get;
            set;
        }

        bool ChineseNumber
        {
            get;
            set;
        }

        bool BigChineseChar
        {
            get;
            set;
        }

        bool IsPercent
        {
            get;
            set;
        }
    }
}
