namespace CaltaFen.ROL.Client.GridEditor
{
    /// <summary>
    /// 单元格（或浮动记录）的记录信息，主键写在单元格的脚本中
    /// </summary>
    public interface IRecInfo
    {
        string Key { get; }

        string RegionId { get; set; }

        /// <summary>
        /// 标识是否正在填充数据
        /// </summary>
        bool IsLoading { get; set; }

        /// <summary>
        /// 固定的，不允许增删改
        /// </summary>
        bool IsFixed { get; set; }

        /// <summary>
        /// 数据区域的数据：固定区域为 FormDataFixedRegion，浮动记录为 FormDataFloadRegionData
        /// </summary>
        object RegionData { get; set; }

        int LinkCol { get; set; }

        int LinkRow { get; set; }

        object Tag { get; set; }
    }
}
