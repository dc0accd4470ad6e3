namespace com.miletra.text
{
    /// <summary>
    /// 事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="colNum"></param>
    /// <param name="rowNum"></param>
    /// <param name="dataItem"></param>
    public delegate void DataItemLoadedEvent(object sender, int colNum, int rowNum, string dataItem);
}
