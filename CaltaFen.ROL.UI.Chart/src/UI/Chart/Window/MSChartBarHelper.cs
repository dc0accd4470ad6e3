/*
 * Helper for bar and column charts that adds nothing to MSChartHelperBase and only passes the
 * chart, settings and data source to its constructor.
 */
using CaltaFen.ROL.UI.Chart.Window.Settings;

namespace CaltaFen.ROL.UI.Chart.Window
{
    /// <summary>
    /// 柱形图和条形图的辅助类; 宽度和绘图样式由基类按图表类型写入
    /// </summary>
    public class MSChartBarHelper : MSChartHelperBase
    {
        public MSChartBarHelper(MSChart _chart, MSChartSetting chartSetting, IChartDataResource dataResource)
            : base(_chart, chartSetting, dataResource)
        {
        }
    }
}
