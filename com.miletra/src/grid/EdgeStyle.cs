/*
 * Turns a numeric border style code into a CSS border-style keyword that can be used directly as a
 * string through the implicit conversion, and maps keywords back to codes with Parse.
 */
using com.miletra.io;

namespace com.miletra.grid
{
    public class EdgeStyle
    {
        private readonly string _style;

        public EdgeStyle(int styleValue)
        {
            var v = styleValue;

            switch (v)
            {
                case 0:
                    _style = "solid";
                    break;

                case 1:
                    _style = "none";
                    break;

                case 2:
                    _style = "solid";
                    break;

                case 3:
                    _style = "dashed";
                    break;

                case 4:
                    _style = "dotted";
                    break;

                case 7:
                    _style = "double";
                    break;

                // Codes 5, 6, 8 and 9, and any other value below 10 including negatives, give an
                // empty string; every code of 10 and above gives double.
                default:
                    _style = styleValue < 10 ? "" : "double";
                    break;
            }
        }

        public static implicit operator string(EdgeStyle edgeStyle)
        {
            return edgeStyle._style;
        }

        public override string ToString()
        {
            return _style;
        }

        /// <summary>
        /// Not an exact inverse of the constructor: dotted, none and any unknown text all return 1,
        /// and double returns 7.
        /// </summary>
        public static byte Parse(string edgeStyle)
        {
            if (edgeStyle == "solid") return 0;
            if (edgeStyle == "dashed") return 3;
            if (edgeStyle == "double") return 7;
            return 1;
        }
    }
}
