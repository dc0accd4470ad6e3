namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 回调
    /// </summary>
    public delegate void DAODoWork();
}
