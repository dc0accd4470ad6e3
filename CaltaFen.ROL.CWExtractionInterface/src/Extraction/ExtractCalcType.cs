namespace CaltaFen.ROL.CWExtractionInterface.Extraction
{
    /// <summary>
    /// 抽取计算类型
    /// </summary>
    public enum ExtractCalcType
    {
        /// <summary>
        /// 抽取前计算
        /// </summary>
        CalcBeforeExtract = 1,
        /// <summary>
        /// 抽取后计算
        /// </summary>
        CalcAfterExtract = 2
    }
}
