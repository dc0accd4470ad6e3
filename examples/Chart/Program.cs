/*
 * Opens a window whose ChartControl draws a column chart from SalesData's fixed figures, handed
 * over once with the MSChartSetting through DynamicChartCreationLoad. With "advance" as the first
 * argument, the settings dialog opens modally over the window after it is first shown. Each
 * setting the dialog passes back is applied to the same chart and then written back into its
 * settings controls.
 */
using System;
using System.Windows.Forms;
using CaltaFen.ROL.CS.Chart;
using CaltaFen.ROL.UI.Chart.Window;
using CaltaFen.ROL.UI.Chart.Window.Settings;

namespace ChartExample
{
    /// <summary>
    /// Shows ChartControl on quarterly sales that this program supplies.
    /// Start with "advance" to open the settings dialog (AdvanceForm) over it.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            MSChartSetting setting = new MSChartSetting(MSChartType.Column);
            ChartControl chart = new ChartControl { Dock = DockStyle.Fill };
            Form form = new Form { Text = "ChartControl example", Width = 900, Height = 520 };
            form.Controls.Add(chart);
            chart.DynamicChartCreationLoad(setting, new SalesData());
            if (args.Length > 0 && args[0] == "advance")
            {
                // Shown fires once the window is on screen, so the dialog opens over a visible
                // chart rather than before Application.Run starts the loop.
                form.Shown += delegate
                {
                    AdvanceForm advance = new AdvanceForm(setting);
                    advance.OnSetChartSetting = delegate (MSChartSetting changed, out string errStr)
                    {
                        // An empty errStr and a true result accept every setting; the chart is
                        // redrawn first, then its controls are synced to the same setting.
                        errStr = "";
                        chart.Updatechart(changed);
                        chart.ChartSettingsToUI(changed);
                        return true;
                    };
                    advance.ShowDialog(form);
                };
            }
            Application.Run(form);
        }
    }

    /// <summary>
    /// Sales in thousands: one row a quarter, one column a region.
    /// </summary>
    internal class SalesData : IChartDataResource
    {
        private static readonly string[] Quarters = { "Q1", "Q2", "Q3", "Q4" };
        private static readonly string[] Regions = { "North", "South", "West" };
        /// <summary>
        /// Indexed [quarter, region] in the order of Quarters and Regions, e.g. Sales[3, 0] is 210
        /// for Q4 North.
        /// </summary>
        private static readonly double[,] Sales = { { 120, 80, 45 }, { 150, 95, 60 }, { 170, 90, 85 }, { 210, 110, 95 } };

        public int RowCount { get { return Quarters.Length; } }

        public int ColCount { get { return Regions.Length; } }

        /// <summary>
        /// The caller's separator joins a fixed prefix and the quarter, so each row title has two
        /// levels.
        /// </summary>
        public string GetRowTitle(int rowNum, string levelSplit) { return "2025" + levelSplit + Quarters[rowNum]; }

        public string GetColTitle(int colNum, string levelSplit) { return Regions[colNum]; }

        /// <summary>
        /// The arguments arrive column first and are swapped into the array's [row, column] order:
        /// GetValue(0, 3) reads Sales[3, 0] = 210.
        /// </summary>
        public double GetValue(int colNum, int rowNum) { return Sales[rowNum, colNum]; }

        public bool IsNumberCol(int colNum) { return true; }

        public string ChartTitle { get { return "Sales 2025"; } }

        public string RowTitle { get { return "Quarter"; } }

        public string ColTitle { get { return "Sales (k)"; } }
    }
}
