/*
 * Serializable color that keeps only one ARGB int. Each constructor first builds a Color, and
 * ToColor rebuilds a Color from the stored number.
 */
using System.Drawing;

namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
    /// <summary>
    /// 可序列化的颜色, 保存ARGB值
    /// </summary>
    [System.Serializable]
    public class MSChartColor
    {
        private readonly int _Argb;

        /// <summary>
        /// HTML颜色, 如 "#D3DFF0" 或 "White"
        /// </summary>
        public MSChartColor(string htmlColor)
            : this(ColorTranslator.FromHtml(htmlColor))
        {
        }

        public MSChartColor(Color color)
        {
            // Only the ARGB value is kept, so a named color such as White comes back from ToColor
            // without its name.
            this._Argb = color.ToArgb();
        }

        /// <summary>
        /// Components outside 0..255 make Color.FromArgb throw.
        /// </summary>
        public MSChartColor(int red, int green, int blue)
            : this(Color.FromArgb(red, green, blue))
        {
        }

        public Color ToColor()
        {
            return Color.FromArgb(this._Argb);
        }
    }
}
