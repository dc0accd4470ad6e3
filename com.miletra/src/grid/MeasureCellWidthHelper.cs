/*
 * Measures text widths with one shared GDI+ Graphics drawing on a small bitmap created once, and
 * from that works out the extra letter spacing that spreads a string across a cell.
 */
using System.Drawing;

namespace com.miletra.grid
{
    public static class MeasureCellWidthHelper
    {
        private static Bitmap m_Bitmap;
        private static Graphics m_Graphics;

        static MeasureCellWidthHelper()
        {
            m_Bitmap = new Bitmap(100, 100);
            m_Graphics = Graphics.FromImage(m_Bitmap);
        }

        public static int GetStringWidth(string fontName, int fontSize, FontStyle style, string text)
        {
            var font = new System.Drawing.Font(fontName, fontSize, style);
            return (int)m_Graphics.MeasureString(text, font).Width + 2;
        }

        public static int GetLetterSpacing(string fontName, int fontSize, FontStyle style, string text, int cellWidth)
        {
            if (string.IsNullOrEmpty(text) || text.Length == 1)
                return 0;
            int stringWidth = GetStringWidth(fontName, fontSize, style, text);
            // Leftover width is split over length+1 gaps. Four letters 60 wide in a cell 100 wide
            // give (100-60)/5 = 8, and text wider than the cell gives a negative spacing.
            return (cellWidth - stringWidth) / (text.Length + 1);
        }
    }
}
