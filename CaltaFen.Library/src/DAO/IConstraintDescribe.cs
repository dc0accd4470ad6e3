using CaltaFen.Library.DAO;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// DB数据库约束类变量接口
    /// </summary>
    public interface IConstraintDescribe
    {
        /// <summary>
        /// 约束名
        /// </summary>
        string Name
        {
            // Constraint name as it appears in the database.
            get;
            set;
        }

        /// <summary>
        /// 表名
        /// </summary>
        string TableName
        {
            get;
            set;
        }

        /// <summary>
        /// 是否唯一约定
        /// </summary>
        bool IsUnique
        {
            // Marks a unique constraint rather than a plain one.
            get;
            set;
        }
    }
}
