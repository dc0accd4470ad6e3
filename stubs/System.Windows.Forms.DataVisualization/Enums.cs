// Stand-in for System.Windows.Forms.DataVisualization (see the .csproj): the enums 017 uses, with the members it names.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only some of the library's members appear in these enums, so their underlying numbers differ
    /// from the library's, and casting to or from int gives other members.
    /// </summary>
    public enum SeriesChartType
    {
        Point, Line, Spline, Column, StackedColumn, StackedColumn100, Bar, StackedBar, StackedBar100,
        Area, SplineArea, StackedArea, StackedArea100, Pie, Doughnut, Range, SplineRange, Radar, Polar
    }

    public enum GradientStyle { None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter }

    public enum ChartHatchStyle { None, BackwardDiagonal, Cross, DarkDownwardDiagonal, DarkHorizontal, DarkUpwardDiagonal, DarkVertical }

    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public enum ChartColorPalette { None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Chocolate, Fire, SeaGreen, BrightPastel }

    public enum LightStyle { None, Simplistic, Realistic }

    public enum AxisArrowStyle { None, Triangle, SharpTriangle, Lines }

    public enum AxisEnabled { Auto, True, False }

    public enum Docking { Top, Right, Bottom, Left }

    public enum LegendStyle { Column, Row, Table }

    public enum LegendTableStyle { Auto, Wide, Tall }

    public enum MarkerStyle { None, Circle }

    public enum ChartValueType { Auto, Double, String }

    public enum ChartImageFormat { Jpeg, Png, Bmp, Tiff, Gif }

    public enum FinancialFormula { Forecasting }
}
