/*
 * Shared color values for the chart settings. MSChartArea and MSChartLegend use TransparentColor
 * as their default shadow, and all of them share the one instance.
 */
namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
    /// <summary>
    /// 设置中共用的颜色
    /// </summary>
    public static class Consts
    {
        public static readonly MSChartColor TransparentColor = new MSChartColor(System.Drawing.Color.Transparent);

        /// <summary>
        /// 次要线(网格线, 刻度线)的颜色
        /// </summary>
        public static readonly MSChartColor DefaultMinorColor = new MSChartColor(System.Drawing.Color.LightGray);
    }
}
