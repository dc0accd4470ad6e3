/*
 * Serializable settings for one chart area: four axes, the X axis margin, a shadow, and 3D view
 * values. The constructor also fills the background and border properties inherited from
 * MSChartPanel. Every value here is plain data with a default.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
    /// <summary>
    /// 绘图区设置: 背景, 坐标轴和3D
    /// </summary>
    [System.Serializable]
    public class MSChartArea : MSChartPanel
    {
        public MSChartAxis AxisX { get; set; }

        /// <summary>
        /// AxisX2 and AxisY2 are the secondary axes.
        /// </summary>
        public MSChartAxis AxisX2 { get; set; }

        public MSChartAxis AxisY { get; set; }

        public MSChartAxis AxisY2 { get; set; }

        /// <summary>
        /// X轴两端是否留空白
        /// </summary>
        public bool IsMarginVisibleOfAxisX { get; set; }

        public MSChartColor ShadowColor { get; set; }

        public int ShadowOffset { get; set; }

        public bool Enable3D { get; set; }

        public LightStyle LightStyle { get; set; }

        public bool IsClustered { get; set; }

        public bool IsRightAngleAxes { get; set; }

        public int Perspective { get; set; }

        public int PointDepth { get; set; }

        public int PointGapDepth { get; set; }

        /// <summary>
        /// 绕X轴的旋转角度
        /// </summary>
        public int RotateX { get; set; }

        /// <summary>
        /// 绕Y轴的旋转角度
        /// </summary>
        public int RotateY { get; set; }

        public MSChartArea()
        {
            this.BackColor = new MSChartColor("#E9EFF8");
            this.BackSecondaryColor = new MSChartColor(System.Drawing.Color.White);
            // The background blends from BackColor at the top to White at the bottom.
            this.BackGradientStyle = GradientStyle.TopBottom;
            this.BorderColor = new MSChartColor(64, 64, 64);

            this.AxisX = new MSChartAxis();
            this.AxisY = new MSChartAxis();
            // Only AxisY turns on its major grid here; the other axes keep the MSChartTickMark
            // default.
            this.AxisY.MajorGrid.Visiable = true;
            // 次坐标轴默认不显示
            this.AxisX2 = new MSChartAxis();
            this.AxisX2.Visiable = false;
            this.AxisY2 = new MSChartAxis();
            this.AxisY2.Visiable = false;
            this.IsMarginVisibleOfAxisX = true;

            // A transparent color with an offset of 0 leaves no visible shadow by default.
            // MSChartColor has no setters, so sharing Consts.TransparentColor lets no area change
            // it for the others.
            this.ShadowColor = Consts.TransparentColor;
            this.ShadowOffset = 0;
            this.Enable3D = false;
            this.LightStyle = LightStyle.Simplistic;
            this.IsClustered = false;
            this.IsRightAngleAxes = true;
            this.Perspective = 0;
            // The depth and rotation defaults are stored even while Enable3D is false, so turning
            // 3D on starts from these values.
            this.PointDepth = 100;
            this.PointGapDepth = 100;
            this.RotateX = 30;
            this.RotateY = 30;
        }
    }
}
