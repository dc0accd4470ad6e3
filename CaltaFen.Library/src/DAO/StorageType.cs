namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 存储类型
    /// </summary>
    public enum StorageType
    {
        /// <summary>
        /// 普通保存
        /// </summary>
        st_DB = 0,

        /// <summary>
        /// 附加模式
        /// </summary>
        st_Txt = 1
    }
}
