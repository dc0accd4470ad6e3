/*
 * Builds a System.Windows.Forms.DataVisualization chart from an MSChartSetting and an
 * IChartDataResource. InitChart runs the steps in a fixed order: chart-wide appearance, one chart
 * area with its four axes, an optional legend, an optional title, then one series per data column.
 * Each series binds the row titles as X and that column's values as Y, and can get forecast series
 * added beside it. Every step is virtual, so derived helpers can replace any of them. The
 * constructor also hooks the chart's PrePaint event, which re-applies the configured opacity to
 * every series color before painting.
 */
using CaltaFen.ROL.UI.Chart.Window.Settings;
using System;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace CaltaFen.ROL.UI.Chart.Window
{
    public abstract class MSChartHelperBase
    {
        protected MSChart _chart;

        protected MSChartSetting chartSetting;

        protected IChartDataResource dataResource;

        /// <summary>
        /// Keeps the same chart, setting and data references the owning MSChart holds; every later
        /// step reads them, and the chart is dereferenced right here.
        /// </summary>
        protected MSChartHelperBase(MSChart _chart, MSChartSetting chartSetting, IChartDataResource dataResource)
        {
            this._chart = _chart;
            this.chartSetting = chartSetting;
            this.dataResource = dataResource;
            // Subscribing here ties the opacity pass to the chart for the helper's lifetime, so it
            // runs before each paint rather than once at setup.
            _chart.PrePaint += new EventHandler<ChartPaintEventArgs>(this.OnPrePaint);
        }

        /// <summary>
        /// Maps a label format choice to a Chart label keyword string: #VAL is the Y value, #VALX
        /// the X value, #PERCENT{P1} the point's share of the total with one decimal place, and
        /// #TOTAL the total. The combined formats put fixed captions before each part and join the
        /// parts with &lt;br /&gt; line breaks. A value not listed falls through to the empty
        /// string.
        /// </summary>
        public static string GetFormatLable(MSChartLableFormatType formatType)
        {
            switch (formatType)
            {
                case MSChartLableFormatType.Value:
                    return "#VAL";
                case MSChartLableFormatType.Percent:
                    return "#PERCENT{P1}";
                case MSChartLableFormatType.Description:
                    return "#VALX";
                case MSChartLableFormatType.DescriptionValue:
                    return "描述:#VALX<br />值:#VAL";
                case MSChartLableFormatType.DescriptionPercent:
                    return "描述:#VALX<br />百分比:#PERCENT{P1}";
                case MSChartLableFormatType.DescriptionPercentSum:
                    return "描述:#VALX<br />百分比:#PERCENT{P1}<br />总共:#TOTAL";
                case MSChartLableFormatType.DescriptionValuePercentSum:
                    return "描述:#VALX<br />值:#VAL<br />百分比:#PERCENT{P1}<br />总共:#TOTAL";
            }
            return "";
        }

        /// <summary>
        /// A Range series holds two Y values per point, which the forecasting formula in
        /// InitForecasing fills with the two bounds of the error band.
        /// </summary>
        protected virtual Series CreateForcasingErrorSeries(string seriesName)
        {
            return new Series(seriesName)
            {
                ChartType = SeriesChartType.Range,
                BorderColor = Color.FromArgb(180, 26, 59, 105),
                YValuesPerPoint = 2
            };
        }

        /// <summary>
        /// Receives the predicted values that the forecasting formula writes into its Y.
        /// </summary>
        protected virtual Series CreateForcasingLineSeries(string seriesName)
        {
            return new Series(seriesName)
            {
                ChartType = SeriesChartType.Line,
                ShadowColor = Color.FromArgb(64, 0, 0, 0),
                ShadowOffset = 1,
                YValuesPerPoint = 4,
                BorderWidth = 2
            };
        }

        protected virtual void InitAreas()
        {
            // Clearing first lets InitChart run again without stacking areas; the base builds only
            // Area0, the area that non-pie series are assigned in InitSeriesBase.
            this._chart.ChartAreas.Clear();
            this.InitOneArea(0);
        }

        /// <summary>
        /// Copies one axis setting onto a chart axis when the setting marks it visible.
        /// </summary>
        protected virtual void InitAxis(Axis _axis, MSChartAxis _axisSetting, string titletxt, bool isMarginVisible)
        {
            if (_axisSetting.Visiable)
            {
                _axis.Enabled = AxisEnabled.True;
                _axis.LabelStyle.IsEndLabelVisible = _axisSetting.IsEndLabelVisible;
                _axis.LineColor = _axisSetting.LineColor.ToColor();
                _axis.LineWidth = _axisSetting.LineWidth;
                _axis.LineDashStyle = _axisSetting.LineDashStyle;
                _axis.ArrowStyle = _axisSetting.ArrowStyle;
                _axis.IsMarginVisible = isMarginVisible;
                // The title is applied only when it is enabled and has text; InitAxises passes
                // null for the secondary axes, so X2 and Y2 never get a title from here.
                if (_axisSetting.Title.Visible && !string.IsNullOrEmpty(titletxt))
                {
                    _axis.Title = titletxt;
                    _axis.TitleFont = _axisSetting.Title.Font.ToFont();
                    // FontColor is an HTML color string, parsed by ColorTranslator.
                    _axis.TitleForeColor = ColorTranslator.FromHtml(_axisSetting.Title.Font.FontColor);
                    _axis.TitleAlignment = StringAlignment.Center;
                }
                // The grid's enabled flag follows the setting either way, but its line style is
                // copied only when the grid is shown.
                _axis.MajorGrid.Enabled = _axisSetting.MajorGrid.Visiable;
                if (_axisSetting.MajorGrid.Visiable)
                {
                    _axis.MajorGrid.LineColor = _axisSetting.MajorGrid.LineColor.ToColor();
                    _axis.MajorGrid.LineWidth = _axisSetting.MajorGrid.LineWidth;
                    _axis.MajorGrid.LineDashStyle = _axisSetting.MajorGrid.LineDashStyle;
                }
                _axis.LabelStyle.Font = _axisSetting.Lable.Font.ToFont();
                _axis.LabelStyle.ForeColor = ColorTranslator.FromHtml(_axisSetting.Lable.Font.FontColor);
                return;
            }
            // A hidden axis is only disabled; its other styling is left as it was.
            _axis.Enabled = AxisEnabled.False;
        }

        protected virtual void InitAxises(ChartArea _area, int colIndex)
        {
            // The primary X axis is titled with the data's row title and the primary Y with its
            // column title. The X margin setting applies to both X axes, while the Y axes always
            // keep a margin.
            this.InitAxis(_area.AxisX, this.chartSetting.Area.AxisX, this.dataResource.RowTitle, this.chartSetting.Area.IsMarginVisibleOfAxisX);
            this.InitAxis(_area.AxisX2, this.chartSetting.Area.AxisX2, null, this.chartSetting.Area.IsMarginVisibleOfAxisX);
            this.InitAxis(_area.AxisY, this.chartSetting.Area.AxisY, this.dataResource.ColTitle, true);
            this.InitAxis(_area.AxisY2, this.chartSetting.Area.AxisY2, null, true);
        }

        protected virtual ChartArea InitOneArea(int index)
        {
            // Index 0 gives Area0, the name InitSeriesBase assigns to series, so the two naming
            // schemes must stay in step.
            string chartAreaName = "Area" + index.ToString();
            this._chart.ChartAreas.Add(chartAreaName);
            // The area is fetched back by name after adding it, so the styling below applies to
            // the instance the chart stores.
            ChartArea _area = this._chart.ChartAreas[chartAreaName];
            _area.BackColor = this.chartSetting.Area.BackColor.ToColor();
            _area.BackSecondaryColor = this.chartSetting.Area.BackSecondaryColor.ToColor();
            _area.BackGradientStyle = this.chartSetting.Area.BackGradientStyle;
            _area.BackHatchStyle = this.chartSetting.Area.BackHatchStyle;
            _area.BorderColor = this.chartSetting.Area.BorderColor.ToColor();
            _area.BorderWidth = this.chartSetting.Area.BorderWidth;
            _area.BorderDashStyle = this.chartSetting.Area.BorderDashStyle;
            _area.Position.Auto = true;
            _area.Area3DStyle.Enable3D = this.chartSetting.Area.Enable3D;
            _area.Area3DStyle.LightStyle = this.chartSetting.Area.LightStyle;
            _area.Area3DStyle.IsClustered = this.chartSetting.Area.IsClustered;
            _area.Area3DStyle.PointDepth = this.chartSetting.Area.PointDepth;
            _area.Area3DStyle.PointGapDepth = this.chartSetting.Area.PointGapDepth;
            // Inclination takes the RotateX setting and Rotation takes RotateY; the wall width is
            // fixed at 0 whatever the settings say.
            _area.Area3DStyle.Inclination = this.chartSetting.Area.RotateX;
            _area.Area3DStyle.Rotation = this.chartSetting.Area.RotateY;
            _area.Area3DStyle.WallWidth = 0;
            // Axes are styled last, once the area exists in the chart.
            this.InitAxises(_area, index);
            return _area;
        }

        protected virtual void InitForecasing(Series curSeries)
        {
            // Nothing is added when forecasting is off.
            if (this.chartSetting.Forecasing.Enable)
            {
                // Both helper series are named after the source series, e.g. a series Sales2
                // yields Sales2ForcasingLine and Sales2ForcasingErrorRange, so the names stay
                // unique per column.
                Series seriesForcasingLine = this.CreateForcasingLineSeries(curSeries.Name + "ForcasingLine");
                Series seriesForcasingErrorRange = this.CreateForcasingErrorSeries(curSeries.Name + "ForcasingErrorRange");
                this._chart.Series.Add(seriesForcasingLine);
                // The error band is inserted at the source series' index, ahead of it in the
                // collection, so it is drawn first and sits behind the data; the line is appended
                // at the end.
                this._chart.Series.Insert(this._chart.Series.IndexOf(curSeries), seriesForcasingErrorRange);
                // The Forecasting formula reads the source series' Y values and writes the
                // predictions into the line's Y and the band bounds into the band's Y and Y2,
                // using the parameter string built from the forecasting settings. The source
                // points must already be bound when this runs.
                this._chart.DataManipulator.FinancialFormula(FinancialFormula.Forecasting, this.chartSetting.Forecasing.ToForecasingParameterString(), curSeries.Name + ":Y", seriesForcasingLine.Name + ":Y," + seriesForcasingErrorRange.Name + ":Y," + seriesForcasingErrorRange.Name + ":Y2");
                // The band is always computed, but it is shown only if either error flag is set.
                seriesForcasingErrorRange.Enabled = (this.chartSetting.Forecasing.Error || this.chartSetting.Forecasing.ForecasingError);
            }
        }

        protected virtual void InitItems()
        {
            // Series are cleared so that repeated InitChart calls rebuild the series rather than
            // append to them.
            this._chart.Series.Clear();
            // One title sequence is shared as the X values of every series, and the level split
            // setting is passed to it.
            TitleDataEnumerable titleEnumerable = new TitleDataEnumerable(this.dataResource, this.chartSetting.Main.LevelSplit, true);
            int colCount = this.dataResource.ColCount;
            bool isRange = this.chartSetting.Main.ChartType == MSChartType.Range;
            for (int i = 0; i < colCount; i++)
            {
                string colTitle = this.dataResource.GetColTitle(i, this.chartSetting.Main.LevelSplit);
                // The column index is appended even when a title exists, so two columns with the
                // same title still get distinct series names, e.g. a title Sales at column 2 gives
                // Sales2. An empty title falls back to a fixed prefix plus the index.
                string colSeriesName = string.IsNullOrEmpty(colTitle) ? ("项" + i.ToString()) : (colTitle + i.ToString());
                this._chart.Series.Add(colSeriesName);
                Series series = this._chart.Series[colSeriesName];
                // Styling runs before binding; the two map-area hooks are empty in this class and
                // exist for derived helpers.
                this.InitSeriesBase(series, i);
                this.InitSeriesUniqueAttributes(series, i);
                this.InitMapAreaAttributes(series, i);
                this.InitLegendMapAreaAttributes(series, i);
                FieldDataEnumerable yEnumerable = new FieldDataEnumerable(this.dataResource, i);
                // A Range chart consumes columns in pairs as its two Y values and skips the second
                // column with i++. With five columns the series use (0,1), (2,3), then column 4
                // alone with a single Y value.
                if (isRange && i + 1 < colCount)
                {
                    FieldDataEnumerable yEnumerable2 = new FieldDataEnumerable(this.dataResource, i + 1);
                    series.Points.DataBindXY(titleEnumerable, yEnumerable, yEnumerable2);
                    i++;
                }
                else
                {
                    series.Points.DataBindXY(titleEnumerable, yEnumerable);
                }
                // Runs after binding because the formula reads the bound points.
                this.InitForecasing(series);
            }
        }

        protected virtual void InitLegend()
        {
            // With position None no legend is created, and InitSeriesBase then leaves the series
            // without a legend name.
            if (this.chartSetting.Legend.Position != MSChartLegendPosition.None)
            {
                // Evaluates to Legend0, the name series are pointed at in InitSeriesBase.
                string legendName = "Legend" + 0;
                this._chart.Legends.Add(legendName);
                Legend _legend = this._chart.Legends[legendName];
                _legend.BackColor = this.chartSetting.Legend.BackColor.ToColor();
                _legend.BackSecondaryColor = this.chartSetting.Legend.BackSecondaryColor.ToColor();
                _legend.BackGradientStyle = this.chartSetting.Legend.BackGradientStyle;
                _legend.BackHatchStyle = this.chartSetting.Legend.BackHatchStyle;
                _legend.BorderColor = this.chartSetting.Legend.BorderColor.ToColor();
                _legend.BorderWidth = this.chartSetting.Legend.BorderWidth;
                _legend.BorderDashStyle = this.chartSetting.Legend.BorderDashStyle;
                _legend.Position.Auto = true;
                _legend.Docking = Docking.Right;
                // The Right default is overwritten by parsing the position's enum name as a
                // Docking value. Every position other than None must therefore share a name with a
                // Docking member (Top, Bottom, Left or Right), or Enum.Parse throws.
                _legend.Docking = (Docking)Enum.Parse(typeof(Docking), this.chartSetting.Legend.Position.ToString());
                _legend.LegendStyle = this.chartSetting.Legend.Style;
                // Side legends align to the near edge, while top and bottom legends are centered.
                _legend.Alignment = ((this.chartSetting.Legend.Position == MSChartLegendPosition.Left || this.chartSetting.Legend.Position == MSChartLegendPosition.Right) ? StringAlignment.Near : StringAlignment.Center);
                _legend.TableStyle = this.chartSetting.Legend.TableStyle;
            }
        }

        protected virtual void InitLegendMapAreaAttributes(Series _series, int colIndex)
        {
        }

        protected virtual void InitMain()
        {
            // Width and Height come from the setting's top level and the other appearance values
            // from its Main section; the Palette supplies the series colors that the PrePaint pass
            // later gives an alpha.
            this._chart.Width = this.chartSetting.Width;
            this._chart.Height = this.chartSetting.Height;
            this._chart.BackColor = this.chartSetting.Main.BackColor.ToColor();
            this._chart.BackSecondaryColor = this.chartSetting.Main.BackSecondaryColor.ToColor();
            this._chart.BackGradientStyle = this.chartSetting.Main.BackGradientStyle;
            this._chart.BackHatchStyle = this.chartSetting.Main.BackHatchStyle;
            this._chart.BorderColor = this.chartSetting.Main.BorderColor.ToColor();
            this._chart.BorderlineWidth = this.chartSetting.Main.BorderWidth;
            this._chart.BorderlineDashStyle = this.chartSetting.Main.BorderDashStyle;
            this._chart.Palette = this.chartSetting.Main.Palette;
        }

        protected virtual void InitMapAreaAttributes(Series _series, int colIndex)
        {
        }

        protected virtual void InitSeriesBase(Series _series, int colIndex)
        {
            // For pie charts each column is placed in its own area named by its index, and only
            // the first column appears in the legend. Other chart types put every series in Area0.
            if (this.chartSetting.Main.ChartType == MSChartType.Pie)
            {
                _series.ChartArea = "Area" + colIndex.ToString();
                if (colIndex > 0)
                {
                    _series.IsVisibleInLegend = false;
                }
                else if (this.chartSetting.Legend.Position != MSChartLegendPosition.None)
                {
                    _series.Legend = "Legend0";
                }
            }
            else
            {
                _series.ChartArea = "Area0";
                if (this.chartSetting.Legend.Position != MSChartLegendPosition.None)
                {
                    _series.Legend = "Legend0";
                }
            }
            // A null column title becomes empty legend text.
            _series.LegendText = (this.dataResource.GetColTitle(colIndex, this.chartSetting.Main.LevelSplit) ?? "");
            _series.BorderColor = this.chartSetting.DataItem.BorderColor.ToColor();
            _series.BorderWidth = 1;
            // The setting's GetChartType converts the chart type for the control; X values are
            // stored as strings and Y values as doubles.
            _series.ChartType = this.chartSetting.Main.GetChartType();
            _series.XValueType = ChartValueType.String;
            _series.YValueType = ChartValueType.Double;
            _series.MarkerStyle = this.chartSetting.DataItem.MarkerStyle;
            _series.IsValueShownAsLabel = this.chartSetting.DataItem.ShowValue;
        }

        /// <summary>
        /// Writes custom properties by chart kind. For bar and column, DrawingStyle is written unless
        /// it is Square, the plain bar the chart draws with none, and the point label style is written
        /// only when it is not Left.
        /// </summary>
        protected virtual void InitSeriesUniqueAttributes(Series _series, int colIndex)
        {
            if (this.chartSetting.Main.ChartType == MSChartType.Bar || this.chartSetting.Main.ChartType == MSChartType.Column)
            {
                // PointWidth is written for both bar and column, whatever the drawing style.
                _series["PointWidth"] = this.chartSetting.BarAndColumn.PointWidth.ToString();
                if (this.chartSetting.BarAndColumn.DrawingStyle != MSChartDrawingStyle.Square)
                {
                    _series["DrawingStyle"] = this.chartSetting.BarAndColumn.DrawingStyle.ToString();
                    return;
                }
            }
            else
            {
                // Line, area and range series get a line tension; pie and any other unlisted type
                // fall through and receive no custom property.
                if (this.chartSetting.Main.ChartType == MSChartType.Line || this.chartSetting.Main.ChartType == MSChartType.Area || this.chartSetting.Main.ChartType == MSChartType.Range)
                {
                    _series["LineTension"] = this.chartSetting.Main.LineTension.ToString();
                    return;
                }
                if (this.chartSetting.Main.ChartType == MSChartType.Point)
                {
                    if (this.chartSetting.Point.LableStyle != MSChartPointLabelStyle.Left)
                    {
                        _series["LabelStyle"] = this.chartSetting.Point.LableStyle.ToString();
                        return;
                    }
                }
                else
                {
                    // Radar and polar both write AreaDrawingStyle and CircularLabelsStyle, but
                    // each reads them from its own settings section.
                    if (this.chartSetting.Main.ChartType == MSChartType.Radar)
                    {
                        _series["RadarDrawingStyle"] = this.chartSetting.Radar.RadarDrawingStyle.ToString();
                        _series["AreaDrawingStyle"] = this.chartSetting.Radar.AreaDrawingStyle.ToString();
                        _series["CircularLabelsStyle"] = this.chartSetting.Radar.CircularLabelsStyle.ToString();
                        return;
                    }
                    if (this.chartSetting.Main.ChartType == MSChartType.Polar)
                    {
                        _series["PolarDrawingStyle"] = this.chartSetting.Polar.PolarDrawingStyle.ToString();
                        _series["AreaDrawingStyle"] = this.chartSetting.Polar.AreaDrawingStyle.ToString();
                        _series["CircularLabelsStyle"] = this.chartSetting.Polar.CircularLabelsStyle.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Areas and the legend are built before the items, so the Area0 and Legend0 names that
        /// series are given already exist in the chart.
        /// </summary>
        public virtual void InitChart()
        {
            this.InitMain();
            this.InitAreas();
            this.InitLegend();
            this.InitTitle();
            this.InitItems();
        }

        protected virtual void InitTitle()
        {
            // Titles are cleared first, so Titles[0] below is the one just added.
            this._chart.Titles.Clear();
            // The title is shown only when it is enabled and the data supplies non-empty title
            // text.
            if (this.chartSetting.Title.Visible && !string.IsNullOrEmpty(this.dataResource.ChartTitle))
            {
                this._chart.Titles.Add("Default");
                Title _title = this._chart.Titles[0];
                _title.Text = this.dataResource.ChartTitle;
                _title.Font = this.chartSetting.Title.Font.ToFont();
                _title.ForeColor = ColorTranslator.FromHtml(this.chartSetting.Title.Font.FontColor);
                _title.Alignment = ContentAlignment.MiddleCenter;
                _title.Position.Auto = true;
            }
        }

        protected void OnPrePaint(object sender, ChartPaintEventArgs e)
        {
            // PrePaint fires for several chart elements; only the pass for the chart itself
            // recolors the series.
            if (e.ChartElement is MSChart)
            {
                MSChart _chart = (MSChart)e.ChartElement;
                foreach (Series item in _chart.Series)
                {
                    Color col = item.Color;
                    // Opacity is scaled to an alpha byte and truncated, e.g. 0.5 gives 127 and 1.0
                    // gives 255. Only the alpha changes and the RGB parts are kept.
                    byte opacity = (byte)(this.chartSetting.DataItem.Opacity * 255.0);
                    // Because this runs before every paint, the alpha is set afresh from the
                    // setting each time rather than compounded.
                    item.Color = Color.FromArgb(opacity, col.R, col.G, col.B);
                }
            }
        }
    }
}
