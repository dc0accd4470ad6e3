/*
 * Serializable settings for one axis: visibility, end labels, line color, width, dash style and
 * arrow, plus a nested title, label and major grid. The constructor creates the nested objects, so
 * code such as AxisSetForm can read Title.Visible or MajorGrid fields directly.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
    /// <summary>
    /// 坐标轴设置
    /// </summary>
    [System.Serializable]
    public class MSChartAxis
    {
        public bool Visiable { get; set; }

        /// <summary>
        /// 轴两端的标签是否显示
        /// </summary>
        public bool IsEndLabelVisible { get; set; }

        public MSChartColor LineColor { get; set; }

        /// <summary>
        /// AxisSetForm edits this value only in the range 0 to 10 and clamps larger stored values
        /// when it displays them.
        /// </summary>
        public int LineWidth { get; set; }

        public ChartDashStyle LineDashStyle { get; set; }

        public AxisArrowStyle ArrowStyle { get; set; }

        /// <summary>
        /// 轴标题
        /// </summary>
        public MSChartTitle Title { get; set; }

        /// <summary>
        /// 轴上的标签
        /// </summary>
        public MSChartTitle Lable { get; set; }

        /// <summary>
        /// 主网格线
        /// </summary>
        public MSChartTickMark MajorGrid { get; set; }

        public MSChartAxis()
        {
            this.Visiable = true;
            this.IsEndLabelVisible = true;
            this.LineColor = new MSChartColor(64, 64, 64);
            this.LineWidth = 1;
            this.LineDashStyle = ChartDashStyle.Solid;
            this.ArrowStyle = AxisArrowStyle.None;
            this.Title = new MSChartTitle();
            this.Lable = new MSChartTitle();
            this.MajorGrid = new MSChartTickMark();
        }
    }
}
