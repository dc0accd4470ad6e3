using System.Windows.Forms.DataVisualization.Charting;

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
    class MSChartMain : MSChartPanel
    {
        /// <summary>
        /// 图表类型, 列图, 柱图, 折线图, 饼图等
        /// </summary>
        public MSChartType ChartType { get; set; }

        /// <summary>
        /// 列图, 柱图的堆积类型
        /// </summary>
        public StackedType StackedType { get; set; }
        /// <summary>
        /// 饼图的空心设置
        /// </summary>
        public int DoughnutRadius { get; set; }

        /// <summary>
        /// 折线图的张力设置
        /// </summary>
        public double LineTension { get; set; }

        /// <summary>
        /// 图表的系列显示颜色
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        /// <summary>
        /// 图表的多层级分隔符
        /// </summary>
        public string LevelSplit { get; set; }

        public MSChartMain()
        {
            this.BackSecondaryColor = new MSChartColor("#D3DFF0");
            this.BackColor = new MSChartColor(System.Drawing.Color.White);
            this.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.TopBottom;
            this.BackHatchStyle = ChartHatchStyle.None;
            this.BorderColor = new MSChartColor(26, 59, 105);
            this.BorderWidth = 1;
            this.BorderDashStyle = ChartDashStyle.Solid;

            Palette = ChartColorPalette.Pastel;

            LevelSplit = "/";

            ChartType = MSChartType.Column;

            StackedType = StackedType.None;

            DoughnutRadius = 100;

            LineTension = 0.4;
        }

        public SeriesChartType GetChartType()
        {
            if (ChartType == MSChartType.Column)
            {
                switch (StackedType)
                {
                    case StackedType.None:
                        return SeriesChartType.Column;
                    case StackedType.Stacked:
                        return SeriesChartType.StackedColumn;
                    case StackedType.Stacked100:
                        return SeriesChartType.StackedColumn100;
                }
            }
            else if (ChartType == MSChartType.Bar)
            {
                switch (StackedType)
                {
                    case StackedType.None:
                        return SeriesChartType.Bar;
                    case StackedType.Stacked:
                        return SeriesChartType.StackedBar;
                    case StackedType.Stacked100:
                        return SeriesChartType.StackedBar100;
                }
            }
            else if (ChartType == MSChartType.Line)
            {
                if (LineTension >= 1 || LineTension <= 0)
                {
                    return SeriesChartType.Line;
                }
                else
                {
                    return SeriesChartType.Spline;
                }
            }
            else if (ChartType == MSChartType.Pie)
            {
                if (DoughnutRadius >= 100)
                {
                    return SeriesChartType.Pie;
                }
                else
                {
                    return SeriesChartType.Doughnut;
                }
            }
            else if (ChartType == MSChartType.Area)
            {
                if (LineTension > 0 && LineTension < 1)
                {
                    return SeriesChartType.SplineArea;
                }
                else
                {
                    switch (StackedType)
                    {
                        case StackedType.None:
                            return SeriesChartType.Area;
                        case StackedType.Stacked:
                            return SeriesChartType.StackedArea;
                        case StackedType.Stacked100:
                            return SeriesChartType.StackedArea100;
                    }
                }
            }
            else if (ChartType == MSChartType.Range)
            {
                if (LineTension >= 1)
                {
                    return SeriesChartType.Range;
                }
                else
                {
                    return SeriesChartType.SplineRange;
                }
            }
            else if (ChartType == MSChartType.Point)
            {
                return SeriesChartType.Point;
            }
            else if (ChartType == MSChartType.Polar)
            {
                return SeriesChartType.Polar;
            }
            else if (ChartType == MSChartType.Radar)
            {
                return SeriesChartType.Radar;
            }

            return SeriesChartType.Column;
        }
    }
}
