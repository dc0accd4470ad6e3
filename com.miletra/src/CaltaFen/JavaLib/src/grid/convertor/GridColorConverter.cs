/*
 * Converts colors between HTML strings, System.Drawing.Color and a packed uint, and checks colors
 * against a fixed palette. The packed uint keeps red in the low byte, green in the next byte and
 * blue in bits 16 to 23. GetFixedColor parses the string through HtmlColorToUint and looks the
 * packed value up in a lazily built dictionary of the palette. A match is formatted back through
 * UintToColor and ColorTranslator.
 */
namespace CaltaFen.JavaLib.src.grid.convertor
{

    using System;
    using System.Drawing;

    public class GridColorConverter
    {
        /// <summary>
        /// 将所有颜色转化为 Int32 是为了所有颜色能通过非人力编写程序进行自动化搜索，而不需要精确指定某颜色，这样提高搜索效率
        /// </summary>
        private static uint[] _defaultColors = new uint[] {
			0x000000,
			0x333333,
			0x666666,
			0x808080,
			0xE0E0E0,
			0xC0C0C0,
			0xFFFFFF,
			0x550000,
			0x800000,
			0xAA5500,
			0xAA6655,
			0xF06600,
			0xFF0000,
			0xF06655,
			0xFFAA00,
			0xFFAAAA,
			0x555500,
			0x808000,
			0xAAAA55,
			0xFFFF00,
			0xFFFFAA,
			0x550055,
			0x800080,
			0xAA55AA,
			0xFF00AA,
			0xFF55CC,
			0xFF00FF,
			0xFFAAFF,
			0x005500,
			0x008000,
			0x00AA66,
			0x66AA00,
			0x55CC55,
			0xF6F6F6,
			0x00FF66,
			0x55FF99,
			0x00FFAA,
			0x55FFCC,
			0x99FF00,
			0xAAE000,
			0xAAFF66,
			0xAAFFAA,
			0x005555,
			0x008080,
			0x55AAAA,
			0x55AAFF,
			0x00CCFF,
			0x00FFFF,
			0x55FFFF,
			0xAAFFFF,
			0x000055,
			0x000080,
			0x0055AA,
			0x5500AA,
			0x5555AA,
			0x5500FF,
			0x0000FF,
			0x5555FF,
			0x0066FF,
			0xAA55FF,
			0xAAAAFF,
			0xAA0055,
		};

        /// <summary>
        /// Filled from _defaultColors on the first GetFixedColor call and reused afterwards. Only
        /// its keys are read, so palette entries are compared in the packed layout of ColorToUint,
        /// not as written RGB hex.
        /// </summary>
        private static System.Collections.Generic.Dictionary<uint, bool> _colorFinder;

        /// <summary>
        /// 传入颜色判断是否为默认颜色，是则返回，否则返回默认颜色
        /// </summary>
        /// <param name="colorStr"></param>
        /// <param name="defColor"></param>
        /// <returns></returns>
        public static String GetFixedColor(String colorStr, String defColor)
        {
            colorStr = colorStr.ToUpper();
            if (_colorFinder == null)
            {
                _colorFinder = new System.Collections.Generic.Dictionary<uint, bool>(_defaultColors.Length);

                foreach (uint defColorStr in _defaultColors)
                {
                    _colorFinder.Add(defColorStr, true);
                }
            }

            uint tempColorInt = HtmlColorToUint(colorStr);

            // A color outside the palette yields defColor exactly as passed, while a match is
            // reformatted through UintToHtmlColor, so the two paths can return differently
            // formatted strings.
            if (!_colorFinder.ContainsKey(tempColorInt))
            {
                return defColor;
            }

            return UintToHtmlColor(tempColorInt);
        }

        public static uint HtmlColorToUint(string color)
        {
            Color tempColor = ColorTranslator.FromHtml(color);
            return ColorToUint(tempColor);
        }

        public static string UintToHtmlColor(uint unitColor)
        {
            Color tempColor = UintToColor(unitColor);
            return ColorTranslator.ToHtml(tempColor);
        }

        public static uint ColorToUint(Color color)
        {
            uint uintColor = 0;
            // Example: R=0x12, G=0x34, B=0x56 packs to 0x563412; alpha is dropped.
            uintColor = (uint)color.R + ((uint)color.G << 8) + ((uint)color.B << 16);
            return uintColor;
        }

        /// <summary>
        /// 将无符号32位颜色值转化为数值的RGB颜色代码（0-255）
        /// </summary>
        /// <param name="color">10进制颜色</param>
        /// <returns> 0~2 共3项 R G B (兼容JAVA的顺序) </returns>
        public static short[] UintToRGB(uint color)
        {
            short R;
            short G;
            short B;
            // The value 0x80000012 is checked before unpacking and returns the components of
            // SystemColors.WindowText instead of its bytes.
            if (color == 0x80000012u)
            {
                short[] arr = new short[3];
                arr[0] = SystemColors.WindowText.R;
                arr[1] = SystemColors.WindowText.G;
                arr[2] = SystemColors.WindowText.B;
                return arr;
            }
            R = (short)(((color >> 16) & 0xFF));
            G = (short)(((color >> 8) & 0xFF));
            B = (short)((color & 0xFF));
            // Returns the low byte first, so 0x563412 gives {0x12, 0x34, 0x56}, the red, green,
            // blue order that ColorToUint packed.
            return new short[] { B, G, R };
        }

        ///
        /// <summary> 将无符号32位颜色值转化为System.drawing.Color </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static System.Drawing.Color UintToColor(uint color)
        {
            // The same 0x80000012 value as in UintToRGB maps to SystemColors.WindowText here.
            if (color == 0x80000012u)
                return SystemColors.WindowText;
            int A = 0;
            int R = (int)(color >> 16) & 0xFF;
            int G = (int)(color >> 8) & 0xFF;
            int B = (int)color & 0xFF;
            // FromArgb takes alpha, red, green, blue, so passing the high byte last reverses the
            // packing: 0x563412 becomes R=0x12, G=0x34, B=0x56, with alpha 0.
            return Color.FromArgb(A, B, G, R);
        }
    }

}
