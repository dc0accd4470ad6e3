/*
 * Serializable bar and column settings, defaulting to a point width of 0.8 and cylinder drawing.
 * The constructor that takes MSChartSetting ignores its argument and applies only these defaults.
 */
namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
    /// <summary>
    /// 柱形图和条形图的设置
    /// </summary>
    [System.Serializable]
    public class MSChartBarAndColumn
    {
        /// <summary>
        /// 柱的宽度, 0到1
        /// </summary>
        public double PointWidth { get; set; }

        public MSChartDrawingStyle DrawingStyle { get; set; }

        public MSChartBarAndColumn()
        {
            this.PointWidth = 0.8;
            this.DrawingStyle = MSChartDrawingStyle.Cylinder;
        }

        public MSChartBarAndColumn(MSChartSetting chartSetting)
            : this()
        {
        }
    }
}
