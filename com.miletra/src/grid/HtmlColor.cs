/*
 * Converts integer colors to HTML color text and back. Non-negative values become a #-prefixed hex
 * string of at least six digits. Negative values are looked up by their 32-bit hex form in a table
 * of CSS system color names. Parse reverses both forms and also accepts rgb(r,g,b).
 */
using System;
using com.miletra.io;

namespace com.miletra.grid
{
    public class HtmlColor
    {
        /// <summary>
        /// Keys are the eight hex digits of negative colors, all with high byte ff; several keys
        /// share the name inactivecaption, and Parse returns the first of them for that name.
        /// </summary>
        private static readonly String[][] SystemColorMap = new String[][]{
               new String[]{"ff000000","scrollbar"},
               new String[]{"ff000001","background"},
               new String[]{"ff000002","activecaption"},
               new String[]{"ff000003","inactivecaption"},
               new String[]{"ff000004","menu"},
               new String[]{"ff000005","window"},
               new String[]{"ff000006","windowframe"},
               new String[]{"ff000007","menutext"},
               new String[]{"ff000008","windowtext"},
               new String[]{"ff000009","captiontext"},
               new String[]{"ff00000a","inactiveborder"},
               new String[]{"ff00000b","inactivecaption"},
               new String[]{"ff00000c","appworkspace"},
               new String[]{"ff00000d","highlight"},
               new String[]{"ff00000e","highlighttext"},
               new String[]{"ff00000f","buttonface"},
               new String[]{"ff000010","buttonshadow"},
               new String[]{"ff000011","graytext"},
               new String[]{"ff000012","buttontext"},
               new String[]{"ff000013","inactivecaption"},
               new String[]{"ff000014","buttonhighlight"},
               new String[]{"ff000015","threeddarkshadow"},
               new String[]{"ff000016","threedhighlight"},
               new String[]{"ff000017","infotext"},
               new String[]{"ff000018","infobackground"}
        };

        private readonly string _color;

        public HtmlColor(int color)
        {
            // Convert.ToString in base 16 gives lowercase two's-complement digits, so a negative
            // int always yields eight digits like the table keys; 255 pads to 0000ff and gives
            // #0000ff.
            var sColor = Convert.ToString(color, 16);
            while (sColor.Length < 6) sColor = "0" + sColor;

            if (color < 0)
            {
                // Example: -16777208 is 0xff000008 and maps to windowtext; a negative value absent
                // from the table becomes auto.
                for (int i = 0; i < SystemColorMap.Length; i++)
                {
                    if (SystemColorMap[i][0].Equals(sColor))
                    {
                        _color = SystemColorMap[i][1];
                        return;
                    }
                }
                _color = "auto";
                return;
            }
            _color = "#" + sColor;
        }

        public static int Parse(string color)
        {
            int r = 0;
            // rgb(255, 0, 16) is rewritten as #ff0010: each part is parsed, with int.Parse
            // skipping the space after a comma, and each is written as two lowercase hex digits.
            if (color.ToLower().Contains("rgb"))
            {
                color = color.Replace("rgb", "").Replace("(", "").Replace(")", "");
                var colorArray = color.Split(',');
                color = "#";
                foreach (string c in colorArray)
                {
                    int cc = int.Parse(c);
                    color += Convert.ToString(cc, 16).Length == 1 ? "0" + Convert.ToString(cc, 16) : Convert.ToString(cc, 16);
                }
            }
            if (!string.IsNullOrEmpty(color))
            {
                if (color[0] == '#')
                {
                    // Hex text of eight digits starting with ff parses to a negative int, matching
                    // the system color keys.
                    r = Convert.ToInt32(color.Substring(1), 16);
                }
                else
                {
                    color = color.Trim();
                    for (int i = 0; i < SystemColorMap.Length; i++)
                    {
                        if (SystemColorMap[i][1].Equals(color))
                        {
                            // A name not found in the table leaves r at 0.
                            r = Convert.ToInt32(SystemColorMap[i][0], 16);
                            break;
                        }
                    }
                }
            }
            return r;
        }

        public static implicit operator string(HtmlColor htmlColor)
        {
            return htmlColor._color;
        }

        public override string ToString()
        {
            return _color;
        }
    }
}
