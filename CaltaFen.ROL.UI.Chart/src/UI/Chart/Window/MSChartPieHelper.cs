/*
 * Builds pie charts with one chart area per data column. InitAreas replaces the base areas: it
 * clears the chart's areas, creates each one through InitOneArea and then places it according to
 * the PieAndDoughnut layout setting. InitSeriesUniqueAttributes writes the pie settings onto each
 * series as string custom properties.
 */
using System;
using System.Windows.Forms.DataVisualization.Charting;
using CaltaFen.ROL.UI.Chart.Window.Settings;

namespace CaltaFen.ROL.UI.Chart.Window
{
    /// <summary>
    /// 饼图辅助类: 每一列一个饼, 各在自己的绘图区 "Area" + 列号
    /// </summary>
    public class MSChartPieHelper : MSChartHelperBase
    {
        public MSChartPieHelper(MSChart _chart, MSChartSetting chartSetting, IChartDataResource dataResource)
            : base(_chart, chartSetting, dataResource)
        {
        }

        /// <summary>
        /// 按列数建绘图区, 与 InitSeriesBase 给饼图系列的区名一致; 位置按 PieAndDoughnut.Layout 排列
        /// </summary>
        protected override void InitAreas()
        {
            this._chart.ChartAreas.Clear();
            // At least one area is made, even when ColCount is zero.
            int count = Math.Max(1, this.dataResource.ColCount);
            for (int i = 0; i < count; i++)
            {
                ChartArea area = this.InitOneArea(i);
                this.LayoutArea(area, i, count);
            }
        }

        /// <summary>
        /// Grid: 由图表自动排成网格; Stacked: 上下排列, 每个占一行; Steps: 沿对角线错开的台阶
        /// </summary>
        private void LayoutArea(ChartArea area, int index, int count)
        {
            // A single area, or the Grid layout, keeps the chart's automatic placement. Returning
            // here also keeps the Steps branch from dividing by count - 1 = 0.
            if (count == 1 || this.chartSetting.PieAndDoughnut.Layout == MSChartPieLayout.Grid)
            {
                return;
            }
            if (this.chartSetting.PieAndDoughnut.Layout == MSChartPieLayout.Stacked)
            {
                // Positions are percentages of the chart. With 4 areas each one is 25 high, so
                // area 2 spans y 50 to 75 at full width.
                float height = 100f / count;
                area.Position.FromRectangleF(new System.Drawing.RectangleF(0, index * height, 100, height));
            }
            else
            {
                // With 3 areas, size is 200/4 = 50 and step is (100-50)/2 = 25. The areas sit at
                // (0,0), (25,25) and (50,50), and the last one ends at the bottom-right corner.
                float size = Math.Min(100f, 200f / (count + 1));
                float step = (100f - size) / (count - 1);
                area.Position.FromRectangleF(new System.Drawing.RectangleF(index * step, index * step, size, size));
            }
        }

        /// <summary>
        /// 饼图的自定义属性; 空心半径只在空心饼图(半径小于100)时写入
        /// </summary>
        protected override void InitSeriesUniqueAttributes(Series _series, int colIndex)
        {
            MSChartPieAndDoughnut pie = this.chartSetting.PieAndDoughnut;
            _series["PieLabelStyle"] = pie.PieLableStyle.ToString();
            _series["PieDrawingStyle"] = pie.PieDrawingStyle.ToString();
            if (this.chartSetting.Main.DoughnutRadius < 100)
            {
                _series["DoughnutRadius"] = this.chartSetting.Main.DoughnutRadius.ToString();
            }
            // The collected-slice properties are written only when IsCollectedSlice is set;
            // otherwise this method writes none of them.
            if (pie.IsCollectedSlice)
            {
                _series["CollectedThreshold"] = pie.CollectedThreshold.ToString();
                _series["CollectedLabel"] = pie.CollectedLabel;
                _series["CollectedLegendText"] = pie.CollectedLegendText;
                _series["CollectedSliceExploded"] = pie.CollectedSliceExploded.ToString();
                _series["CollectedColor"] = pie.CollectedColor;
            }
        }
    }
}
