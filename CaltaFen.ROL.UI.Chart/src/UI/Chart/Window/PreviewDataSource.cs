/*
 * Supplies a fixed three-by-three preview data set through one shared instance that the static
 * constructor creates. Titles join a fixed prefix, levelSplit and the index, so "/" and row 2 give
 * the prefix followed by "/2".
 */
namespace CaltaFen.ROL.UI.Chart.Window
{
    public class PreviewDataSource : IChartDataResource
    {
        static PreviewDataSource()
        {
            Instance = new PreviewDataSource();
        }

        public static IChartDataResource Instance { get; private set; }

        private PreviewDataSource()
        {
        }

        public int RowCount { get { return 3; } }

        public int ColCount { get { return 3; } }

        public string GetRowTitle(int rowNum, string levelSplit){return "行" + levelSplit + rowNum; }

        public string GetColTitle(int colNum, string levelSplit) { return "列" + levelSplit + colNum; }

        public double GetValue(int colNum, int rowNum)
        {
            // The row is ignored, and any column other than 0 or 1, even one out of range, gives
            // 200.
            return colNum == 0 ? 100 : (colNum == 1 ? 300 : 200);
        }

        public bool IsNumberCol(int colNum) { return true; }

        public string ChartTitle { get { return "预览图表"; } }

        public string RowTitle { get { return "X轴标题"; } }

        public string ColTitle { get { return "Y轴标题"; } }
    }
}
