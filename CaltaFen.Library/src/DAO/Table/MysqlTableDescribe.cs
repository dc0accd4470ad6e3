namespace CaltaFen.Library.DAO.Table
{
    /// <summary>
    /// mysql 定义标
    /// </summary>
    public class MysqlTableDescribe : TableDescribe
    {
        /// <summary>
        /// 定义的表空间 => 对应数据库启动p-config配置文件中定义的Db数据库名称
        /// </summary>
        public string TableSpace { get; set; }
        /// <summary>
        /// 是否临时
        /// </summary>
        public bool IsTemporary { get; set; }
    }
}
