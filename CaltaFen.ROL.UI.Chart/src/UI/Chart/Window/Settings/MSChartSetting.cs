using CaltaFen.ROL.CS;
using System;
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
    class MSChartSetting
    {
        /// <summary>
        /// 图表的宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 图表的高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 图表的主体属性
        /// </summary>
        public MSChartMain Main { get; set; }
        /// <summary>
        /// 绘图区的属性
        /// </summary>
        public MSChartArea Area { get; set; }

        /// <summary>
        /// 图例属性
        /// </summary>
        public MSChartLegend Legend { get; set; }

        /// <summary>
        /// 标题属性
        /// </summary>
        public MSChartTitle Title { get; set; }

        /// <summary>
        /// 数据项属性
        /// </summary>
        public MSChartDataItem DataItem { get; set; }

        /// <summary>
        /// 预测线设置的属性
        /// </summary>
        public MSChartForecasing Forecasing { get; set; }

        /// <summary>
        /// 柱形图和列型图的属性
        /// </summary>
        public MSChartBarAndColumn BarAndColumn { get; set; }

        /// <summary>
        /// 样条属性
        /// </summary>
        public MSChartSpline Spline { get; set; }

        /// <summary>
        /// 散点图属性
        /// </summary>
        public MSChartPoint Point { get; set; }

        /// <summary>
        /// 饼图和空心饼图的属性
        /// </summary>
        public MSChartPieAndDoughnut PieAndDoughnut { get; set; }

        /// <summary>
        /// 雷达图的属性
        /// </summary>
        public MSChartRadar Radar { get; set; }

        /// <summary>
        /// 极图的属性
        /// </summary>
        public MSChartPolar Polar { get; set; }

        public MSChartSetting()
            : this(MSChartType.Column)
        {
        }

        public MSChartSetting(MSChartType chartType)
        {
            this.Width = 650;
            this.Height = 400;

            this.Main = new MSChartMain();
            this.Main.ChartType = chartType;
            this.Area = new MSChartArea();
            this.Title = new MSChartTitle();
            this.Title.Font.Size = 20;
            this.Title.Font.Bold = true;
            this.DataItem = new MSChartDataItem();
            this.Forecasing = new MSChartForecasing();
            this.Legend = new MSChartLegend();
            this.BarAndColumn = new MSChartBarAndColumn(this);
            this.Spline = new MSChartSpline(this);
            this.Point = new MSChartPoint(this);
            this.PieAndDoughnut = new MSChartPieAndDoughnut(this);
            this.Radar = new MSChartRadar();
            this.Polar = new MSChartPolar();
        }

    }

}
