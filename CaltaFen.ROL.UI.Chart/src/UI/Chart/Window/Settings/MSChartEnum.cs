namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum MSChartAreaDrawingStyle
    {
        Circle,
        Polygon
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum MSChartCircularLabelsStyle
    {
        Circular,
        Radial,
        Horizontal
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum MSChartDrawingStyle
    {
        Cylinder,
        Square,
        Default
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum MSChartLableFormatType
    {
        None,
        Value,
        Percent,
        Description,
        DescriptionValue,
        DescriptionPercent,
        DescriptionPercentSum,
        DescriptionValuePercentSum
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum MSChartLegendPosition
    {
        Top,
        Right,
        Bottom,
        Left,
        None
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum MSChartPieDrawingStyle
    {
        Default,
        SoftEdge,
        Concave
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum MSChartPieLabelStyle
    {
        Inside,
        Outside,
        Disabled
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum MSChartPieLayout
    {
        Grid,
        Stacked,
        Steps
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum MSChartPolarDrawingStyle
    {
        Line,
        Marker
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum MSChartRadarDrawingStyle
    {
        Area,
        Line,
        Marker
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum MSChartType
    {
        Column,
        Bar,
        Pie,
        Line,
        Area,
        Range,
        Point,
        Radar,
        Polar
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum RegressionType
    {
        Linear,
        Polynomial,
        Exponential,
        Logarithmic,
        Power
    }

#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
        enum StackedType
    {
        None,
        Stacked,
        Stacked100
    }
}
