namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Controls whether fields that are no longer needed are removed during a rebuild.
    /// </summary>
    public enum DeleteFieldRule
    {
        /// <summary>
        /// 需要问建表人是否删除无用的域
        /// </summary>
        UnusedDrop = 0,

        /// <summary>
        /// 强制删除原有不需要的域
        /// </summary>
        Drop = 1
    }
}
