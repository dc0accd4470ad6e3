/*
 * Checks that a ChartControl loaded through DynamicChartCreationLoad with a chart setting and a
 * small in-memory data resource builds the chart it shows, and that changes made from its toolbar
 * or its settings dialog reach that chart. Each test builds its own control and finds its child
 * controls by name: ShownChart returns the MSChart inside the panel named plChart, and Toolbar
 * returns the tool strip. GridData supplies three columns and two rows, and the tests expect one
 * series per column with one point per row, titled from the resource. The dialog test answers the
 * dialog from a Windows Forms timer, whose Tick runs on the message loop that shows the dialog
 * during the toolbar click.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CaltaFen.ROL.CS.Chart;
using CaltaFen.ROL.UI.Chart.Window;
using CaltaFen.ROL.UI.Chart.Window.Settings;
using Xunit;

namespace CaltaFen.ROL.UI.Chart.Tests
{
    public class ChartControlTests
    {
        /// <summary>
        /// Two-level row titles, so the level separator shows in the X labels.
        /// </summary>
        private class GridData : IChartDataResource
        {
            /// <summary>
            /// The array is indexed [row, column], so GetValue(colNum, rowNum) swaps its arguments
            /// when it reads it: column 2 of row 1 is 200.
            /// </summary>
            private readonly double[,] _values = { { 1, 10, 100 }, { 2, 20, 200 } };

            public int RowCount { get { return 2; } }
            public int ColCount { get { return 3; } }
            /// <summary>
            /// Joins the two levels with the separator the chart passes in; the first test expects
            /// "Y/R0", so the chart passes "/".
            /// </summary>
            public string GetRowTitle(int rowNum, string levelSplit) { return "Y" + levelSplit + "R" + rowNum; }
            public string GetColTitle(int colNum, string levelSplit) { return "C" + colNum; }
            public double GetValue(int colNum, int rowNum) { return _values[rowNum, colNum]; }
            public bool IsNumberCol(int colNum) { return true; }
            public string ChartTitle { get { return "Grid"; } }
            public string RowTitle { get { return "Rows"; } }
            public string ColTitle { get { return "Values"; } }
        }

        /// <summary>
        /// Find searches every level below the control for plChart, then takes the MSChart directly
        /// inside that panel; Single throws when there is none or more than one, so a chart that
        /// was never built or was added twice also fails the test.
        /// </summary>
        private static MSChart ShownChart(ChartControl control)
        {
            return control.Controls.Find("plChart", true).Single().Controls.OfType<MSChart>().Single();
        }

        /// <summary>
        /// Find matches the exact control name at any depth, and the cast fails if that control is
        /// not a ToolStrip.
        /// </summary>
        private static ToolStrip Toolbar(ChartControl control)
        {
            return (ToolStrip)control.Controls.Find("菜单栏toolStrip", true).Single();
        }

        [Fact]
        public void ChartFromDataResourceHasItsSeriesAndPoints()
        {
            var data = new GridData();
            var control = new ChartControl();
            // The chart is built during this call, so the assertions below can read it straight
            // away.
            control.DynamicChartCreationLoad(new MSChartSetting(MSChartType.Column), data);

            MSChart chart = ShownChart(control);
            // One series per data column, so 3 here.
            Assert.Equal(data.ColCount, chart.Series.Count);
            for (int c = 0; c < data.ColCount; c++)
            {
                Series series = chart.Series[c];
                Assert.Equal("C" + c, series.LegendText);
                Assert.Equal(SeriesChartType.Column, series.ChartType);
                Assert.Equal(data.RowCount, series.Points.Count);
                for (int r = 0; r < data.RowCount; r++)
                {
                    // Row titles become the X labels: for row 0 that is "Y" + "/" + "R0".
                    Assert.Equal("Y/R" + r, series.Points[r].AxisLabel);
                    // For example, series 1, point 0 reads GetValue(1, 0), which is _values[0, 1]
                    // = 10.
                    Assert.Equal(data.GetValue(c, r), series.Points[r].YValues[0]);
                }
            }
            // The first title comes from the resource's ChartTitle.
            Assert.Equal("Grid", chart.Titles[0].Text);
        }

        [Fact]
        public void ColumnsKeepTheCylinderDrawingStyleOfTheirSetting()
        {
            var control = new ChartControl();
            control.DynamicChartCreationLoad(new MSChartSetting(MSChartType.Column), new GridData());

            // DrawingStyle is a custom series property of the chart library, read here by name; a
            // plain Column setting is expected to give Cylinder on every series.
            Assert.All(ShownChart(control).Series, s => Assert.Equal("Cylinder", s["DrawingStyle"]));
        }

        [Fact]
        public void PieFromToolbarPutsEachColumnInAnAreaOfItsOwn()
        {
            var control = new ChartControl();
            // The chart starts as columns. Setting SelectedItem on the toolbar's tsChartType combo
            // raises its selection change, and the control is expected to rebuild the shown chart
            // as a pie.
            control.DynamicChartCreationLoad(new MSChartSetting(MSChartType.Column), new GridData());

            ((ToolStripComboBox)Toolbar(control).Items["tsChartType"]).SelectedItem = "饼形图";

            MSChart chart = ShownChart(control);
            Assert.Equal(SeriesChartType.Pie, chart.Series[0].ChartType);
            // A pie draws one series per area, so the three columns give three areas, Area0 to
            // Area2, and series c is expected in Area c.
            Assert.Equal(3, chart.ChartAreas.Count);
            for (int c = 0; c < 3; c++)
            {
                Assert.Same(chart.ChartAreas["Area" + c], chart.ChartAreas[chart.Series[c].ChartArea]);
            }
        }

        /// <summary>
        /// Opens the dialog from the toolbar as a user would, picks the bar type and presses OK. The
        /// legend sits at the bottom, which the dialog must load into its position list for OK to work.
        /// </summary>
        [Fact]
        public void SettingChangedInAdvanceFormReachesTheChart()
        {
            var setting = new MSChartSetting(MSChartType.Column);
            // The position is set before loading, so the dialog opens with Bottom as its current
            // legend position.
            setting.Legend.Position = MSChartLegendPosition.Bottom;
            var control = new ChartControl();
            control.DynamicChartCreationLoad(setting, new GridData());

            // failure carries an exception out of the Tick handler, where a failing assertion
            // would not fail the test directly; seen records whether the dialog was found at all.
            Exception failure = null;
            bool seen = false;
            // Every 50 ms the handler looks for an open AdvanceForm among the application's open
            // forms.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.OfType<AdvanceForm>().FirstOrDefault();
                // Until the dialog opens, ticks do nothing and the timer keeps polling.
                if (dialog == null)
                {
                    return;
                }
                // The timer is stopped first so that a later tick cannot handle the same dialog a
                // second time.
                timer.Stop();
                seen = true;
                try
                {
                    ((ComboBox)dialog.Controls.Find("cbChartType", true).Single()).SelectedItem = "条形图";
                    ((Button)dialog.Controls.Find("button1", true).Single()).PerformClick();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                // The dialog is closed after a failure as well, so that the toolbar click returns
                // and the test can report the error.
                dialog.Close();
            };
            timer.Start();
            // This click opens the dialog, and the handler above picks the type, presses OK and
            // closes it.
            Toolbar(control).Items["toolStripButton5"].PerformClick();
            timer.Dispose();

            // seen is false if the click opened no AdvanceForm; failure is set if a named control
            // was missing or OK threw.
            Assert.True(seen);
            Assert.Null(failure);
            MSChart chart = ShownChart(control);
            // The type picked in the dialog is expected on every series, and the Bottom position
            // as Docking.Bottom on the legend Legend0.
            Assert.All(chart.Series, s => Assert.Equal(SeriesChartType.Bar, s.ChartType));
            Assert.Equal(Docking.Bottom, chart.Legends["Legend0"].Docking);
        }
    }
}
