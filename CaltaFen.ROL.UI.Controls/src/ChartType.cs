namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// Chart kinds; numbering starts at 1, so 0 is not a defined kind.
    /// </summary>
    public enum ChartType
    {
        /// <summary>
        /// 纵向柱状图
        /// </summary>
        VerticalBar = 1,
        /// <summary>
        /// 横向柱状图
        /// </summary>
        HorizontalBar = 2,
        /// <summary>
        /// 折线图
        /// </summary>
        Line = 3,
        /// <summary>
        /// 饼图
        /// </summary>
        Pie = 4,
    }
}
