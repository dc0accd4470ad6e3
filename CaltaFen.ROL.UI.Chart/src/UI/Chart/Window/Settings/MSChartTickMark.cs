namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
#if ElreLia
	public
#elif BelteLix
	public
#else
    [System.Serializable]
    public
#endif
    class MSChartTickMark
    {
        /// <summary>
        /// 刻度线是否可见
        /// </summary>
        public bool Visiable { get; set; }

        /// <summary>
        /// 刻度线的颜色
        /// </summary>
        public MSChartColor LineColor { get; set; }

        /// <summary>
        /// 刻度线的宽度
        /// </summary>

        public int LineWidth { get; set; }

        /// <summary>
        /// 刻度线的线型
        /// </summary>
        public System.Windows.Forms.DataVisualization.Charting.ChartDashStyle LineDashStyle { get; set; }

        public MSChartTickMark()
        {
            this.Visiable = false;
            this.LineColor = Consts.DefaultMinorColor;
            this.LineWidth = 1;
            this.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
        }
    }
}
