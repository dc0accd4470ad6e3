/*
 * A Windows Forms chart control that stores its settings and data source and hands all
 * construction work to one helper chosen by the configured chart type. The helper is created in
 * the constructor, but the chart is only built when InitChart is called afterwards.
 */
using CaltaFen.ROL.UI.Chart.Window.Settings;
using System.Windows.Forms.DataVisualization.Charting;

namespace CaltaFen.ROL.UI.Chart.Window
{
    public sealed class MSChart : System.Windows.Forms.DataVisualization.Charting.Chart
    {
        private MSChartHelperBase _chartHelper;

        public MSChartSetting chartSetting;

        public IChartDataResource dataResource;

        public MSChart(MSChartSetting chartSetting, IChartDataResource dataResource)
        {
            this.chartSetting = chartSetting;
            this.dataResource = dataResource;
            // The helper choice reads chartSetting.Main.ChartType here, so the settings and their
            // Main section must already be set when the control is constructed.
            this.InitChartHelper();
        }

        public void InitChart()
        {
            this._chartHelper.InitChart();
        }

        public void InitChartHelper()
        {
            // Pie gets the pie helper, bar and column share one helper, and every other type uses
            // the normal helper.
            switch (this.chartSetting.Main.ChartType)
            {
                case MSChartType.Pie:
                    this._chartHelper = new MSChartPieHelper(this, this.chartSetting, this.dataResource);
                    return;
                case MSChartType.Column:
                case MSChartType.Bar:
                    this._chartHelper = new MSChartBarHelper(this, this.chartSetting, this.dataResource);
                    return;
                default:
                    this._chartHelper = new MSChartNormalHelper(this, this.chartSetting, this.dataResource);
                    return;
            }
        }
    }
}
