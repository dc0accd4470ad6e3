/*
 * Reads the current Oracle instance name from v$instance through the current Dao, returning it as
 * a string, or null when the query yields nothing. FlashBack.LogSCN uses it as the SID.
 */
using CaltaFen.Nep;
using CaltaFen.Nep.DA;


namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Oracle字典访问器
    /// </summary>
    public class OralceDictData
    {
        #region 变量及常量定义
        private const string CurrentSIDSql = "SELECT instance_name FROM v$instance";
        #endregion
        #region 方法
        /// <summary>
        /// 获取当前Oracle实例名称
        /// </summary>
        /// <returns>实例名称</returns>
        public static string GetSID()
        {
            IDao dao = AppUtils.CurrentContext.Dao;
            object obj = dao.ExecuteScalar(CurrentSIDSql, 0);

            if (obj != null)
            {
                return obj.ToString();
            }
            return null;
        }
        #endregion
    }
}
