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
    class MSChartTitle
    {
        /// <summary>
        /// 绘图区的标题是否可见
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// 绘图区的标题的属性
        /// </summary>
        public MSChartFont Font { get; set; }

        public MSChartTitle()
        {
            this.Visible = true;
            this.Font = new MSChartFont();
        }
    }
}
