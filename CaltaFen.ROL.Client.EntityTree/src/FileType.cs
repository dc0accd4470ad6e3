namespace CaltaFen.ROL.Client.EntityTree
{
    /// <summary>
    /// Values are explicit (0, 1, 2), so keep them stable if they are stored or passed on as
    /// numbers.
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// 没有
        /// </summary>
        None = 0,
        /// <summary>
        /// TXT
        /// </summary>
        Txt = 1,
        /// <summary>
        /// EXCEL
        /// </summary>
        Excel = 2,
    }
}
