/*
 * Wraps another data source and presents it transposed: row and column counts, titles and value
 * indices are swapped before each call is forwarded. The chart and axis titles pass through
 * unchanged. When wrapping the preview source, turned row 1 reads source column 1, so every value
 * in that row is 300.
 */
namespace CaltaFen.ROL.UI.Chart.Window
{
    /// <summary>
    /// 按行列倒置的数据源
    /// </summary>
    public class TurningDataSource : IChartDataResource
    {
        private IChartDataResource _ChartSource = null;

        public TurningDataSource(IChartDataResource chartDataResource)
        {
            _ChartSource = chartDataResource;
        }

        public int RowCount { get { return _ChartSource.ColCount; } }

        public int ColCount { get { return _ChartSource.RowCount; } }

        public string GetRowTitle(int rowNum, string levelSplit)
        {
            return this._ChartSource.GetColTitle(rowNum, levelSplit);
        }

        public string GetColTitle(int colNum, string levelSplit)
        {
            return this._ChartSource.GetRowTitle(colNum, levelSplit);
        }

        public double GetValue(int colNum, int rowNum)
        {
            // The arguments are swapped, so GetValue(2, 0) here returns the source's GetValue(0,
            // 2).
            return this._ChartSource.GetValue(rowNum, colNum);
        }

        public bool IsNumberCol(int colNum)
        {
            return true;
        }

        public string ChartTitle
        {
            get { return this._ChartSource.ChartTitle; }
        }

        public string RowTitle
        {
            get { return this._ChartSource.RowTitle; }
        }

        public string ColTitle
        {
            get { return this._ChartSource.ColTitle; }
        }
    }
}
