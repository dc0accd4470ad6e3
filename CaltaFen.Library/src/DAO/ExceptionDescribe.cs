/*
 * Holds the message texts the data-access layer raises, plus one step that rewrites a database
 * error into a DatabaseException. ExceptionConvert.Convert looks for the code held in
 * OracleExceptionCode.ConnectTimeout inside an exception's message. When it finds it, it returns a
 * new exception carrying the ConnTimeout text; any other exception passes through unchanged.
 */
using System;
using System.Linq;
using CaltaFen.Nep.DA;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 描述信息
    /// </summary>
    public  class ExceptionDescribe
    {
        /// <summary>
        /// Contains a {0} placeholder, so it must be filled in with string.Format before it is
        /// shown; TableDescNoDefine also takes one argument the same way.
        /// </summary>
        public static string CheckType = "请检查创建对象的类型是否为：{0}。";

        public static string TypeConvetError = "类型转换失败。";

        public static string CreateTableError = "创建表失败。";

        public static string FieldShortenNumricError = "不支持数值长度减小后的数据复制操作。";

        public static string ParamterCanNotNull = "参数不能为空。";

        public static string DatabaseObjectIsNull = "要创建的对象未定义。";

        public static string FieldFloatToVarcharError = "不支持浮点型转字符后的数据复制操作。";

        public static string FieldGuidToVarcharError = "不支持Guid类型转字符后的数据复制操作。";

        public static string FieldVarcharToGuidError = "不支持字符类型转Guid后的数据复制操作。";

        /// <summary>
        /// 权限不足，无法强制归档。
        /// </summary>
        public static string ForcLogError = "权限不足，无法强制归档。请与管理员联系";

        public static string FlashBackOnError = "未启用闪回，无法记录SCN号。请与管理员联系";

        #region  数据库连接

        /// <summary>
        /// 数据库连接关闭错误
        /// </summary>
        public static string ConnectCloseError = "数据库连接关闭出错，请检查连接是否打开。";

        /// <summary>
        /// 开启事务错误
        /// </summary>
        public static string TransactionBeginError = "事务开始错误:事务计数器不能为负值。";

        public static string TransactionBeginConnClosedError = "事务开始错误:连接已关闭。";

        /// <summary>
        /// 提交事务错误
        /// </summary>
        public static string TransactionCommitError = "事务提交错误:已没有要提交的事务。";

        /// <summary>
        /// 回滚事务错误
        /// </summary>
        public static string TransactionRollBackError = "事务回滚错误:已没有要回滚的事务。";
        #endregion
        #region 新物理DAO

        /// <summary>
        /// 表描述不存在
        /// </summary>
        public static string TableDescNoDefine = "表{0}描述没有定义。";

        /// <summary>
        /// 数据提交失败
        /// </summary>
        public static string CommitError = "数据提交错误。";

        /// <summary>
        /// 数据回滚失败
        /// </summary>
        public static string RollBackError = "数据回滚错误。";

        /// <summary>
        /// 块争用超时
        /// </summary>
        public static string ConnTimeout = "连接等待超时，当前操作已被撤销，请重新执行该操作。";
        #endregion
    }

    [Serializable]
    public class ExceptionConvert
    {
        /// <summary>
        /// Never returns null: a null argument gives a new parameterless Exception, a timeout match
        /// gives a new DatabaseException, and anything else returns the argument itself.
        /// </summary>
        public static Exception Convert(Exception e)
        {
            if (e == null)
            {
                return new Exception();
            }

            // string.Contains is ordinal and case-sensitive, so the message must hold the code
            // exactly as stored in ConnectTimeout, anywhere in the text.
            if (e.Message.Contains(OracleExceptionCode.ConnectTimeout))
            {
                return new DatabaseException(ExceptionDescribe.ConnTimeout);
            }
            // Exceptions without the code come back as the same instance, so their type and stack
            // trace are kept.
            return e;

        }
    }
    /// <summary>
    /// Oracle异常码
    /// </summary>
    public class OracleExceptionCode
    {

        /// <summary>
        /// 连接超时
        /// </summary>
        public static string ConnectTimeout = "ORA-01013";
    }
}
