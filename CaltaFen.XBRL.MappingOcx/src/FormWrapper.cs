using System;
namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// 数据包装的表单映射
    /// </summary>
    public class FormWrapper
    {
        /// <summary>
        /// 报表名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 表格协议代码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 报表类型 对应FormType
        /// </summary>
        public FormType Type { get; set; }

        /// <summary>
        /// 表格类型描述
        /// </summary>
        public string TypeStr { get; set; }

        /// <summary>
        /// 表格副标题
        /// </summary>
        public string SubTitle { get; set; }
    }
}
