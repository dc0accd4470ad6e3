/*
 * Emulates sequences on MySQL by calling the server-side functions seq_create, seq_currval and
 * seq_nextval, and by deleting rows from a sequences table, all through the current context's Dao.
 * Each method first checks that a SequenceDescribe with a non-empty Name was passed, and throws
 * DatabaseException otherwise. The name is the only bound parameter, and every other value is
 * written into the SQL text.
 */
using System;
using System.Linq;
using System.Text;

using CaltaFen.Library.DAO.DataBase;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using System.Data;

namespace CaltaFen.Library.DAO.DataBase
{
    /// <summary>
    /// 序列号创建类
    /// </summary>
    public class MysqlSequence : ISequence
    {
        /// <summary>
        /// 创建序列
        /// </summary>
        /// <param name="SequenceDescribe"></param>
        public void CreateSequence(SequenceDescribe sequenceDescribe)
        {
            // A null describe or an empty Name throws before any SQL runs.
            if (sequenceDescribe == null || String.IsNullOrEmpty(sequenceDescribe.Name))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder SqlStr = new StringBuilder();
            // Only the name is bound. The four numbers are formatted into the text, so Minvalue 1,
            // Maxvalue 999, IncrementBy 1 and StartWith 1 give "select
            // seq_create(?SEQ_NAME,1,999,1,1)".
            SqlStr.AppendFormat("select seq_create(?SEQ_NAME,{0},{1},{2},{3})",
                sequenceDescribe.Minvalue,sequenceDescribe.Maxvalue,sequenceDescribe.IncrementBy,sequenceDescribe.StartWith);
            // The SELECT is sent through ExecuteNonQuery, so whatever seq_create returns is
            // discarded.
            dao.ExecuteNonQuery(SqlStr.ToString(), new IDaParameter[] { dao.CreateParameter("SEQ_NAME", DbType.String, sequenceDescribe.Name) });
        }

        /// <summary>
        /// 删除序列
        /// </summary>
        public void DropSequence(SequenceDescribe sequenceDescribe)
        {
            if (sequenceDescribe == null || String.IsNullOrEmpty(sequenceDescribe.Name))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder SqlStr = new StringBuilder();
            // Dropping only removes the sequence's row from the sequences table. No function is
            // called.
            SqlStr.Append("delete from sequences where seq_name = ?SEQ_NAME");
            dao.ExecuteNonQuery(SqlStr.ToString(), new IDaParameter[] { dao.CreateParameter("SEQ_NAME", DbType.String, sequenceDescribe.Name) });
        }

        /// <summary>
        /// 获取当前序列
        /// </summary>
        /// <param name="sequenceDescribe"></param>
        /// <returns></returns>
        public string Currval(SequenceDescribe sequenceDescribe)
        {
            if (sequenceDescribe == null || String.IsNullOrEmpty(sequenceDescribe.Name))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder SqlStr = new StringBuilder();
            SqlStr.Append("select  seq_currval(?SEQ_NAME)");
            // This call runs seq_currval and throws away its result. The ExecuteScalar below then
            // runs the same statement a second time to read the value.
            dao.ExecuteNonQuery(SqlStr.ToString(), new IDaParameter[] { dao.CreateParameter("SEQ_NAME", DbType.String, sequenceDescribe.Name) });

            object obj = dao.ExecuteScalar(SqlStr.ToString(), new IDaParameter[] { dao.CreateParameter("SEQ_NAME", DbType.String, sequenceDescribe.Name) });
            // The scalar is returned as text. Its format is whatever ToString gives for the type
            // the driver returns.
            return obj.ToString();
        }

        /// <summary>
        /// 获取序列号下一个值
        /// </summary>
        /// <param name="sequenceDescribe"></param>
        public string Nextval(SequenceDescribe sequenceDescribe)
        {
            if (sequenceDescribe == null || String.IsNullOrEmpty(sequenceDescribe.Name))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }
            IDao dao = AppUtils.CurrentContext.Dao;
            StringBuilder SqlStr = new StringBuilder();
            SqlStr.Append("select  seq_nextval(?SEQ_NAME)");

            // Makes a single seq_nextval call, and the returned value becomes the result.
            object obj = dao.ExecuteScalar(SqlStr.ToString(), new IDaParameter[] { dao.CreateParameter("SEQ_NAME", DbType.String, sequenceDescribe.Name) });
            return obj.ToString();
        }
    }
}
