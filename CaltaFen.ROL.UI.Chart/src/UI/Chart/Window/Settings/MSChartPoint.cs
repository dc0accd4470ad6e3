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
    class MSChartPoint
    {
        /// <summary>
        /// 值显示的位置
        /// </summary>
        public MSChartPointLabelStyle LableStyle { get; set; }

        /// <summary>
        /// 趋势线是否显示
        /// </summary>
        public bool ViewTrendline { get; set; }

        /// <summary>
        /// 趋势线的颜色
        /// </summary>
        public MSChartColor TrendlineColor { get; set; }

        public MSChartPoint()
        {
            this.LableStyle = MSChartPointLabelStyle.Top;
            this.ViewTrendline = true;
            this.TrendlineColor = new MSChartColor(System.Drawing.Color.Red);
        }

        public MSChartPoint(MSChartSetting chartSetting)
            : this()
        {
            if (chartSetting.Main.ChartType == MSChartType.Point)
            {
                chartSetting.DataItem.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            }
        }
    }
}
