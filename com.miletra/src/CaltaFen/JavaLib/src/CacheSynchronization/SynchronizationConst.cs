namespace CaltaFen.JavaLib.src.CacheSynchronization
{
    /// <summary>
    /// 同步常量
    /// </summary>
    public class SynchronizationConst
    {
        /// <summary>
        /// 修改标志
        /// </summary>
        public const string UpdateFlag = "Update";

        /// <summary>
        /// 新增标志
        /// </summary>
        public const string InsertFlag = "Insert";

        /// <summary>
        /// 删除标志
        /// </summary>
        public const string RemoveFlag = "Remove";
    }
}
