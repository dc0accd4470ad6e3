/*
 * Wraps an Enterprise Library Database, obtained from DatabaseFactory, to run SQL text and stored
 * procedures, and layers a nested transaction counter over a single DbTransaction. String
 * overloads build a command through GetDbCommandCommon, which takes its timeout from the
 * connection string and turns on Oracle name binding, then attach parameters and hand off to the
 * private ExecuteNonQuery, ExecuteScalar, ExecuteReader or ExecuteDataSet. When IsOneConnection is
 * true, those four wrap each call in BeginTransaction and Commit on the shared transaction;
 * otherwise they run it directly on the Database, logging timing and errors either way.
 * Parameterised non-queries reuse one cached, prepared command while the SQL text stays the same.
 * Many members only throw NotSupportedException.
 */
using System;
using System.ServiceModel;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
using CaltaFen.Nep;
using Oracle.DataAccess.Client;
using System.Text;
using System.Globalization;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Obsolete with error set to true makes any reference to this type from other code a compile
    /// error. Each instance holds one transaction, one counter and one cached command, so it is
    /// meant to be used by one caller at a time.
    /// </summary>
    [Obsolete("不再支持", true)]
    internal class DAO
    {
        /// <summary>
        /// Key names searched for as plain substrings of the connection string by Owner, Pwd and
        /// ConnectionTimeout; the value is taken to start one character after the key, skipping the
        /// "=".
        /// </summary>
        private const string UserID = "User ID";
        private const string Password = "Password";
        private const string m_connectionTimeout = "Connection Timeout";
        /// <summary>
        /// Seconds used for CommandTimeout when the connection string gives no timeout, an
        /// unparsable one, or a value of zero or less.
        /// </summary>
        private const int DefaultTimeout = 15;

        /// <summary>
        /// Set once in a constructor; every query, procedure and adapter call goes through it.
        /// </summary>
        private Database m_db;
        /// <summary>
        /// Must be non-null before BeginTransaction, which throws otherwise; it is the connection
        /// the shared transaction is opened on.
        /// </summary>
        private DbConnection m_dbConnection;
        /// <summary>
        /// The one physical transaction behind the nesting counter; created when the counter goes
        /// from 0 to 1 and committed or rolled back only at the outermost level.
        /// </summary>
        private DbTransaction m_dbTransaction;
        /// <summary>
        /// Nesting depth: BeginTransaction adds one, Commit removes one, and Rollback and CommitAll
        /// reset it to 0. A negative value makes BeginTransaction, Commit and Rollback throw.
        /// </summary>
        private int m_transactionCout;
        /// <summary>
        /// Fallback timeout used by the overloads that take a timeout argument when that argument
        /// is 0.
        /// </summary>
        private int m_timeOut;
        private bool m_isOneConnection;
        /// <summary>
        /// Fixed per instance; it keys the DAOFullTrace entries and prefixes the CommitAll log
        /// message so entries from different instances can be told apart.
        /// </summary>
        private readonly string _guid;
        /// <summary>
        /// Cache for the Owner property; it keeps its last value when a later read finds no "User
        /// ID" key.
        /// </summary>
        private string _owner;//数据库用户名
        private bool _autoRollBack = false;//事物提交或使用出错时是否回滚
        /// <summary>
        /// Command shared by the parameterised ExecuteNonQuery overloads through
        /// GetDbCommandForNoQuery. It is disposed only when it is replaced by a command for
        /// different SQL, so callers must not wrap it in using.
        /// </summary>
        private DbCommand _dbCommandForNonQuery;


        #region 构造函数
        /// <summary>
        /// Uses the default database from Enterprise Library configuration.
        /// </summary>
        public DAO()
        {
            _guid = Guid.NewGuid().ToString();
            m_db = DatabaseFactory.CreateDatabase();
        }

        public string DAOGuid
        {
            get { return _guid; }
        }

        /// <summary>
        /// Despite the parameter name, the string is passed to DatabaseFactory.CreateDatabase,
        /// which looks up a configured database by that name.
        /// </summary>
        public DAO(string connStr)
        {
            _guid = Guid.NewGuid().ToString();
            m_db = DatabaseFactory.CreateDatabase(connStr);
        }
        #endregion

        #region 属性
        public Database Database
        {
            get
            {
                return m_db;
            }
        }

        public DbConnection DAOConnection
        {
            get
            {
                return m_dbConnection;
            }
        }

        public DbTransaction Transaction
        {
            get
            {
                return this.m_dbTransaction;
            }
        }

        /// <summary>
        /// Chooses the path in the private Execute methods: true runs each statement inside
        /// BeginTransaction/Commit on m_dbTransaction, false runs it directly on the Database
        /// without the shared transaction.
        /// </summary>
        public bool IsOneConnection
        {
            get { return m_isOneConnection; }
            set { m_isOneConnection = value; }
        }

        /// <summary>
        /// 设为true时，语句执行的时候，先将语句中的参数替换成具体值，然后执行语句操作 ，默认是false。
        /// </summary>
        public bool IsParamSqlToNo { get; set; }

        /// <summary>
        /// 设为true时，执行出错时回滚整个事物，默认是false。
        /// </summary>
        public bool IsErrorAutoRollBack
        {
            get
            {
                return _autoRollBack;
            }
            set
            {
                _autoRollBack = value;
            }
        }

        /// <summary>
        /// 连接超时时间
        /// </summary>
        private String ConnectionTimeout
        {
            get
            {
                // Worked case: in "Data Source=x;Connection Timeout=30;User ID=a", i points at the
                // key, j at the ";" after 30, and l = i + 18 + 1 skips the key and "=", so the
                // substring is "30". A key found at position 0 is treated the same as not found
                // because of the i > 0 test.
                int i = m_db.ConnectionString.IndexOf(m_connectionTimeout);
                if (i > 0)
                {
                    int j = m_db.ConnectionString.IndexOf(";", i);
                    int l = i + m_connectionTimeout.Length + 1;
                    int last = m_db.ConnectionString.LastIndexOf(";");

                    // Handles the key being the last entry, directly after the final ";": with
                    // "Data Source=x;Connection Timeout=30" there is no later ";", last equals i -
                    // 1, l works out to i + 19 again, and j becomes the string length, giving
                    // "30".
                    if (j < 0 && i - 1 == last)
                    {
                        l = last + 1 + m_connectionTimeout.Length + 1;
                        j = m_db.ConnectionString.Length;
                    }

                    // The result is the raw text; GetDbCommandCommon parses it with int.TryParse
                    // and falls back to DefaultTimeout on failure.
                    return m_db.ConnectionString.Substring(l, j - l);
                }

                return null;
            }
        }

        public string Owner
        {
            get
            {
                // With "Data Source=db;User ID=app;Password=abc" the value runs from just past
                // "User ID=" to the next ";" (or the end), giving "APP" after ToUpper.
                // CheckUserValid compares against this value ignoring case.
                int i = m_db.ConnectionString.IndexOf(UserID);
                if (i > 0)
                {
                    int j = m_db.ConnectionString.IndexOf(";", i);
                    if (j < 0)
                    {
                        j = m_db.ConnectionString.Length;
                    }
                    int l = i + UserID.Length + 1;
                    _owner = m_db.ConnectionString.Substring(l, j - l).ToUpper();
                }

                // Returns the cached value, which stays null if no read has ever found the key.
                return _owner;
            }
        }

        /// <summary>
        /// 连接密码
        /// </summary>
        private String Pwd
        {
            get
            {
                // Same parsing as Owner but without upper-casing: with "...;Password=abc" it
                // returns "abc", and null when the key is missing or sits at position 0.
                int i = m_db.ConnectionString.IndexOf(Password);
                if (i > 0)
                {
                    int j = m_db.ConnectionString.IndexOf(";", i);
                    if (j < 0)
                    {
                        j = m_db.ConnectionString.Length;
                    }
                    int l = i + Password.Length + 1;

                    return m_db.ConnectionString.Substring(l, j - l);
                }

                return null;
            }
        }

        #endregion

        #region 公有函数

        public bool TableExists(string tableName)
        {
            // All three TableExists overloads throw; callers are pointed to CaltaFen.Nep.DA.IDao.
            throw new NotSupportedException("请使用 CaltaFen.Nep.DA.IDao 中的操作");
        }

        public bool TableExists(string tableName, string tableSchema)
        {
            throw new NotSupportedException("请使用 CaltaFen.Nep.DA.IDao 中的操作");
        }

        public bool TableExists(string tableName, string tableSchema, string tableType)
        {
            throw new NotSupportedException("请使用 CaltaFen.Nep.DA.IDao 中的操作");
        }

        /// <summary>
        /// A null or empty name throws DatabaseException first. For any other name TableExists
        /// throws NotSupportedException, so the drop statement is only reached if TableExists
        /// returns normally.
        /// </summary>
        public void DropTable(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                throw new DatabaseException(ExceptionDescribe.ParamterCanNotNull);
            }

            if (TableExists(tableName))
            {
                // The table name is concatenated into the statement text, not bound as a
                // parameter.
                string sql = "drop table " + tableName;
                this.ExecuteNonQuery(sql);
            }
        }

        public void SetConnectionString(string connectString)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Returns the command to the caller, who owns and disposes it; no parameters are attached.
        /// </summary>
        public DbCommand GetDbCommand(string strSql)
        {
            DbCommand dbCommand = GetDbCommandCommon(strSql);

            OracleCommand oraCommand = dbCommand as OracleCommand;
            if (oraCommand != null)
            {
                oraCommand.BindByName = true; // 根据名称绑定参数
            }

            return dbCommand;
        }

        /// <summary>
        /// 获取公共的DbCommand对象
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <returns>公共的DbCommand对象</returns>
        protected DbCommand GetDbCommandCommon(string strSql)
        {
            // The command timeout is recomputed from the connection string on each call: the
            // parsed "Connection Timeout" value if it is positive, else DefaultTimeout (15).
            DbCommand cmd = m_db.GetSqlStringCommand(strSql);

            int timeout = 0;
            int.TryParse(this.ConnectionTimeout, out timeout);
            if (timeout <= 0)
            {
                timeout = DefaultTimeout;
            }

            cmd.CommandTimeout = timeout;

            // With an OracleCommand, BindByName makes parameters match placeholders by name
            // instead of by position, which the parameterised overloads and GetNoParamSql depend
            // on.
            OracleCommand oraCommand = cmd as OracleCommand;
            if (oraCommand != null)
            {
                oraCommand.BindByName = true; // 根据名称绑定参数
            }

            return cmd;
        }

        /// <summary>
        /// Parameters are added in the given order; the caller owns the returned command.
        /// </summary>
        public DbCommand GetDbCommand(string strSql, params DbParameter[] cmdParms)
        {
            DbCommand cmd = GetDbCommandCommon(strSql);
            this.BuildDBParameter(cmd, cmdParms);

            return cmd;
        }

        public DbCommand GetDbCommand(string strSql, int times, params DbParameter[] cmdParms)
        {
            DbCommand cmd = GetDbCommandCommon(strSql);
            // A times of 0 is replaced by m_timeOut; any other value overrides the timeout taken
            // from the connection string.
            if (times == 0)
            {
                times = m_timeOut;
            }
            cmd.CommandTimeout = times;

            this.BuildDBParameter(cmd, cmdParms);

            return cmd;
        }

        public void Open()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Nesting: the first call opens the real transaction on m_dbConnection, and later calls
        /// only raise the counter, so inner callers share one transaction. The trace entry is
        /// written in finally, even when a throw occurs.
        /// </summary>
        public void BeginTransaction()
        {
            try
            {
                // Requires a connection to have been set; without one no transaction can be
                // started.
                if (m_dbConnection == null)
                {
                    throw new DatabaseException(ExceptionDescribe.TransactionBeginConnClosedError);
                }

                // Counter 0 means no active transaction: a new DbTransaction is started and the
                // counter becomes 1.
                if (m_transactionCout == 0)
                {
                    this.m_dbTransaction = this.m_dbConnection.BeginTransaction();
                    m_transactionCout = 1;
                }
                else if (m_transactionCout > 0)
                {
                    // Already inside a transaction: only the depth grows, for example 1 to 2, and
                    // no new DbTransaction is created.
                    m_transactionCout++;
                }
                else
                {
                    // Reached only when the counter is negative.
                    throw new DatabaseException(ExceptionDescribe.TransactionBeginError);
                }
            }
            finally
            {
                DAOFullTrace.TraceWrite(_guid, "事物开始，事物计数器为：" + m_transactionCout);
            }
        }

        /// <summary>
        /// Inner commits just lower the counter; only when it is exactly 1 is the DbTransaction
        /// committed. Any exception in the try block triggers a full Rollback and is rethrown, and
        /// the trace entry is removed in every case.
        /// </summary>
        public void Commit()
        {
            try
            {
                // With no transaction ever started there is nothing to commit, and no new
                // transaction is begun afterwards.
                if (m_dbTransaction == null)
                {
                    return;
                }

                // Outermost level: the real commit happens here and the counter drops to 0, which
                // later starts a fresh transaction.
                if (m_transactionCout == 1)
                {
                    this.m_dbTransaction.Commit();
                    m_transactionCout = 0;
                }
                else if (m_transactionCout > 1)
                {
                    // Nested level: with depth 3 the counter becomes 2 and the database is not
                    // touched.
                    this.m_transactionCout--;
                }
                else
                {
                    // A counter of 0 returns without committing and without opening a new
                    // transaction; only a negative counter reaches the throw.
                    if (m_transactionCout == 0)
                    {
                        return;
                    }

                    throw new DatabaseException(ExceptionDescribe.TransactionCommitError);
                }
            }
            catch
            {
                // Rollback resets the counter to 0 before the original exception is rethrown.
                this.Rollback();
                throw;
            }
            finally
            {
                //提交后将跟踪信息清空
                DAOFullTrace.TraceRemove(this._guid);
            }

            //如果为0，立即开启一个新事务，以方便后续操作
            if (m_transactionCout == 0)
            {
                // After an outermost commit a new transaction is opened straight away, so
                // m_dbTransaction again holds a live transaction and the counter is back at 1.
                // That new transaction is left open until the next Commit, CommitAll or Rollback.
                this.BeginTransaction();
            }
        }

        /// <summary>
        /// Commits the shared transaction at any depth in one step, for example depth 3 goes
        /// straight to 0. Unlike Commit, it does not start a new transaction afterwards.
        /// </summary>
        public void CommitAll()
        {
            if (m_dbTransaction == null)
            {
                return;
            }

            // With counter 0 or below this does nothing.
            if (m_transactionCout >= 1)
            {
                // The depth is saved before the commit resets it, so the finally block can decide
                // whether to log and can record the depth.
                int _transactionCoutx = m_transactionCout;
                string excpMsg = null;

                try
                {
                    this.m_dbTransaction.Commit();
                    m_transactionCout = 0;
                }
                catch (Exception ex)
                {
                    // On commit failure the transaction is rolled back and the exception rethrown;
                    // excpMsg is set so the log below records the error text.
                    this.Rollback();

                    excpMsg = ex.Message;
                    throw;
                }
                finally
                {
                    // All trace entries for this instance are cleared, whether or not the commit
                    // succeeded.
                    DAOFullTrace.TraceClear(this._guid);

                    // A log record is written only when several nested levels were committed
                    // together, for example a saved depth of 3, with the depth as its second
                    // argument.
                    if (_transactionCoutx > 1)//多事物提交时
                    {
                        string logMsg =  _guid + ":事物最终提交。";
                        if (!string.IsNullOrEmpty(excpMsg))
                        {
                            logMsg += "提交出错，粗错信息为：" + excpMsg;
                        }
                        Log.WriteLog(LogType.lt_Record, _transactionCoutx.ToString(), logMsg, StorageType.st_Txt);
                    }
                }
            }
        }

        /// <summary>
        /// Rolls back the whole shared transaction no matter how deep the nesting is; there is no
        /// partial rollback. Trace entries are cleared in finally.
        /// </summary>
        public void Rollback()
        {
            try
            {
                // At depth 2 this still rolls back everything and sets the counter to 0, so outer
                // callers' later Commit calls find a counter of 0 and return without committing.
                if (m_transactionCout > 0)
                {
                    this.m_dbTransaction.Rollback();
                    m_transactionCout = 0;
                }
                else
                {
                    // Counter 0 means nothing is active, so the call returns quietly; only a
                    // negative counter throws.
                    if (m_transactionCout == 0)
                    {
                        return;
                    }

                    throw new DatabaseException(ExceptionDescribe.TransactionRollBackError);
                }
            }
            finally
            {
                //回滚后将跟踪信息清空
                DAOFullTrace.TraceClear(DAOGuid);
            }
        }

        /// <summary>
        /// 将事物计数器减1
        /// </summary>
        private void RollbackTransaction()
        {
            // At counter 0 this does nothing, so it never goes negative.
            if (m_transactionCout > 0)
            {
                m_transactionCout--;

                DAOFullTrace.TraceRemove(_guid);
            }
        }

        public void Close()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Interprets the first column of the first row as a number: null or DBNull counts as 0,
        /// anything else goes through int.Parse on its text. A nonzero result such as a count of 3
        /// returns true. Runs directly on m_db, outside the shared transaction and without the
        /// timing log.
        /// </summary>
        public bool Exists(string strSql)
        {
            object obj = null;

            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                obj = m_db.ExecuteScalar(dbCommand);
            }

            int cmdresult;
            if ((object.Equals(obj, null)) || (object.Equals(obj, DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                // int.Parse throws FormatException for non-integer text and OverflowException for
                // values outside the int range, so the query should return an integer such as a
                // count.
                cmdresult = int.Parse(obj.ToString());
            }

            if (cmdresult == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 依附Command
        /// </summary>
        /// <param name="dbCommand"></param>
        /// <param name="cmdParms"></param>
        private void BuildDBParameter(DbCommand dbCommand, params DbParameter[] cmdParms)
        {
            // Adds the parameters in array order, which matters for commands that bind by position
            // and for the index-based value copy in GetDbCommandForNoQuery.
            dbCommand.Parameters.AddRange(cmdParms);
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行UPDATE、DELETE 和 INSERT 语句
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <returns>执行SQL语句 的返回值（影响的记录数）</returns>
        public int ExecuteNonQuery(string strSql)
        {
            // The temporary command is disposed when the using block ends, after execution has
            // finished.
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                return this.ExecuteNonQuery(dbCommand);
            }
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行UPDATE、DELETE 和 INSERT 语句
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="dbTransaction">数据库事物对象</param>
        /// <returns>执行SQL语句 的返回值（影响的记录数）</returns>
        public int ExecuteNonQuery(string strSql, DbTransaction dbTransaction)
        {
            // Runs in the caller's transaction directly on m_db, bypassing IsOneConnection, the
            // nesting counter and the timing log.
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                return m_db.ExecuteNonQuery(dbCommand, dbTransaction);
            }
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行UPDATE、DELETE 和 INSERT 语句
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="Times">超时时间</param>
        /// <returns>执行SQL语句 的返回值（影响的记录数）</returns>
        public int ExecuteNonQuery(string strSql, int Times)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                // A timeout of 0 means use m_timeOut; any other value overrides the timeout taken
                // from the connection string.
                if (Times == 0)
                {
                    Times = m_timeOut;
                }
                dbCommand.CommandTimeout = Times;

                return this.ExecuteNonQuery(dbCommand);
            }
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行UPDATE、DELETE 和 INSERT 语句
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="Times">超时时间</param>
        /// <param name="dbTransaction">数据库事物对象</param>
        /// <returns>执行SQL语句 的返回值（影响的记录数）</returns>
        public int ExecuteNonQuery(string strSql, int Times, DbTransaction dbTransaction)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                if (Times == 0)
                {
                    Times = m_timeOut;
                }
                dbCommand.CommandTimeout = Times;

                // Like the two-argument transaction overload, this skips the shared-transaction
                // path and logging.
                return m_db.ExecuteNonQuery(dbCommand, dbTransaction);
            }
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行select count(*)FROM..
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <returns>Value值</returns>
        public object ExecuteScalar(string strSql)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                return this.ExecuteScalar(dbCommand);
            }
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行select count(*)FROM..
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="Times">超时时间</param>
        /// <returns>Value值</returns>
        public object ExecuteScalar(string strSql, int Times)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                if (Times == 0)
                {
                    Times = m_timeOut;
                }
                dbCommand.CommandTimeout = Times;

                return this.ExecuteScalar(dbCommand);
            }
        }

        /// <summary>
        /// 执行SQL语句 得到IDataReader
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <returns>IDataReader</returns>
        public IDataReader ExecuteReader(string strSql)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                // The reader is returned from inside the using block, so the command is disposed
                // as the method returns while the reader is still with the caller.
                return this.ExecuteReader(dbCommand);
            }
        }

        /// <summary>
        /// 执行SQL语句 得到IDataReader
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="Times">超时时间</param>
        /// <returns>IDataReader</returns>
        public IDataReader ExecuteReader(string strSql, int Times)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                if (Times == 0)
                {
                    Times = m_timeOut;
                }
                dbCommand.CommandTimeout = Times;

                return this.ExecuteReader(dbCommand);
            }
        }

        /// <summary>
        /// 执行SQL语句 得到DataSet
        /// </summary>
        /// <param name="strSql">SQL查询语句</param>
        /// <returns>DataSet</returns>
        public DataSet ExecuteDataSet(string strSql)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                return this.ExecuteDataSet(dbCommand);
            }
        }

        /// <summary>
        /// 执行SQL语句 得到DataSet
        /// </summary>
        /// <param name="strSql">SQL查询语句</param>
        /// <param name="Times">查询的超时时间</param>
        /// <returns>DataSet</returns>
        public DataSet ExecuteDataSet(string strSql, int Times)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                if (Times == 0)
                {
                    Times = m_timeOut;
                }
                dbCommand.CommandTimeout = Times;

                return this.ExecuteDataSet(dbCommand);
            }
        }

        /// <summary>
        /// 填充dataset
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public DbDataAdapter FillDataSet(String strSql, DataSet ds)
        {
            // Each FillDataSet and FillDataTable overload ends in LocalFillData, which throws
            // NotSupportedException.
            return this.LocalFillData(strSql, ds, null);
        }

        /// <summary>
        /// 填充dataset
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="ds"></param>
        /// <param name="cmdParms"></param>
        /// <returns></returns>
        public DbDataAdapter FillDataSet(String strSql, DataSet ds, params DbParameter[] cmdParms)
        {
            return this.LocalFillData(strSql, ds, cmdParms);
        }

        public DbDataAdapter FillDataSet(string strSql, DataTable dt, params DbParameter[] cmdParms)
        {
            return this.LocalFillData(strSql, dt, cmdParms);
        }

        /// <summary>
        /// 填充DataTable
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public DbDataAdapter FillDataTable(String strSql, DataTable dt)
        {
            return this.LocalFillData(strSql, dt, null);
        }
        private DbDataAdapter LocalFillData(string strSql, object o, DbParameter[] cmdParms)
        {
            throw new NotSupportedException(); ;
        }

        /// <summary>
        /// 数据集适配器，用于数据集有变化时提交更新
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public DbDataAdapter DataSetUpdatable(String tableName, DataSet ds)
        {
            // Delegates to LocalDataSetUpdatable, which throws NotSupportedException; the
            // DataTableUpdatable overloads throw the same way.
            return this.LocalDataSetUpdatable(tableName, ds);
        }

        private DbDataAdapter LocalDataSetUpdatable(String tableName, DataSet ds)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 数据集适配器，用于数据集有变化时提交更新
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnNameList"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public DbDataAdapter DataTableUpdatable(String tableName, List<string> columnNameList, DataTable dt)
        {
            throw new NotSupportedException();
        }

        public DbDataAdapter DataTableUpdatable(String tableName, DataTable dt)
        {
            return this.LocalDataTableUpdatable(tableName, dt);
        }

        private DbDataAdapter LocalDataTableUpdatable(String tableName, DataTable dt)
        {
            throw new NotSupportedException();
        }

        public DbParameter CreateParameter()
        {
            // Both CreateParameter overloads throw; callers are pointed to CaltaFen.Nep.DA.IDao.
            throw new NotSupportedException("请使用 CaltaFen.Nep.DA.IDao 中的操作");
        }

        public void ClearParameterCache()
        {
            Database.ClearParameterCache();
        }

        public DbParameter CreateParameter(string paraName, DbType paraType, object paraValue)
        {
            throw new NotSupportedException("请使用 CaltaFen.Nep.DA.IDao 中的操作");
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            // The name is passed through m_db.BuildParameterName first, so the lookup uses the
            // provider's form of the parameter name, not the bare name.
            return command.Parameters[m_db.BuildParameterName(name)].Value;
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="SQLString">查询SQL</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>是否存在</returns>
        public bool Exists(String SQLString, params DbParameter[] cmdParms)
        {
            // Same rules as the parameterless Exists: null, DBNull or 0 means false, and the value
            // must parse as an int.
            object obj = null;

            using (DbCommand dbCommand = this.GetDbCommandCommon(SQLString))
            {
                BuildDBParameter(dbCommand, cmdParms);
                obj = m_db.ExecuteScalar(dbCommand);
            }

            int cmdresult;
            if ((object.Equals(obj, null)) || (object.Equals(obj, DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }

            if (cmdresult == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decides whether the cached non-query command can be reused. It must exist, and its SQL
        /// text must match exactly. When both it and the caller have a transaction, the two
        /// transactions must share a connection and isolation level. The parameter array is not
        /// part of the test.
        /// </summary>
        private bool DbCommandIsEquals(string strSql, DbTransaction dbTransaction, params DbParameter[] cmdParms)
        {
            if (_dbCommandForNonQuery == null)
            {
                return false;
            }

            // 判断事务
            if (dbTransaction != null && _dbCommandForNonQuery.Transaction != null)
            {
                // Compared only when both sides have a transaction, so a null dbTransaction, or a
                // cached command with no transaction, passes this check.
                if (_dbCommandForNonQuery.Transaction.Connection != dbTransaction.Connection ||
                    _dbCommandForNonQuery.Transaction.IsolationLevel != dbTransaction.IsolationLevel)
                {
                    return false;
                }
            }

            //判断sql
            if ((_dbCommandForNonQuery.CommandText == strSql))
            {
                // Matching is exact, case-sensitive string equality; a difference in whitespace
                // alone forces a new command.
                return true;
            }

            return false;
        }

        /// <summary>
        /// 合并参数名称
        /// </summary>
        /// <param name="cmdParms">参数</param>
        /// <returns>参数名称的合并</returns>
        private string CombineParatersName(DbParameter[] cmdParms)
        {
            // Concatenates the parameter names with no separator: names "a" and "b" give "ab". A
            // null array returns null.
            StringBuilder paraNames = new StringBuilder();
            if (cmdParms == null)
            {
                return null;
            }

            foreach (DbParameter parameter in cmdParms)
            {
                paraNames.Append(parameter.ParameterName);
            }

            return paraNames.ToString();
        }

        /// <summary>
        /// Returns the single cached command. When reuse fails, the old command is disposed and a
        /// new one is built, given the parameters and prepared once. When reuse succeeds, only the
        /// parameter values are copied in.
        /// </summary>
        private DbCommand GetDbCommandForNoQuery(string strSql, DbTransaction dbTransaction, params DbParameter[] cmdParms)
        {
            //  1、如果可以重用则重用
            //  2、如果不可以重用则重新创建
            if (!DbCommandIsEquals(strSql, dbTransaction, cmdParms))
            {
                if (_dbCommandForNonQuery != null)
                {
                    // The previous command is disposed before the field is overwritten, because
                    // each instance keeps only one cached command.
                    _dbCommandForNonQuery.Dispose();
                }

                _dbCommandForNonQuery = this.GetDbCommandCommon(strSql);
                BuildDBParameter(_dbCommandForNonQuery, cmdParms);
                // Prepared only when created, so the repeated calls that reuse it skip this step.
                _dbCommandForNonQuery.Prepare();
            }
            else
            {
                if (_dbCommandForNonQuery != null)
                {
                    // Values are copied by position, so on reuse the array must have at least as
                    // many entries as the cached command, in the same order it was built with.
                    // Parameter names are not consulted here.
                    for (int i = 0; i < cmdParms.Length; i++)
                    {
                        _dbCommandForNonQuery.Parameters[i].Value = cmdParms[i].Value;
                    }
                }
            }

            return _dbCommandForNonQuery;
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行UPDATE、DELETE 和 INSERT 语句
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>执行SQL语句 的返回值（影响的记录数）</returns>
        public int ExecuteNonQuery(string strSql, params DbParameter[] cmdParms)
        {
            // The cached command is not disposed here because the next call with the same SQL
            // reuses it; execution then follows IsOneConnection.
            DbCommand dbCommand = this.GetDbCommandForNoQuery(strSql, null, cmdParms);
            return this.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行UPDATE、DELETE 和 INSERT 语句
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="times">超时时间</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>执行SQL语句 的返回值（影响的记录数）</returns>
        public int ExecuteNonQuery(string strSql, int times, params DbParameter[] cmdParms)
        {
            DbCommand dbCommand = this.GetDbCommandForNoQuery(strSql, null, cmdParms);

            // Unlike the other timeout overloads, a times of 0 is assigned as given, not replaced
            // by m_timeOut, and it stays on the cached command when that command is reused.
            dbCommand.CommandTimeout = times;
            return this.ExecuteNonQuery(dbCommand);
        }

        public int ExecuteNonQuery(DbCommand dbCommand, bool isFirst)
        {
            // Preparing only on the first call lets a caller reuse its own command and prepare it
            // once.
            if (isFirst)
            {
                dbCommand.Prepare();
            }

            return this.ExecuteNonQuery(dbCommand);
        }

        /// <summary>
        /// Central non-query path. In one-connection mode each call opens a nesting level, runs on
        /// m_dbTransaction, then calls Commit, which commits only if this is the outermost level
        /// and then starts a new transaction. Errors are logged with the SQL text, the level is
        /// abandoned or everything is rolled back, and the exception is converted before it is
        /// thrown.
        /// </summary>
        private int ExecuteNonQuery(DbCommand dbCommand)
        {
            int cmdresult = 0;

            long ticks = 0;

            if (this.IsOneConnection)
            {
                this.BeginTransaction();

                try
                {
                    long start = DateTime.UtcNow.Ticks;
                    // The command runs inside the shared transaction, so its work becomes
                    // permanent only when the outermost Commit or CommitAll runs.
                    cmdresult = m_db.ExecuteNonQuery(dbCommand, m_dbTransaction);
                    // Commit is inside the try, so a failing commit goes to the same catch. Commit
                    // has already rolled back by then, so the Rollback or RollbackTransaction
                    // below finds the counter at 0.
                    this.Commit();
                    long end = DateTime.UtcNow.Ticks;
                    ticks = (end - start) / 10000000;
                }
                catch (Exception ex)
                {
                    string message = string.Format("执行sql：{0} \r\n 详细错误信息：\r\n{1}", dbCommand.CommandText, ex.Message);
                    Log.WriteLog(LogType.lt_Error, message, "ExecuteNonQuery_ForTransaction", StorageType.st_Txt, DAOConsts.LogTableName);

                    // True rolls back the whole shared transaction, including earlier successful
                    // statements; false only removes this call's level and leaves the earlier work
                    // pending.
                    if (this.IsErrorAutoRollBack)
                    {
                        this.Rollback();
                    }
                    else
                    {
                        this.RollbackTransaction();
                    }
                    // The caller receives the result of ExceptionConvert.Convert instead of the
                    // original exception; the SQL text and message are already in the error log.
                    throw ExceptionConvert.Convert(ex);
                }

                string logMessage = string.Format("ExecuteNonQuery_ForTransaction,执行用时：{0}毫秒", ticks.ToString());
                Log.WriteLog(LogType.lt_Record, dbCommand.CommandText, logMessage, StorageType.st_Txt, DAOConsts.LogTableName);
            }
            else
            {
                try
                {
                    long start = DateTime.UtcNow.Ticks;
                    // No transaction argument is passed, so the statement runs on its own and is
                    // not part of m_dbTransaction.
                    cmdresult = m_db.ExecuteNonQuery(dbCommand);
                    long end = DateTime.UtcNow.Ticks;
                    ticks = (end - start) / 10000000;
                }
                catch (Exception ex)
                {
                    string message = string.Format("执行sql：{0} \r\n 详细错误信息：\r\n{1}", dbCommand.CommandText, ex.Message);
                    Log.WriteLog(LogType.lt_Error, message, "ExecuteNonQuery", StorageType.st_Txt, DAOConsts.LogTableName);
                    throw ExceptionConvert.Convert(ex);
                }

                string logMessage = string.Format("ExecuteNonQuery,执行用时：{0}毫秒", ticks.ToString());
                Log.WriteLog(LogType.lt_Record, dbCommand.CommandText, logMessage, StorageType.st_Txt, DAOConsts.LogTableName);
            }

            return cmdresult;
        }

        /// <summary>
        /// Same transactional and logging pattern as the non-query path, returning the first column
        /// of the first row. The Database result is passed through as returned, so null and DBNull
        /// reach the caller unchanged.
        /// </summary>
        private object ExecuteScalar(DbCommand dbCommand)
        {
            object retValue = null;
            long ticks = 0;

            if (this.IsOneConnection)
            {
                BeginTransaction();

                try
                {
                    long start = DateTime.UtcNow.Ticks;
                    retValue = m_db.ExecuteScalar(dbCommand, m_dbTransaction);
                    Commit();
                    long end = DateTime.UtcNow.Ticks;
                    ticks = (end - start) / 10000000;
                }
                catch (Exception ex)
                {
                    string message = string.Format("执行sql：{0} \r\n 详细错误信息：\r\n{1}", dbCommand.CommandText, ex.Message);
                    Log.WriteLog(LogType.lt_Error, message, "ExecuteScalar_ForTransaction", StorageType.st_Txt, DAOConsts.LogTableName);

                    if (this.IsErrorAutoRollBack)
                    {
                        this.Rollback();
                    }
                    else
                    {
                        this.RollbackTransaction();
                    }
                    throw ExceptionConvert.Convert(ex);
                }

                string logMessage = string.Format("ExecuteScalar_ForTransaction,执行用时：{0}毫秒", ticks.ToString());
                Log.WriteLog(LogType.lt_Record, dbCommand.CommandText, logMessage, StorageType.st_Txt, DAOConsts.LogTableName);
            }
            else
            {
                try
                {
                    long start = DateTime.UtcNow.Ticks;
                    retValue = m_db.ExecuteScalar(dbCommand);
                    long end = DateTime.UtcNow.Ticks;
                    ticks = (end - start) / 10000000;
                }
                catch (Exception ex)
                {
                    string message = string.Format("执行sql：{0} \r\n 详细错误信息：\r\n{1}", dbCommand.CommandText, ex.Message);
                    Log.WriteLog(LogType.lt_Error, message, "ExecuteScalar", StorageType.st_Txt, DAOConsts.LogTableName);
                    throw ExceptionConvert.Convert(ex);
                }

                string logMessage = string.Format("ExecuteScalar,执行用时：{0}毫秒", ticks.ToString());
                Log.WriteLog(LogType.lt_Record, dbCommand.CommandText, logMessage, StorageType.st_Txt, DAOConsts.LogTableName);
            }

            if (retValue != null)
            {
                return retValue;
            }

            return null;
        }

        /// <summary>
        /// Same pattern for readers. In one-connection mode Commit runs right after the reader is
        /// created, before the caller reads any rows. In direct mode a failure also calls Rollback,
        /// which does nothing at counter 0, and the parameter cache is cleared in finally whether
        /// or not the call succeeded.
        /// </summary>
        private IDataReader ExecuteReader(DbCommand dbCommand)
        {
            IDataReader retDataReader;
            long ticks = 0;

            if (this.IsOneConnection)
            {
                this.BeginTransaction();

                try
                {
                    long start = DateTime.UtcNow.Ticks;
                    retDataReader = m_db.ExecuteReader(dbCommand, m_dbTransaction);
                    this.Commit();
                    long end = DateTime.UtcNow.Ticks;
                    ticks = (end - start) / 10000000;
                }
                catch (Exception ex)
                {
                    string message = string.Format("执行sql：{0} \r\n 详细错误信息：\r\n{1}", dbCommand.CommandText, ex.Message);
                    Log.WriteLog(LogType.lt_Error, message, "ExecuteReader_ForTransaction", StorageType.st_Txt, DAOConsts.LogTableName);

                    if (this.IsErrorAutoRollBack)
                    {
                        this.Rollback();
                    }
                    else
                    {
                        this.RollbackTransaction();
                    }
                    throw ExceptionConvert.Convert(ex);
                }

                string logMessage = string.Format("ExecuteReader_ForTransaction,执行用时：{0}毫秒", ticks.ToString());
                Log.WriteLog(LogType.lt_Record, dbCommand.CommandText, logMessage, StorageType.st_Txt, DAOConsts.LogTableName);
            }
            else
            {
                try
                {
                    long start = DateTime.UtcNow.Ticks;
                    retDataReader = m_db.ExecuteReader(dbCommand);
                    long end = DateTime.UtcNow.Ticks;
                    ticks = (end - start) / 10000000;
                }
                catch (Exception ex)
                {
                    string message = string.Format("执行sql：{0} \r\n 详细错误信息：\r\n{1}", dbCommand.CommandText, ex.Message);
                    Log.WriteLog(LogType.lt_Error, message, "ExecuteReader", StorageType.st_Txt, DAOConsts.LogTableName);
                    // Rolls back the shared transaction if one is active, even though this
                    // statement did not run inside it.
                    this.Rollback();
                    throw ExceptionConvert.Convert(ex);
                }
                finally
                {
                    // Clears the parameter cache after every direct-mode reader call, successful
                    // or not.
                    this.ClearParameterCache();
                }

                string logMessage = string.Format("ExecuteReader,执行用时：{0}毫秒", ticks.ToString());
                Log.WriteLog(LogType.lt_Record, dbCommand.CommandText, logMessage, StorageType.st_Txt, DAOConsts.LogTableName);
            }

            return retDataReader;
        }

        /// <summary>
        /// Same pattern for DataSets: in one-connection mode the whole result is loaded inside the
        /// shared transaction before Commit; in direct mode a failure also rolls back any active
        /// shared transaction.
        /// </summary>
        private DataSet ExecuteDataSet(DbCommand dbCommand)
        {
            DataSet ds;
            long ticks = 0;

            if (this.IsOneConnection)
            {
                this.BeginTransaction();

                try
                {
                    long start = DateTime.UtcNow.Ticks;
                    ds = m_db.ExecuteDataSet(dbCommand, this.m_dbTransaction);
                    Commit();
                    long end = DateTime.UtcNow.Ticks;
                    ticks = (end - start) / 10000000;
                }
                catch (Exception ex)
                {
                    string message = string.Format("执行sql：{0} \r\n 详细错误信息：\r\n{1}", dbCommand.CommandText, ex.Message);
                    Log.WriteLog(LogType.lt_Error, message, "ExecuteDataSet_ForTransaction", StorageType.st_Txt, DAOConsts.LogTableName);

                    if (this.IsErrorAutoRollBack)
                    {
                        this.Rollback();
                    }
                    else
                    {
                        this.RollbackTransaction();
                    }
                    throw ExceptionConvert.Convert(ex);
                }

                string logMessage = string.Format("ExecuteDataSet_ForTransaction,执行用时：{0}毫秒", ticks.ToString());
                Log.WriteLog(LogType.lt_Record, dbCommand.CommandText, logMessage, StorageType.st_Txt, DAOConsts.LogTableName);
            }
            else
            {
                try
                {
                    long start = DateTime.UtcNow.Ticks;
                    ds = m_db.ExecuteDataSet(dbCommand);
                    long end = DateTime.UtcNow.Ticks;
                    ticks = (end - start) / 10000;
                }
                catch (Exception ex)
                {
                    string message = string.Format("执行sql：{0} \r\n 详细错误信息：\r\n{1}", dbCommand.CommandText, ex.Message);
                    Log.WriteLog(LogType.lt_Error, message, "ExecuteDataSet", StorageType.st_Txt, DAOConsts.LogTableName);
                    this.Rollback();
                    throw ExceptionConvert.Convert(ex);
                }

                string logMessage = string.Format("ExecuteDataSet,执行用时：{0}毫秒", ticks.ToString());
                Log.WriteLog(LogType.lt_Record, dbCommand.CommandText, logMessage, StorageType.st_Txt, DAOConsts.LogTableName);
            }

            return ds;
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行UPDATE、DELETE 和 INSERT 语句
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="dbTransaction">数据库事物对象</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>执行SQL语句 的返回值（影响的记录数）</returns>
        public int ExecuteNonQuery(string strSql, DbTransaction dbTransaction, params DbParameter[] cmdParms)
        {
            // Uses the caller's transaction directly on m_db, with no one-connection wrapping and
            // no logging. The transaction also takes part in the reuse test for the cached
            // command.
            DbCommand dbCommand = this.GetDbCommandForNoQuery(strSql, dbTransaction, cmdParms);

            return m_db.ExecuteNonQuery(dbCommand, dbTransaction);
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行UPDATE、DELETE 和 INSERT 语句
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="dbTransaction">数据库事物对象</param>
        /// <param name="times">超时时间</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>执行SQL语句 的返回值（影响的记录数）</returns>
        public int ExecuteNonQuery(string strSql, DbTransaction dbTransaction, int times, params DbParameter[] cmdParms)
        {
            DbCommand dbCommand = this.GetDbCommandForNoQuery(strSql, dbTransaction, cmdParms);

            dbCommand.CommandTimeout = times;

            return m_db.ExecuteNonQuery(dbCommand, dbTransaction);
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行select count(*)FROM..
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>Value值</returns>
        public object ExecuteScalar(string strSql, params DbParameter[] cmdParms)
        {
            // A fresh command is built and disposed on each call; unlike the non-query overloads,
            // no command is cached.
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                BuildDBParameter(dbCommand, cmdParms);

                return this.ExecuteScalar(dbCommand);
            }
        }

        /// <summary>
        /// 执行SQL语句 如：常用于执行select count(*)FROM..
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="times">超时时间</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>Value值</returns>
        public Object ExecuteScalar(string strSql, int times, params DbParameter[] cmdParms)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                // The timeout is assigned as given, so 0 is not replaced by m_timeOut here.
                dbCommand.CommandTimeout = times;
                BuildDBParameter(dbCommand, cmdParms);

                return ExecuteScalar(dbCommand);
            }
        }

        /// <summary>
        /// The caller keeps ownership of dbCommand; preparing only when isFirst is true lets the
        /// same command run many times with one Prepare.
        /// </summary>
        public Object ExecuteScalar(DbCommand dbCommand, bool isFirst)
        {
            if (isFirst)
            {
                dbCommand.Prepare();
            }

            return this.ExecuteScalar(dbCommand);
        }

        /// <summary>
        /// 执行SQL语句 得到IDataReader
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>IDataReader</returns>
        public IDataReader ExecuteReader(string strSql, params DbParameter[] cmdParms)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                BuildDBParameter(dbCommand, cmdParms);

                return this.ExecuteReader(dbCommand);
            }
        }

        /// <summary>
        /// 执行SQL语句 得到IDataReader
        /// </summary>
        /// <param name="strSql">Sql语句</param>
        /// <param name="times">超时时间</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>IDataReader</returns>
        public IDataReader ExecuteReader(string strSql, int times, params DbParameter[] cmdParms)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                dbCommand.CommandTimeout = times;
                BuildDBParameter(dbCommand, cmdParms);

                return this.ExecuteReader(dbCommand);
            }
        }

        public IDataReader ExecuteReader(DbCommand dbCommand, bool isFirst)
        {
            if (isFirst)
            {
                dbCommand.Prepare();
            }

            return this.ExecuteReader(dbCommand);
        }

        /// <summary>
        /// 执行SQL语句 得到DataSet
        /// </summary>
        /// <param name="strSql">SQL查询语句</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>DataSet</returns>
        public DataSet ExecuteDataSet(string strSql, params DbParameter[] cmdParms)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                BuildDBParameter(dbCommand, cmdParms);

                return this.ExecuteDataSet(dbCommand);
            }
        }

        /// <summary>
        /// 执行SQL语句 得到DataSet
        /// </summary>
        /// <param name="strSql">SQL查询语句</param>
        /// <param name="times">查询的超时时间</param>
        /// <param name="cmdParms">参数</param>
        /// <returns>DataSet</returns>
        public DataSet ExecuteDataSet(string strSql, int times, params DbParameter[] cmdParms)
        {
            using (DbCommand dbCommand = this.GetDbCommandCommon(strSql))
            {
                dbCommand.CommandTimeout = times;
                BuildDBParameter(dbCommand, cmdParms);

                return this.ExecuteDataSet(dbCommand);
            }
        }

        /// <summary>
        /// When IsParamSqlToNo is true, the parameters are written into the SQL text and a new
        /// command is run from that text, so dbCommand itself is neither prepared nor executed,
        /// whatever isFirst says. Otherwise the normal DataSet path runs on the given command.
        /// </summary>
        public DataSet ExecuteDataSet(DbCommand dbCommand, bool isFirst)
        {
            // 将参数完全替换为以sql内容 
            if (this.IsParamSqlToNo)
            {
                string cmdText;
                // The parameters are copied into an array because GetNoParamSql takes
                // DbParameter[] rather than the collection.
                if (dbCommand.Parameters != null && dbCommand.Parameters.Count > 0)
                {
                    DbParameter[] dp = new DbParameter[dbCommand.Parameters.Count];

                    for (int i = 0; i < dbCommand.Parameters.Count; i++)
                    {
                        dp[i] = dbCommand.Parameters[i];
                    }

                    cmdText = this.GetNoParamSql(dbCommand.CommandText, dp);
                }
                else
                {
                    cmdText = dbCommand.CommandText;
                }

                // Passing 0 means the text command runs with m_timeOut, not with the timeout set
                // on dbCommand.
                return this.ExecuteDataSet(cmdText, 0);
            }

            if (isFirst)
            {
                dbCommand.Prepare();
            }

            return this.ExecuteDataSet(dbCommand);
        }

        /// <summary>
        /// Replaces each ":name" with a literal. Only DbType.String values are inlined, quoted,
        /// with embedded single quotes doubled: O'Brien becomes 'O''Brien'. Dates become TO_DATE
        /// literals, null values become NULL, and other values are written in invariant-culture
        /// text. With no parameters it returns null.
        /// </summary>
        private string GetNoParamSql(string strSql, DbParameter[] cmdParms)
        {
            // Parameters are handled in array order, and each one replaces every occurrence of its
            // placeholder in the statement.
            if (cmdParms != null && cmdParms.Length > 0)
            {
                string sql = strSql;

                for (int i = 0; i < cmdParms.Length; i++)
                {
                    // The placeholder is always built with ":" followed by the bare ParameterName.
                    string strVal = ":" + cmdParms[i].ParameterName;
                    string strNewVal = "";

                    // This test comes first, so a DbType.String parameter holding null or DBNull
                    // becomes the empty literal '' rather than NULL, because Convert.ToString
                    // turns null into an empty string.
                    if (cmdParms[i].DbType == DbType.String || cmdParms[i].Value is string)
                    {
                        strNewVal = "'" + Convert.ToString(cmdParms[i].Value).Replace("'", "''") + "'";
                    }
                    else if (cmdParms[i].Value is DateTime)
                    {
                        // The fixed invariant-culture format and the matching Oracle mask keep the
                        // date readable whatever the thread culture; fractions of a second are
                        // dropped.
                        strNewVal = "TO_DATE('" + ((DateTime)cmdParms[i].Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "','YYYY-MM-DD HH24:MI:SS')";
                    }
                    else if (cmdParms[i].Value == null || cmdParms[i].Value == DBNull.Value)
                    {
                        // Reached only for parameters that are not strings, since the string test
                        // above runs first.
                        strNewVal = "NULL";
                    }
                    else
                    {
                        // Invariant culture keeps the decimal point a dot: 1.5 becomes 1.5, not
                        // 1,5 under a culture that uses a comma.
                        strNewVal = Convert.ToString(cmdParms[i].Value, CultureInfo.InvariantCulture);
                    }

                    // Replacement is plain text over the whole statement, so the same placeholder
                    // inside a string literal in the SQL is replaced too.
                    sql = sql.Replace(strVal, strNewVal);
                }

                return sql;
            }

            // The only caller checks for parameters before calling, so this null is not passed on
            // by that caller.
            return null;
        }

        /// <summary>
        /// 执行存储过程跟带参数的无结果集的存储过程
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <returns>执行存储过程跟带参数的无结果集的存储过程 的返回值（影响的记录数）</returns>
        public int ExecuteProcedure(string storedProcName)
        {
            // The stored-procedure overloads call m_db directly, so they bypass IsOneConnection,
            // the shared transaction, the timing log and exception conversion.
            using (DbCommand dbCommand = m_db.GetStoredProcCommand(storedProcName))
            {
                return m_db.ExecuteNonQuery(dbCommand);
            }
        }

        /// <summary>
        /// 执行存储过程跟带参数的无结果集的存储过程
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="Times">超时时间</param>
        /// <returns>执行存储过程跟带参数的无结果集的存储过程 的返回值（影响的记录数）</returns>
        public int ExecuteProcedure(string storedProcName, int Times)
        {
            using (DbCommand dbCommand = m_db.GetStoredProcCommand(storedProcName))
            {
                if (Times == 0)
                {
                    Times = m_timeOut;
                }

                dbCommand.CommandTimeout = Times;

                return m_db.ExecuteNonQuery(dbCommand);
            }
        }

        /// <summary>
        /// 执行存储过程跟带参数的无结果集的存储过程
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="InParameters">输入参数数组</param>
        /// <param name="OutParameter">输出参数</param>
        /// <param name="rowsAffected">受影响行数</param>
        /// <returns>指定输出参数的存储过程执行后的返回值</returns>
        public Object ExecuteProcedure(string storedProcName, DbParameter[] InParameters, DbParameter OutParameter, out int rowsAffected)
        {
            // OutParameter itself is never attached to the command: only its name, DbType and Size
            // are used to add a fresh output parameter, and its value is then read back by the
            // same name.
            using (DbCommand dbCommand = m_db.GetStoredProcCommand(storedProcName))
            {
                BuildDBParameter(dbCommand, InParameters);

                m_db.AddOutParameter(dbCommand, OutParameter.ParameterName, OutParameter.DbType, OutParameter.Size);
                // rowsAffected is assigned from the execute result before the output value is
                // read, so it is set whenever the method returns normally.
                rowsAffected = m_db.ExecuteNonQuery(dbCommand);

                return m_db.GetParameterValue(dbCommand, OutParameter.ParameterName);
            }
        }

        /// <summary>
        /// 执行存储过程跟带参数的有结果集的存储过程
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="parameters">参数</param>
        /// <returns>IDataReader</returns>
        public IDataReader ExecuteProcedure(string storedProcName, DbParameter[] parameters)
        {
            // The parameters are added to the command through BuildDBParameter.
            using (DbCommand dbCommand = m_db.GetStoredProcCommand(storedProcName))
            {
                // The reader is returned from inside the using block, so the command is disposed
                // as the method returns.
                BuildDBParameter(dbCommand, parameters);

                return m_db.ExecuteReader(dbCommand);
            }
        }

        /// <summary>
        /// The caller supplies and owns the command, which runs directly on m_db; Prepare happens
        /// only when isFirst is true.
        /// </summary>
        public IDataReader ExecuteProcedureForDataReader(DbCommand dbCommand, bool isFirst)
        {
            if (isFirst)
            {
                dbCommand.Prepare();
            }

            return m_db.ExecuteReader(dbCommand);
        }

        /// <summary>
        /// Runs the procedure directly on m_db and returns the DataSet that m_db.ExecuteDataSet
        /// builds.
        /// </summary>
        public DataSet ExecuteProcedure(string storedProcName, DbParameter[] parameters, string tableName)
        {
            using (DbCommand dbCommand = m_db.GetStoredProcCommand(storedProcName))
            {
                BuildDBParameter(dbCommand, parameters);

                return m_db.ExecuteDataSet(dbCommand);
            }
        }

        /// <summary>
        /// 执行存储过程,返回DataSet
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="parameters">参数</param>
        /// <param name="tableName">DataSet结果集中的表名</param>
        /// <param name="Times">超时时间</param>
        /// <returns>DataSet</returns>
        public DataSet ExecuteProcedure(string storedProcName, DbParameter[] parameters, string tableName, int Times)
        {
            using (DbCommand dbCommand = m_db.GetStoredProcCommand(storedProcName))
            {
                // A timeout of 0 falls back to m_timeOut, as in the other overloads that take a
                // timeout.
                if (Times == 0)
                {
                    Times = m_timeOut;
                }

                dbCommand.CommandTimeout = Times;
                BuildDBParameter(dbCommand, parameters);

                return m_db.ExecuteDataSet(dbCommand);
            }
        }

        /// <summary>
        /// Like ExecuteProcedureForDataReader but returns a DataSet; the caller owns the command.
        /// </summary>
        public DataSet ExecuteProcedureForDataSet(DbCommand dbCommand, bool isFirst)
        {
            if (isFirst)
            {
                dbCommand.Prepare();
            }

            return m_db.ExecuteDataSet(dbCommand);
        }

        public bool CheckUserValid(string userName, string password)
        {
            // The user name is compared ignoring case with Owner, which is already upper-cased, so
            // "app" matches "APP". The password must match Pwd exactly, using ordinal comparison.
            // A null or empty argument, or a key missing from the connection string, gives false.
            if (String.IsNullOrEmpty(userName) || !userName.Equals(this.Owner, StringComparison.OrdinalIgnoreCase) || String.IsNullOrEmpty(password) || !password.Equals(this.Pwd))
            {
                return false;
            }

            return true;
        }

        #region 成员函数
        /// <summary>
        /// Returns a new adapter from m_db; protected, so only this class and subclasses use it.
        /// </summary>
        protected DbDataAdapter GetDataAdapter()
        {
            return m_db.GetDataAdapter();
        }

        /// <summary>
        /// Both UpdateDataSet overloads pass straight through to m_db and return the number of rows
        /// it reports. This one takes an UpdateBehavior; the other runs the update in the given
        /// transaction.
        /// </summary>
        protected int UpdateDataSet(DataSet dataSet, string tableName,
            DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand,
            UpdateBehavior updateBehavior)
        {
            return m_db.UpdateDataSet(dataSet, tableName, insertCommand, updateCommand, deleteCommand, updateBehavior);
        }

        protected int UpdateDataSet(DataSet dataSet, string tableName,
             DbCommand insertCommand, DbCommand updateCommand, DbCommand deleteCommand,
             DbTransaction transaction)
        {
            return m_db.UpdateDataSet(dataSet, tableName, insertCommand, updateCommand, deleteCommand, transaction);
        }

        /// <summary>
        /// Throws NotSupportedException on every call.
        /// </summary>
        protected DbCommandBuilder GetCommandBuiler()
        {
            throw new NotSupportedException();
        }
        #endregion
    }

    #endregion
}
