using System.Collections.Generic;
using CaltaFen.Library.DAO.Table;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 数据表描述类
    /// </summary>
    public class TableDescribe
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 表注释（批注/描述）
        /// </summary>
        public string Commonts { get; set; }
        /// <summary>
        /// 用户名 owner
        /// </summary>
        public string Owner { get; set; }
        /// <summary>
        /// 是否创建主键
        /// </summary>
        public bool IsCreatePrimaryKey { get; set; }
        /// <summary>
        /// 主键名称
        /// </summary>
        public string PrimaryKeyName { get; set; }
        /// <summary>
        /// 字段列表
        /// </summary>
        public Dictionary<string,FieldItem> FielItemList { get; set; }
    }
}
