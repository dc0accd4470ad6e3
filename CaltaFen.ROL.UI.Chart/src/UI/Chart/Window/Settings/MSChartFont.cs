/*
 * Serializable font description holding the name, point size, four style flags and an HTML color
 * string. ToFont builds a new System.Drawing.Font from the name, size and flags on each call.
 * FontColor is not part of the Font it returns.
 */
using System.Drawing;

namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
    /// <summary>
    /// 字体设置
    /// </summary>
    [System.Serializable]
    public class MSChartFont
    {
        public string FontName { get; set; }

        public float Size { get; set; }

        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public bool Underline { get; set; }

        public bool Strikeout { get; set; }

        /// <summary>
        /// 字体颜色, HTML格式
        /// </summary>
        public string FontColor { get; set; }

        public MSChartFont()
        {
            this.FontName = "Microsoft Sans Serif";
            this.Size = 9;
            this.FontColor = "#000000";
        }

        public Font ToFont()
        {
            // Each enabled flag is ORed onto Regular; for example, Bold and Underline give Bold |
            // Underline.
            FontStyle style = FontStyle.Regular;
            if (this.Bold) style |= FontStyle.Bold;
            if (this.Italic) style |= FontStyle.Italic;
            if (this.Underline) style |= FontStyle.Underline;
            if (this.Strikeout) style |= FontStyle.Strikeout;
            // This overload treats Size as points.
            return new Font(this.FontName, this.Size, style);
        }
    }
}
