using System;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// 报表类型
    /// </summary>
    public enum FormType
    {
        /// <summary>
        /// X 行列固定报表
        /// </summary>
        ft_Fix,
        /// <summary>
        /// R 行浮动报表
        /// </summary>
        ft_FloatRow,
        /// <summary>
        /// C 列浮动报表
        /// </summary>
        ft_FloatCol,
        /// <summary>
        /// W 文字信息表
        /// </summary>
        ft_TxtInfo,
        /// <summary>
        /// F 附件信息表
        /// </summary>
        ft_Attach
    }

    /// <summary>
    /// 多个指标拖放到表格时的排列方向
    /// </summary>
    public enum ZBMapDir
    {
        /// <summary>
        /// 纵向：逐行向下
        /// </summary>
        md_VAlign,
        /// <summary>
        /// 横向：逐列向右
        /// </summary>
        md_HAlign
    }
}
