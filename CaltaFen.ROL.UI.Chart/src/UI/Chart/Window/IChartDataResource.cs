namespace CaltaFen.ROL.UI.Chart.Window
{
#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
    interface IChartDataResource
    {
        int RowCount { get; }
        int ColCount { get; }

        string GetRowTitle(int rowNum, string levelSplit);

        string GetColTitle(int colNum, string levelSplit);

        double GetValue(int colNum, int rowNum);

        bool IsNumberCol(int colNum);

        string ChartTitle { get; }
        string RowTitle { get; }

        string ColTitle { get; }
    }
}
