namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 分類標準的類型
    /// </summary>
    public enum TaxonomyType
    {
        /// <summary>
        /// 版本
        /// </summary>
        ty_Cas,
        /// <summary>
        /// 分類（例　損益計算書）
        /// </summary>
        ty_Def
    }
}
