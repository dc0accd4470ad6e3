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
    class MSChartSpline
    {
        public MSChartSpline()
        {
        }

        public MSChartSpline(MSChartSetting chartSetting)
            : this()
        {
        }
    }
}
