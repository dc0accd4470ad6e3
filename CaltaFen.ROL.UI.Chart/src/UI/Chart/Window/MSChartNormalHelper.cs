/*
 * Concrete chart helper that adds no behavior of its own, so everything it does comes from
 * MSChartHelperBase.
 */
using System.Windows.Forms.DataVisualization.Charting;
using CaltaFen.ROL.UI.Chart.Window.Settings;

namespace CaltaFen.ROL.UI.Chart.Window
{
    /// <summary>
    /// MSChart具象辅助类
    /// </summary>
    public class MSChartNormalHelper : MSChartHelperBase
    {
        #region 构造

        /// <summary>
        /// Passes the chart, its settings and the data source unchanged to the base constructor.
        /// </summary>
        public MSChartNormalHelper(MSChart _chart, MSChartSetting chartSetting, IChartDataResource dataResource)
            : base(_chart, chartSetting, dataResource)
        {

        }
        #endregion
    }
}
