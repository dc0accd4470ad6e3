// Stand-in for System.Windows.Forms.DataVisualization (see the .csproj): the Chart control. It keeps the
// areas, series, legends and titles it is given and draws them plainly (no 3D, hatching or custom
// properties): columns for column and bar types, pies for pie types, lines for the rest.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartPaintEventArgs : EventArgs
    {
        public ChartPaintEventArgs(object chartElement)
        {
            ChartElement = chartElement;
        }

        public object ChartElement { get; private set; }
    }

    public class Chart : Control
    {
        private static readonly Color[] PaletteColors =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105),
            Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75)
        };

        public Chart()
        {
            ChartAreas = new ChartAreaCollection();
            Legends = new LegendCollection();
            Titles = new TitleCollection();
            Series = new SeriesCollection();
            DataManipulator = new DataManipulator(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public event EventHandler<ChartPaintEventArgs> PrePaint;

        public ChartAreaCollection ChartAreas { get; private set; }
        public LegendCollection Legends { get; private set; }
        public TitleCollection Titles { get; private set; }
        public SeriesCollection Series { get; private set; }
        public DataManipulator DataManipulator { get; private set; }
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public Color BorderColor { get; set; }
        public int BorderlineWidth { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        /// <summary>
        /// Palette is only stored: drawing always takes its colours from PaletteColors in order,
        /// whereas the library's Chart picks its colours from the chosen ChartColorPalette.
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            ImageFormat[] formats = { ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Bmp, ImageFormat.Tiff, ImageFormat.Gif };
            using (Bitmap bitmap = new Bitmap(Math.Max(1, Width), Math.Max(1, Height)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Render(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }
                bitmap.Save(imageFileName, formats[(int)format]);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics, ClientRectangle);
        }

        /// <summary>
        /// Series without a colour take the next palette colour before PrePaint is raised, as the
        /// handlers read Series.Color.
        /// </summary>
        private void Render(Graphics g, Rectangle bounds)
        {
            // Unlike the library's Chart, which leaves Series.Color empty unless
            // ApplyPaletteColors is called, this stub writes a palette colour into each uncoloured
            // series on every render; series i takes PaletteColors[i % 9], so the tenth series
            // gets the first colour again.
            for (int i = 0; i < Series.Count; i++)
            {
                if (Series[i].Color.IsEmpty)
                {
                    Series[i].Color = PaletteColors[i % PaletteColors.Length];
                }
            }
            // PrePaint is raised once per render, with the chart itself as ChartElement and before
            // anything is drawn here; the library raises it for each chart element in turn and
            // also hands over the chart graphics and the element's position.
            PrePaint?.Invoke(this, new ChartPaintEventArgs(this));
            Fill(g, bounds, BackColor, BackSecondaryColor, BackGradientStyle);
            if (BorderlineWidth > 0 && BorderColor.A > 0)
            {
                using (Pen pen = new Pen(BorderColor, BorderlineWidth))
                {
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }
            RectangleF rest = new RectangleF(bounds.X + 4, bounds.Y + 4, bounds.Width - 8, bounds.Height - 8);
            foreach (Title title in Titles)
            {
                Font font = title.Font ?? Font;
                SizeF size = g.MeasureString(title.Text ?? "", font);
                using (Brush brush = new SolidBrush(title.ForeColor))
                {
                    g.DrawString(title.Text ?? "", font, brush, rest.X + (rest.Width - size.Width) / 2, rest.Y);
                }
                rest = new RectangleF(rest.X, rest.Y + size.Height + 4, rest.Width, rest.Height - size.Height - 4);
            }
            foreach (Legend legend in Legends)
            {
                rest = DrawLegend(g, legend, rest);
            }
            List<ChartArea> auto = ChartAreas.Where(a => a.Position.Auto).ToList();
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                ChartArea area = ChartAreas[i];
                RectangleF rect;
                if (area.Position.Auto)
                {
                    float width = rest.Width / auto.Count;
                    rect = new RectangleF(rest.X + auto.IndexOf(area) * width, rest.Y, width, rest.Height);
                }
                else
                {
                    RectangleF p = area.Position.ToRectangleF();
                    rect = new RectangleF(bounds.X + p.X * bounds.Width / 100, bounds.Y + p.Y * bounds.Height / 100, p.Width * bounds.Width / 100, p.Height * bounds.Height / 100);
                }
                DrawArea(g, area, rect);
            }
        }

        private static void Fill(Graphics g, RectangleF rect, Color back, Color secondary, GradientStyle style)
        {
            if (rect.Width < 1 || rect.Height < 1 || back.A == 0 && secondary.A == 0)
            {
                return;
            }
            Brush brush = style == GradientStyle.None || secondary.IsEmpty
                ? (Brush)new SolidBrush(back)
                : new LinearGradientBrush(rect, back, secondary, style == GradientStyle.LeftRight ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical);
            using (brush)
            {
                g.FillRectangle(brush, rect);
            }
        }

        private static bool IsPie(SeriesChartType type)
        {
            return type == SeriesChartType.Pie || type == SeriesChartType.Doughnut;
        }

        private static bool IsColumn(SeriesChartType type)
        {
            return type.ToString().Contains("Column") || type.ToString().Contains("Bar");
        }

        /// <summary>
        /// Entries are the legend's series, or the points of a pie series. The legend takes its
        /// docked side of the rectangle and the rest is returned.
        /// </summary>
        private RectangleF DrawLegend(Graphics g, Legend legend, RectangleF rest)
        {
            List<KeyValuePair<string, Color>> items = new List<KeyValuePair<string, Color>>();
            foreach (Series series in Series.Where(s => s.Legend == legend.Name && s.IsVisibleInLegend && s.Enabled))
            {
                if (IsPie(series.ChartType))
                {
                    for (int i = 0; i < series.Points.Count; i++)
                    {
                        items.Add(new KeyValuePair<string, Color>(series.Points[i].AxisLabel ?? series.Points[i].XValue.ToString(), PaletteColors[i % PaletteColors.Length]));
                    }
                }
                else
                {
                    items.Add(new KeyValuePair<string, Color>(string.IsNullOrEmpty(series.LegendText) ? series.Name : series.LegendText, series.Color));
                }
            }
            if (items.Count == 0)
            {
                return rest;
            }
            float lineHeight = Font.Height + 4;
            float itemWidth = items.Max(item => g.MeasureString(item.Key, Font).Width) + 20;
            bool vertical = legend.Docking == Docking.Left || legend.Docking == Docking.Right;
            float width = vertical ? itemWidth : Math.Min(rest.Width, itemWidth * items.Count);
            float height = vertical ? lineHeight * items.Count : lineHeight;
            float x = legend.Docking == Docking.Right ? rest.Right - width : legend.Docking == Docking.Left ? rest.X : rest.X + (rest.Width - width) / 2;
            float y = legend.Docking == Docking.Bottom ? rest.Bottom - height : legend.Docking == Docking.Top ? rest.Y : rest.Y + (rest.Height - height) / 2;
            for (int i = 0; i < items.Count; i++)
            {
                float ix = vertical ? x : x + i * itemWidth;
                float iy = vertical ? y + i * lineHeight : y;
                using (Brush brush = new SolidBrush(items[i].Value))
                {
                    g.FillRectangle(brush, ix, iy + 3, 12, lineHeight - 8);
                }
                g.DrawString(items[i].Key, Font, Brushes.Black, ix + 16, iy + 1);
            }
            switch (legend.Docking)
            {
                case Docking.Right: return new RectangleF(rest.X, rest.Y, rest.Width - width - 4, rest.Height);
                case Docking.Left: return new RectangleF(rest.X + width + 4, rest.Y, rest.Width - width - 4, rest.Height);
                case Docking.Top: return new RectangleF(rest.X, rest.Y + height + 4, rest.Width, rest.Height - height - 4);
                default: return new RectangleF(rest.X, rest.Y, rest.Width, rest.Height - height - 4);
            }
        }

        private void DrawArea(Graphics g, ChartArea area, RectangleF rect)
        {
            Fill(g, rect, area.BackColor, area.BackSecondaryColor, area.BackGradientStyle);
            List<Series> list = Series.Where(s => s.ChartArea == area.Name && s.Enabled).ToList();
            Series pie = list.FirstOrDefault(s => IsPie(s.ChartType));
            if (pie != null)
            {
                DrawPie(g, pie, rect);
                return;
            }
            int count = list.Count == 0 ? 0 : list.Max(s => s.Points.Count);
            if (count == 0)
            {
                return;
            }
            bool stacked = list.Any(s => s.ChartType.ToString().StartsWith("Stacked"));
            double max = 0, min = 0;
            for (int p = 0; p < count; p++)
            {
                double up = 0, down = 0;
                foreach (Series s in list.Where(s => p < s.Points.Count))
                {
                    foreach (double y in s.Points[p].YValues)
                    {
                        up = stacked ? up + Math.Max(0, y) : Math.Max(up, y);
                        down = stacked ? down + Math.Min(0, y) : Math.Min(down, y);
                    }
                }
                max = Math.Max(max, up);
                min = Math.Min(min, down);
            }
            if (max == min)
            {
                max = min + 1;
            }
            RectangleF plot = new RectangleF(rect.X + 40, rect.Y + 8, rect.Width - 48, rect.Height - 8 - 2 * Font.Height);
            Func<double, float> toY = v => (float)(plot.Bottom - (v - min) / (max - min) * plot.Height);
            float slot = plot.Width / count;
            using (Pen axisPen = new Pen(area.AxisY.LineColor.IsEmpty ? Color.Black : area.AxisY.LineColor))
            {
                if (area.AxisY.Enabled != AxisEnabled.False)
                {
                    g.DrawLine(axisPen, plot.X, plot.Y, plot.X, plot.Bottom);
                    g.DrawString(max.ToString("0.##"), Font, Brushes.Black, rect.X, plot.Y - 4);
                    g.DrawString(min.ToString("0.##"), Font, Brushes.Black, rect.X, plot.Bottom - Font.Height);
                }
                if (area.AxisX.Enabled != AxisEnabled.False)
                {
                    g.DrawLine(axisPen, plot.X, toY(0), plot.Right, toY(0));
                }
            }
            Series labels = list.First(s => s.Points.Count == count);
            for (int p = 0; p < count; p++)
            {
                string text = labels.Points[p].AxisLabel ?? labels.Points[p].XValue.ToString();
                g.DrawString(text, Font, Brushes.Black, plot.X + p * slot + (slot - g.MeasureString(text, Font).Width) / 2, plot.Bottom + 2);
            }
            List<Series> columns = list.Where(s => IsColumn(s.ChartType)).ToList();
            double[] stackUp = new double[count];
            for (int c = 0; c < columns.Count; c++)
            {
                float width = stacked ? slot * 0.6f : slot * 0.8f / columns.Count;
                using (Brush brush = new SolidBrush(columns[c].Color))
                {
                    for (int p = 0; p < columns[c].Points.Count; p++)
                    {
                        double y = columns[c].Points[p].YValues[0];
                        double bottom = stacked ? stackUp[p] : 0;
                        stackUp[p] = bottom + y;
                        float x = stacked ? plot.X + p * slot + slot * 0.2f : plot.X + p * slot + slot * 0.1f + c * width;
                        float top = Math.Min(toY(bottom), toY(bottom + y));
                        g.FillRectangle(brush, x, top, width, Math.Abs(toY(bottom) - toY(bottom + y)));
                        if (columns[c].IsValueShownAsLabel)
                        {
                            g.DrawString(y.ToString("0.##"), Font, Brushes.Black, x, top - Font.Height);
                        }
                    }
                }
            }
            foreach (Series s in list.Where(s => !IsColumn(s.ChartType)))
            {
                PointF[] points = s.Points.Select((point, p) => new PointF(plot.X + p * slot + slot / 2, toY(point.YValues[0]))).ToArray();
                using (Pen pen = new Pen(s.Color, Math.Max(2, s.BorderWidth)))
                {
                    if (points.Length > 1 && s.ChartType != SeriesChartType.Point)
                    {
                        g.DrawLines(pen, points);
                    }
                    foreach (PointF point in points)
                    {
                        g.DrawEllipse(pen, point.X - 3, point.Y - 3, 6, 6);
                    }
                }
            }
        }

        private void DrawPie(Graphics g, Series series, RectangleF rect)
        {
            double total = series.Points.Sum(p => Math.Abs(p.YValues[0]));
            float size = Math.Min(rect.Width, rect.Height) - 16;
            if (total <= 0 || size <= 0)
            {
                return;
            }
            RectangleF circle = new RectangleF(rect.X + (rect.Width - size) / 2, rect.Y + (rect.Height - size) / 2, size, size);
            float start = -90;
            for (int i = 0; i < series.Points.Count; i++)
            {
                float sweep = (float)(Math.Abs(series.Points[i].YValues[0]) / total * 360);
                using (Brush brush = new SolidBrush(Color.FromArgb(series.Color.A, PaletteColors[i % PaletteColors.Length])))
                {
                    g.FillPie(brush, circle.X, circle.Y, circle.Width, circle.Height, start, sweep);
                }
                start += sweep;
            }
            if (series.ChartType == SeriesChartType.Doughnut)
            {
                float hole = size / 2;
                g.FillEllipse(Brushes.White, circle.X + hole / 2, circle.Y + hole / 2, hole, hole);
            }
        }
    }

    /// <summary>
    /// Formulas over series: only Forecasting, with linear regression.
    /// </summary>
    public class DataManipulator
    {
        private readonly Chart _chart;

        internal DataManipulator(Chart chart)
        {
            _chart = chart;
        }

        /// <summary>
        /// parameters "Linear,period,approxError,forecastError"; inputSeries "Name:Y"; outputSeries
        /// "Forecast:Y,Range:Y,Range:Y2". The forecast holds the fitted line over the input points and
        /// period points beyond them; the range holds the line minus and plus the standard error.
        /// </summary>
        public void FinancialFormula(FinancialFormula formulaName, string parameters, string inputSeries, string outputSeries)
        {
            // formulaName is not read, so any formula the library offers runs here as this linear
            // forecast; of the parameters only the regression type and the period are used, while
            // the library also reads the two error flags.
            string[] args = parameters.Split(',');
            if (args[0].Trim() != "Linear")
            {
                throw new NotSupportedException("Only linear forecasting is available: " + args[0]);
            }
            int period = int.Parse(args[1]);
            double[] ys = _chart.Series[inputSeries.Split(':')[0]].Points.Select(p => p.YValues[0]).ToArray();
            int n = ys.Length;
            double meanX = (n + 1) / 2.0, meanY = ys.Average();
            double sxx = 0, sxy = 0;
            for (int i = 0; i < n; i++)
            {
                sxx += (i + 1 - meanX) * (i + 1 - meanX);
                sxy += (i + 1 - meanX) * (ys[i] - meanY);
            }
            double slope = sxx == 0 ? 0 : sxy / sxx;
            double error = n > 2 ? Math.Sqrt(ys.Select((y, i) => Math.Pow(y - (meanY + slope * (i + 1 - meanX)), 2)).Sum() / (n - 2)) : 0;
            string[] outputs = outputSeries.Split(',');
            DataPointCollection line = _chart.Series[outputs[0].Split(':')[0]].Points;
            // Only the first two output names are read: the range series comes from the second
            // entry and gets both Y values of each point, lower bound first, while the third
            // entry's series name is ignored; the library writes each output to the series and Y
            // value it names.
            DataPointCollection range = outputs.Length > 2 ? _chart.Series[outputs[1].Split(':')[0]].Points : null;
            line.Clear();
            range?.Clear();
            for (int x = 1; x <= n + period; x++)
            {
                double y = meanY + slope * (x - meanX);
                line.Add(new DataPoint { XValue = x, YValues = new[] { y } });
                range?.Add(new DataPoint { XValue = x, YValues = new[] { y - error, y + error } });
            }
        }
    }
}
