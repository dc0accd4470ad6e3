/*
 * Produces small SQL fragments that differ between Oracle and MySQL: sequence value calls, the
 * parameter placeholder, date conversion calls, a null-replacement call and the current timestamp.
 * Each member reads mContext.Dao.DatabaseType at the moment it is called. Any other database type
 * throws a DatabaseException, so the helper follows whatever DAO the context currently holds.
 */
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO
{
    public class DatabaseHelper
    {
        /// <summary>
        /// Must be non-null, because every member reaches the database type through mContext.Dao.
        /// </summary>
        private IContext mContext = null;

        public DatabaseHelper(IContext context)
        {
            mContext = context;
        }

        /// <summary>
        /// Function names emitted for MySQL sequences; they are used as written and called with the
        /// quoted sequence name.
        /// </summary>
        private string mysqlCurrentValStr= "seq_currval";
        private string mysqlNextValStr= "seq_nextval";
        private string oracleToDateStr = "TO_DATE";
        private string mysqlToDateSrt = "STR_TO_DATE";
        private string exceptionStr_NotSupportDatabase = "目前只支持Oracle和Mysql！";
 
        private string oracleDateToStringStr = "TO_CHAR";
        private string mysqlDateToStringStr = "Date_Format";

        #region 获取sequence值的sql语句
        /// <summary>
        /// 获取当前sequence值的sql语句。
        /// </summary>
        public string GetCurrentSequenceValueSql(string tableName)
        {
            // For table ORDERS the sequence is SEQ_ORDERS, giving "SEQ_ORDERS.currval " on Oracle
            // and "seq_currval('SEQ_ORDERS') " on MySQL.
            return GetCurrentSequenceValueSqlSeqName(GetSequenceName(tableName));
        }

        /// <summary>      
        /// 获取下一个sequence值的sql语句。
        /// </summary>
        public string GetNextSequenceValueSql(string tableName)
        {
            // For table ORDERS this gives "SEQ_ORDERS.nextval " on Oracle and
            // "seq_nextval('SEQ_ORDERS') " on MySQL.
            return GetNextSequenceValueSqlBySeqName(GetSequenceName(tableName));
        }

        public string GetNextSequenceValueSqlBySeqName(string seqName)
        {
            DatabaseType dtb = mContext.Dao.DatabaseType;

            string sql = "";
            switch (dtb)
            {
                case DatabaseType.Oracle:
                    sql = seqName + ".nextval ";
                    break;
                case DatabaseType.Mysql:
                    // The trailing space lets callers append further SQL text directly after the
                    // call.
                    sql = string.Format(mysqlNextValStr+"('{0}') ", seqName);
                    break;
                default:
                    throw new DatabaseException(exceptionStr_NotSupportDatabase);
            }
            return sql;
        }

        public string GetCurrentSequenceValueSqlSeqName(string seqName)
        {
            DatabaseType dtb = mContext.Dao.DatabaseType;

            string sql = "";
            switch (dtb)
            {
                case DatabaseType.Oracle:
                    sql = seqName + ".currval ";
                    break;
                case DatabaseType.Mysql:
                    sql = string.Format(mysqlCurrentValStr + "('{0}') ", seqName);
                    break;
                default:
                    throw new DatabaseException(exceptionStr_NotSupportDatabase);
            }
            return sql;
        }

        public string GetSequenceName(string tableName)
        {
            // No case change or length check is applied: table ORDERS gives SEQ_ORDERS.
            return "SEQ_" + tableName;
        }

        #endregion 获取sequence值的sql语句

        #region 获取占位符字符

        /// <summary>
        /// 得到数据库参数的占位符
        /// </summary>
        public string ParameterToken
        {
            get
            {
                // Oracle parameters are written with a colon prefix and MySQL ones with a question
                // mark, matching the ?name form used in MysqlConstraints.
                DatabaseType dtb = mContext.Dao.DatabaseType;
                switch (dtb)
                {
                    case DatabaseType.Oracle:
                        return ":";
                    case DatabaseType.Mysql:
                        return "?";
                    default:
                        throw new DatabaseException(exceptionStr_NotSupportDatabase);
                }
            }
        }

        public string ToDateSql(string str, DateFormatString format, bool strIsParameter)
        {
            string sql = "";
            // With strIsParameter true, str is inserted bare, as a placeholder or column.
            // Otherwise it is wrapped in single quotes as a literal.
            if (strIsParameter)
            {
                sql = " {0}({1},'{2}') ";
            }
            else
            { 
                sql = " {0}('{1}','{2}') ";
            }
            DatabaseType dtb = mContext.Dao.DatabaseType;
            switch (dtb)
            {
                case DatabaseType.Oracle:
                    // On MySQL, ToDateSql("?d", DateFormatString.yyyyMMdd, true) gives "
                    // STR_TO_DATE(?d,'%Y-%m-%d') ". On Oracle with ":d" it gives "
                    // TO_DATE(:d,'yyyy-mm-dd') ".
                    return string.Format(sql, oracleToDateStr, str, GetDateFormatString(format));
                case DatabaseType.Mysql:
                    return string.Format(sql, mysqlToDateSrt, str, GetDateFormatString(format));
                default:
                    throw new DatabaseException(exceptionStr_NotSupportDatabase);
            }
        }

        public string DateToStrSql(string str, DateFormatString format, bool strIsParameter)
        {
            string sql = "";
            if (strIsParameter)
            {
                sql = " {0}({1},'{2}') ";
            }
            else
            {
                sql = " {0}('{1}','{2}') ";
            }
            DatabaseType dtb = mContext.Dao.DatabaseType;
            switch (dtb)
            {
                case DatabaseType.Oracle:
                    // Same shape as ToDateSql but converts a date to text, using TO_CHAR on Oracle
                    // or Date_Format on MySQL.
                    return string.Format(sql, oracleDateToStringStr, str, GetDateFormatString(format));
                case DatabaseType.Mysql:
                    return string.Format(sql, mysqlDateToStringStr, str, GetDateFormatString(format));
                default:
                    throw new DatabaseException(exceptionStr_NotSupportDatabase);
            }
        }

        /// <summary>
        /// MySQL gets ifnull here: OracleNvlSql("amount","0") gives " nvl(amount,0) " on Oracle and
        /// " ifnull(amount,0) " on MySQL. Both arguments are inserted verbatim.
        /// </summary>
        public string OracleNvlSql(string judgeValue ,string returnValue)
        {

            DatabaseType dtb = mContext.Dao.DatabaseType;
            string result = "";
            string oracleSql = " nvl({0},{1}) ";
            string mysqlSql = " ifnull({0},{1}) ";

            switch (dtb)
            {
                case DatabaseType.Oracle:
                    result = string.Format(oracleSql, judgeValue, returnValue);
                    break;
                case DatabaseType.Mysql:
                    result = string.Format(mysqlSql, judgeValue, returnValue);
                    break;
                default:
                    throw new DatabaseException(exceptionStr_NotSupportDatabase);
            }

            return result;
        
        }

        public string DataBaseTimestamp
        {
            get
            {
                // Database-side current time expression, inserted as a keyword rather than a bound
                // value.
                DatabaseType dtb = mContext.Dao.DatabaseType;
                switch (dtb)
                {
                    case DatabaseType.Oracle:
                        return "SYSTIMESTAMP";
                    case DatabaseType.Mysql:
                        return "current_timestamp";
                    default:
                        throw new DatabaseException(exceptionStr_NotSupportDatabase);
                }
            }
        }

        private string GetDateFormatString(DateFormatString format)
        {
            // Only two formats are mapped for each database. Any other DateFormatString value
            // falls through to the same unsupported-database exception as an unknown database.
            if (mContext.Dao.DatabaseType == DatabaseType.Oracle)
            {
                switch (format)
                {
                    case DateFormatString.yyyyMMdd:
                        // Oracle uses hh24 and mi for 24-hour time and minutes, where MySQL uses
                        // %H and %i.
                        return "yyyy-mm-dd";
                    case DateFormatString.yyyyMMddhhmmss:
                        return "yyyy-mm-dd hh24:mi:ss";
                }
            }
            if (mContext.Dao.DatabaseType == DatabaseType.Mysql)
            {
                switch (format)
                {
                    case DateFormatString.yyyyMMdd:
                        return "%Y-%m-%d";
                    case DateFormatString.yyyyMMddhhmmss:
                        return "%Y-%m-%d %H:%i:%s";
                }
            }
            throw new DatabaseException(exceptionStr_NotSupportDatabase);
        }

        #endregion 获取占位符字符
    }
}
