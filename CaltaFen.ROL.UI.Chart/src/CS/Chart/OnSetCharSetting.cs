using CaltaFen.ROL.UI.Chart.Window.Settings;

namespace CaltaFen.ROL.CS.Chart
{
#if ElreLia
	public
#elif BelteLix
	public
#else
    [System.Serializable]
    public
#endif
    delegate bool OnSetCharSetting(MSChartSetting setting, out string errStr);
}
