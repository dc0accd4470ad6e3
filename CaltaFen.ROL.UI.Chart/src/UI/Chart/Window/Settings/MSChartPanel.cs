/*
 * Holds the background and border settings shared by the chart parts that have a panel, in a
 * serializable object. Its constructor fills in defaults: every color starts as
 * Consts.TransparentColor, with no gradient or hatch and a solid border one unit wide.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
    /// <summary>
    /// 有背景和边框的图表部件(主体, 绘图区, 图例)的共同属性
    /// </summary>
    [System.Serializable]
    public class MSChartPanel
    {
        public MSChartColor BackColor { get; set; }

        /// <summary>
        /// This is the second color of a gradient or hatch, so it has no effect while both styles
        /// stay at None, as the constructor sets them.
        /// </summary>
        public MSChartColor BackSecondaryColor { get; set; }

        public GradientStyle BackGradientStyle { get; set; }

        public ChartHatchStyle BackHatchStyle { get; set; }

        public MSChartColor BorderColor { get; set; }

        public int BorderWidth { get; set; }

        public ChartDashStyle BorderDashStyle { get; set; }

        public MSChartPanel()
        {
            this.BackColor = Consts.TransparentColor;
            this.BackSecondaryColor = Consts.TransparentColor;
            this.BackGradientStyle = GradientStyle.None;
            this.BackHatchStyle = ChartHatchStyle.None;
            this.BorderColor = Consts.TransparentColor;
            this.BorderWidth = 1;
            this.BorderDashStyle = ChartDashStyle.Solid;
        }
    }
}
