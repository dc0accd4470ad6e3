/*
 * Checks for and lists database users by querying the all_users dictionary view through the
 * current context's IDao. UserExsist builds a filtered count query and reads the count as a
 * boolean. GetAllUserName streams each username lazily from a data reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using CaltaFen.Nep.DA;
using CaltaFen.Nep;

namespace CaltaFen.Library.DAO
{
    public class OracleUser: IUser
    {
        #region sql语句

        /// <summary>
        /// 用户名存在语句
        /// </summary>
        private const string UsernameExsistSql = @"select count(*) from all_users";

        private const string GetAllUserNameSql = @"select username from all_users";
        #endregion

        /// <summary>
        /// 用户是否存在
        /// </summary>
        /// <param name="userName">用户名称</param>
        /// <returns>true 存在 false 不存在</returns>
        public bool UserExsist(string userName)
        {
            // A null or empty name returns false without a query.
            if (string.IsNullOrEmpty(userName))
            {
                return false;
            }
            IDao dao = AppUtils.CurrentContext.Dao;

            //拼接sql
            StringBuilder sql = new StringBuilder(UsernameExsistSql);
            sql.Append(@" WHERE ");
            // Appends " username = :username ", giving select count(*) from all_users WHERE
            // username = :username.
            sql.AppendFormat(@" {1} = {0}{1} ", ":", "username");

            //参数
            IDaParameter[] parameters = new IDaParameter[1];
            IDaParameter parameterTableSpaceName = dao.CreateParameter();
            parameterTableSpaceName.DbType = DbType.String;
            parameterTableSpaceName.ParameterName = @"tablespace_name";
            // Trimmed and upper-cased, so input such as " app_user " is compared as "APP_USER".
            parameterTableSpaceName.Value = userName.Trim().ToUpper();
            parameters[0] = parameterTableSpaceName;

            object result = dao.ExecuteScalar(sql.ToString(), parameters);

            if (Equals(result, null) || Equals(result, DBNull.Value))
            {
                return false;
            }
            else
            {
                // A count above zero means the user exists; the cast requires the count to arrive
                // as a boxed decimal.
                if ((decimal)result > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取所有用户
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetAllUserName()
        {
            // Because this is an iterator method, none of this runs until the caller starts
            // enumerating.
            StringBuilder sql = new StringBuilder(GetAllUserNameSql);
            IDao dao = AppUtils.CurrentContext.Dao;
            // The using block keeps the reader open across yields and disposes it when enumeration
            // finishes or the enumerator is disposed early, so callers should enumerate in foreach
            // or dispose the enumerator.
            using (IDaReader dataReader = dao.ExecuteReader(sql.ToString()))
            {
                while (dataReader.Read())
                {
                    string tableSpaceName = "";
                    tableSpaceName = dataReader.GetString(0);
                    // Names are yielded as the reader returns them, with no trimming or case
                    // change.
                    yield return tableSpaceName;
                }
            }
        }
    }
}
