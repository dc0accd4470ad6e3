namespace DataTransForReportE
{
    /// <summary>
    /// 自动生成的成员
    /// </summary>
    internal class AutoMemeberItem
    {
        /// <summary>
        /// 成员编码
        /// </summary>
        public string Memeber { get; set; }

        /// <summary>
        /// 中文名
        /// </summary>
        public string ZhValue { get; set; }

        /// <summary>
        /// 英文名
        /// </summary>
        public string EnValue { get; set; }
    }
}
