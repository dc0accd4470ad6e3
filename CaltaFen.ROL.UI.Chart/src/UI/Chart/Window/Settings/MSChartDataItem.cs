/*
 * Serializable display settings for one series: border color, marker style, whether value labels
 * are shown, and opacity. The defaults are no markers, hidden values and an opacity of 1, which is
 * fully opaque.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
    /// <summary>
    /// 数据项(系列)设置
    /// </summary>
    [System.Serializable]
    public class MSChartDataItem
    {
        public MSChartColor BorderColor { get; set; }

        public MarkerStyle MarkerStyle { get; set; }

        /// <summary>
        /// 是否显示值标签
        /// </summary>
        public bool ShowValue { get; set; }

        /// <summary>
        /// 不透明度, 0到1
        /// </summary>
        public double Opacity { get; set; }

        public MSChartDataItem()
        {
            this.BorderColor = new MSChartColor(26, 59, 105);
            this.MarkerStyle = MarkerStyle.None;
            this.ShowValue = false;
            this.Opacity = 1;
        }
    }
}
