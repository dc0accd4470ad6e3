// Stand-in for System.Windows.Forms.DataVisualization (see the .csproj): the chart elements and collections
// 017 sets up. They hold their settings; Chart.cs draws them plainly.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Elements looked up by name; a name may be used once.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement, new()
    {
        public T Add(string name)
        {
            T item = new T { Name = name };
            Add(item);
            return item;
        }

        public T this[string name]
        {
            get
            {
                int index = IndexOf(name);
                if (index < 0)
                {
                    throw new ArgumentException("No chart element named '" + name + "'.");
                }
                return this[index];
            }
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == name)
                {
                    return i;
                }
            }
            return -1;
        }

        protected override void InsertItem(int index, T item)
        {
            if (IndexOf(item.Name) >= 0)
            {
                throw new ArgumentException("A chart element named '" + item.Name + "' already exists.");
            }
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// Back, border and position, shared by areas and legends.
    /// </summary>
    public abstract class ChartPanelElement : ChartNamedElement
    {
        protected ChartPanelElement()
        {
            Position = new ElementPosition();
        }

        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public ElementPosition Position { get; private set; }
    }

    public class ElementPosition
    {
        public ElementPosition()
        {
            Auto = true;
        }

        public bool Auto { get; set; }

        public float X { get; private set; }

        public float Y { get; private set; }

        public float Width { get; private set; }

        public float Height { get; private set; }

        /// <summary>
        /// Position in percent of the chart.
        /// </summary>
        public void FromRectangleF(RectangleF rect)
        {
            X = rect.X;
            Y = rect.Y;
            Width = rect.Width;
            Height = rect.Height;
            Auto = false;
        }

        public RectangleF ToRectangleF()
        {
            return new RectangleF(X, Y, Width, Height);
        }
    }

    /// <summary>
    /// Every setting here starts at 0, false or None, while the library starts Inclination and
    /// Rotation at 30 and PointDepth and PointGapDepth at 100, among other non-zero defaults.
    /// </summary>
    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public LightStyle LightStyle { get; set; }
        public bool IsClustered { get; set; }
        public int PointDepth { get; set; }
        public int PointGapDepth { get; set; }
        public int Inclination { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }

    public class LabelStyle
    {
        public bool IsEndLabelVisible { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class Axis
    {
        public Axis()
        {
            Enabled = AxisEnabled.Auto;
            LabelStyle = new LabelStyle { ForeColor = Color.Black };
            MajorGrid = new Grid { Enabled = true, LineColor = Color.Black, LineWidth = 1 };
            LineColor = Color.Black;
            LineWidth = 1;
        }

        public AxisEnabled Enabled { get; set; }
        public LabelStyle LabelStyle { get; private set; }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
        public AxisArrowStyle ArrowStyle { get; set; }
        /// <summary>
        /// IsMarginVisible starts false in this stub, where the library's axes start with it true,
        /// so unset margins differ.
        /// </summary>
        public bool IsMarginVisible { get; set; }
        public string Title { get; set; }
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; }
        public StringAlignment TitleAlignment { get; set; }
        public Grid MajorGrid { get; private set; }
    }

    public class ChartArea : ChartPanelElement
    {
        public ChartArea()
        {
            Area3DStyle = new ChartArea3DStyle();
            AxisX = new Axis();
            AxisX2 = new Axis();
            AxisY = new Axis();
            AxisY2 = new Axis();
        }

        public ChartArea3DStyle Area3DStyle { get; private set; }
        public Axis AxisX { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
    }

    public class Legend : ChartPanelElement
    {
        public Legend()
        {
            Docking = Docking.Right;
        }

        public Docking Docking { get; set; }
        /// <summary>
        /// Starts at Column here, the enum's first member, while the library's legends start at
        /// Table.
        /// </summary>
        public LegendStyle LegendStyle { get; set; }
        public StringAlignment Alignment { get; set; }
        public LegendTableStyle TableStyle { get; set; }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
    }

    public class Title : ChartNamedElement
    {
        public Title()
        {
            Position = new ElementPosition();
            ForeColor = Color.Black;
        }

        public string Text { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        /// <summary>
        /// Starts at 0 here, which names no ContentAlignment member, while the library's titles
        /// start at MiddleCenter.
        /// </summary>
        public ContentAlignment Alignment { get; set; }
        public ElementPosition Position { get; private set; }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
    }

    public class DataPoint
    {
        public double XValue { get; set; }

        public double[] YValues { get; set; }

        /// <summary>
        /// The X value when it was bound as text.
        /// </summary>
        public string AxisLabel { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// One point per X value, taking one Y value from each of yValues in turn. Each sequence is
        /// reset first, so one enumerable may be bound again to another series.
        /// </summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            IEnumerator x = Start(xValue);
            IEnumerator[] ys = new IEnumerator[yValues.Length];
            for (int i = 0; i < ys.Length; i++)
            {
                ys[i] = Start(yValues[i]);
            }
            while (x.MoveNext())
            {
                DataPoint point = new DataPoint { YValues = new double[ys.Length] };
                if (x.Current is string)
                {
                    point.AxisLabel = (string)x.Current;
                }
                else
                {
                    point.XValue = Convert.ToDouble(x.Current);
                }
                for (int i = 0; i < ys.Length; i++)
                {
                    if (!ys[i].MoveNext())
                    {
                        throw new ArgumentException("Fewer Y values than X values.");
                    }
                    point.YValues[i] = Convert.ToDouble(ys[i].Current);
                }
                Add(point);
            }
        }

        private static IEnumerator Start(IEnumerable values)
        {
            IEnumerator enumerator = values.GetEnumerator();
            try
            {
                enumerator.Reset();
            }
            catch (NotSupportedException)
            {
            }
            return enumerator;
        }
    }

    public class Series : ChartNamedElement
    {
        private readonly Dictionary<string, string> _customProperties = new Dictionary<string, string>();

        public Series()
            : this(null)
        {
        }

        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection();
            ChartType = SeriesChartType.Column;
            YValuesPerPoint = 1;
            Enabled = true;
            IsVisibleInLegend = true;
        }

        /// <summary>
        /// Custom properties such as "PointWidth" or "PieLabelStyle"; null when not set.
        /// </summary>
        public string this[string name]
        {
            get
            {
                string value;
                return _customProperties.TryGetValue(name, out value) ? value : null;
            }
            set { _customProperties[name] = value; }
        }

        public DataPointCollection Points { get; private set; }
        public SeriesChartType ChartType { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public bool Enabled { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        /// <summary>
        /// Starts at 0 in this stub, while the library's series start at 1, which is also the line
        /// width for line charts.
        /// </summary>
        public int BorderWidth { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public int YValuesPerPoint { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        public bool IsValueShownAsLabel { get; set; }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
    }
}
