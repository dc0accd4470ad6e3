namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 重构数据规则
    /// </summary>
    public enum ReconstructRule
    {
        /// <summary>
        /// 在原表上重构，保留数据
        /// </summary>
        InTableKeepData = 0,

        /// <summary>
        /// 在原表上重构，没有数据
        /// </summary>
        InTableClearData = 1,

        /// <summary>
        /// 建立新表
        /// </summary>
        NewTable = 4
    }
}
