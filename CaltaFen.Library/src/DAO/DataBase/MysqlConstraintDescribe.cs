/*
 * Plain data holder for one MySQL index or constraint: its name, table, owner, whether it is
 * unique and its MysqlIndexType. It has no behavior of its own.
 */
using CaltaFen.Nep;
using System.Data.Common;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO.DataBase
{
    /// <summary>
    /// Mysql约束项描述
    /// </summary>
    public class MysqlConstraintDescribe:IConstraintDescribe
    {
        public string Name
        {
            get;
            set;
        }

        public string TableName
        {
            get;
            set;
        }

        public bool IsUnique
        {
            get;
            set;
        }

        public MysqlIndexType IndexType
        {
            get;
            set;
        }

        /// <summary>
        /// 所有者
        /// </summary>
        public string Owner
        {
            get;
            set;
        }
    }
}
