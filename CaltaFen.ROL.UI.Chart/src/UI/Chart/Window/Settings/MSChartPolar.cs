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
    class MSChartPolar
    {
        /// <summary>
        /// 极图的显示类型是, 线, 点
        /// </summary>
        public MSChartPolarDrawingStyle PolarDrawingStyle { get; set; }

        /// <summary>
        /// 面显示时, 是显示在圆里面, 还是显示在四边形里面
        /// </summary>
        public MSChartAreaDrawingStyle AreaDrawingStyle { get; set; }

        /// <summary>
        /// 满图的显示在圆里面? 还是径向的线旁边, 还是放在平行于X的圆外面
        /// </summary>
        public MSChartCircularLabelsStyle CircularLabelsStyle { get; set; }

        public MSChartPolar()
        {
            this.PolarDrawingStyle = MSChartPolarDrawingStyle.Marker;
            this.AreaDrawingStyle = MSChartAreaDrawingStyle.Circle;
            this.CircularLabelsStyle = MSChartCircularLabelsStyle.Horizontal;
        }

        public MSChartPolar(MSChartSetting chartSetting)
            : this()
        {
        }
    }
}
