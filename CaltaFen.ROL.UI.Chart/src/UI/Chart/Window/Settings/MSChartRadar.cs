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
    class MSChartRadar
    {
        /// <summary>
        /// 雷达图的显示类型: 面, 线, 点
        /// </summary>
        public MSChartRadarDrawingStyle RadarDrawingStyle { get; set; }

        /// <summary>
        /// 雷达图的大线是放在圆里面, 还是四边形里面
        /// </summary>
        public MSChartAreaDrawingStyle AreaDrawingStyle { get; set; }

        /// <summary>
        /// 雷达图的刻度显示在圆里面? 还是径向的线旁边, 还是放在平行于X的圆外面
        /// </summary>
        public MSChartCircularLabelsStyle CircularLabelsStyle { get; set; }

        public MSChartRadar()
        {
            this.RadarDrawingStyle = MSChartRadarDrawingStyle.Area;
            this.AreaDrawingStyle = MSChartAreaDrawingStyle.Circle;
            this.CircularLabelsStyle = MSChartCircularLabelsStyle.Horizontal;
        }

        public MSChartRadar(MSChartSetting chartSetting)
            : this()
        {
        }
    }
}
