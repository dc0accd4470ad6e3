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
    class MSChartPieAndDoughnut
    {
        /// <summary>
        /// 饼图或者是空心饼图的: Inside, Outside, Disabled
        /// </summary>
        public MSChartPieLabelStyle PieLableStyle { get; set; }

        /// <summary>
        /// 饼图或者是空心饼图的变化: Default, SoftEdge, Concave
        /// </summary>
        public MSChartPieDrawingStyle PieDrawingStyle { get; set; }

        /// <summary>
        /// 饼图或者是空心饼图的整体划分布局: Grid, Stacked, Steps
        /// </summary>
        public MSChartPieLayout Layout { get; set; }

        /// <summary>
        /// 收集离散的块为一起的?
        /// </summary>
        public bool IsCollectedSlice { get; set; }

        /// <summary>
        /// 是否收集离散的块为一起的阈值
        /// </summary>
        public int CollectedThreshold { get; set; }

        /// <summary>
        /// 收集离散的块后的图标显示的名称
        /// </summary>
        public string CollectedLabel { get; set; }

        /// <summary>
        /// 收集离散的块后的图标下标显示的名称
        /// </summary>
        public string CollectedLegendText { get; set; }

        /// <summary>
        /// 收集离散的块后的最终放在最后放大缩小一点的?
        /// </summary>
        public bool CollectedSliceExploded { get; set; }

        /// <summary>
        /// 收集离散的块后的显示的颜色
        /// </summary>
        public string CollectedColor { get; set; }

        public MSChartPieAndDoughnut()
        {
            this.PieLableStyle = MSChartPieLabelStyle.Inside;
            this.PieDrawingStyle = MSChartPieDrawingStyle.SoftEdge;
            this.Layout = MSChartPieLayout.Steps;

            this.IsCollectedSlice = true;
            this.CollectedThreshold = 5;
            this.CollectedLabel = "Other";
            this.CollectedLegendText = "Other";
            this.CollectedSliceExploded = true;
            this.CollectedColor = "Green";
        }

        public MSChartPieAndDoughnut(MSChartSetting chartSetting)
            : this()
        {
            if (chartSetting.Main.ChartType == MSChartType.Pie)
            {
                chartSetting.Area.BackColor = Consts.TransparentColor;
                chartSetting.Area.BackSecondaryColor = Consts.TransparentColor;
                chartSetting.Area.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.None;
            }
        }
    }
}
