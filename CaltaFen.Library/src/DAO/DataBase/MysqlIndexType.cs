/*
 * MySQL index kinds; the zero default is Normal, not UnKnow.
 */
namespace CaltaFen.Library.DAO.DataBase
{
    /// <summary>
    /// MySql索引的类型
    /// </summary>
    public enum MysqlIndexType
    {
        UnKnow = -1,
        Normal = 0,
        FullText = 1,
        Unique = 2
    }
}
