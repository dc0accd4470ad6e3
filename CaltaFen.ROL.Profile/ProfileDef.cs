namespace CaltaFen.ROL.Profile
{
    /// <summary>
    /// 用户配置项：一个用户在一个配置节（Section）下保存的内容，存于 ROL_PROFILE。
    /// </summary>
    public class ProfileDef<T>
    {
        /// <summary>
        /// 用户标识
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 配置节，如系统选项的 "代号|组"
        /// </summary>
        public string Section { get; set; }

        /// <summary>
        /// 为 true 时内容按对象序列化保存；为 false 时按文本保存，读回为字符串。
        /// </summary>
        public bool IsSerialize { get; set; }

        /// <summary>
        /// 配置内容
        /// </summary>
        public T Contents { get; set; }
    }
}
