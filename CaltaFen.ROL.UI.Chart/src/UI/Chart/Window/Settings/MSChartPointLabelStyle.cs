/*
 * Lists the label positions, Auto first; renaming a member changes the value the chart receives.
 */
namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
    /// <summary>
    /// 点阵图值标签的位置, 名称即图表自定义属性 LabelStyle 的取值
    /// </summary>
    public enum MSChartPointLabelStyle
    {
        Auto,
        Top,
        Bottom,
        Right,
        Left,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
