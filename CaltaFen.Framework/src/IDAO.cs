/*
 * Declares a database access contract over ADO.NET. It covers connection and transaction state,
 * command building, and queries returned as scalars, readers, DataSets or adapters. It also covers
 * parameter creation, stored procedures and table checks. IDAO and its factory IDAOManager both
 * carry Obsolete with error set to true, so any code that names either type fails to compile. Most
 * operations come in overload families that add an int count, a DbTransaction, a trailing params
 * DbParameter array, or a mix of these.
 */
namespace CaltaFen.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    [Obsolete("不再支持，请换用 CaltaFen.Nep.DA.IDao", true)]
	public interface IDAO
	{		
        /// <summary>
        /// 连接对象
        /// </summary>
        DbConnection DAOConnection { get; }

        /// <summary>
        /// 事务对象
        /// </summary>
        DbTransaction Transaction { get; }

        /// <summary>
        /// 是否为一个连接对象
        /// </summary>
        bool IsOneConnection { get; set; }

        /// <summary>
        /// 是否将 <code>@paraName</code> 格式的参数转换为 &lt;no&gt; 格式
        /// <para>Sybase 数据库专用</para>
        /// </summary>
        bool IsParamSqlToNo { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        string Owner { get; }

        /// <summary>
        /// 出错是否自动回滚
        /// </summary>
        bool IsErrorAutoRollBack { get; set; }


        void SetConnectionString(string connectString);

        void Open();

        DbCommand GetDbCommand(string strSql);

        /// <summary>
        /// A call such as GetDbCommand(sql) still binds to the one-argument overload, because C#
        /// prefers a normal form over an expanded params form. Only calls that pass at least one
        /// DbParameter reach this overload.
        /// </summary>
        DbCommand GetDbCommand(string strSql, params DbParameter[] cmdParms);

        /// <summary>
        /// No overload takes only a string and an int, so GetDbCommand(sql, 30) binds here with an
        /// empty parameter array.
        /// </summary>
        DbCommand GetDbCommand(string strSql, int times, params DbParameter[] cmdParms);

        void BeginTransaction();

        void Commit();

        void CommitAll();

        void Rollback();

        void Close();


        bool TableExists(string tableName);
        bool TableExists(string tableName, string tableSchema);
        bool TableExists(string tableName, string tableSchema, string tableType);

        void DropTable(string tableName);


        bool Exists(string strSql);
        int ExecuteNonQuery(string strSql);
        int ExecuteNonQuery(string strSql, DbTransaction dbTransaction);
        int ExecuteNonQuery(string strSql, int Times);
        int ExecuteNonQuery(string strSql, int Times, DbTransaction dbTransaction);
        object ExecuteScalar(string strSql);
        object ExecuteScalar(string strSql, int Times);
        IDataReader ExecuteReader(string strSql);
        IDataReader ExecuteReader(string strSql, int Times);
        DataSet ExecuteDataSet(string strSql);
        DataSet ExecuteDataSet(string strSql, int Times);
        DbDataAdapter FillDataSet(string strSql, DataSet ds);
        DbDataAdapter FillDataTable(string strSql, DataTable dt);
        DbDataAdapter DataTableUpdatable(string tableName, List<string> columnNameList, DataTable dt);
        DbDataAdapter DataSetUpdatable(string tableName, DataSet ds);
        DbDataAdapter DataTableUpdatable(string tableName, DataTable ds);
        
        
        DbParameter CreateParameter();
        DbParameter CreateParameter(string paraName, DbType paraType, object paraValue);
        void ClearParameterCache();


        object GetParameterValue(DbCommand command, string name);
        
        
        
        /// <summary>
        /// Where a matching non-params overload exists above, a call with only the leading
        /// arguments binds to it. ExecuteNonQuery(sql) and ExecuteScalar(sql, times) therefore
        /// never reach this group.
        /// </summary>
        bool Exists(string strSql, params DbParameter[] cmdParms);
        int ExecuteNonQuery(string strSql, params DbParameter[] cmdParms);
        int ExecuteNonQuery(string strSql, int times, params DbParameter[] cmdParms);
        int ExecuteNonQuery(string strSql, DbTransaction dbTransaction, params DbParameter[] cmdParms);
        /// <summary>
        /// The transaction comes before the int here, the reverse of the four-argument overload
        /// above, so ExecuteNonQuery(sql, tx, 5) binds to this one with an empty array.
        /// </summary>
        int ExecuteNonQuery(string strSql, DbTransaction dbTransaction, int times, params DbParameter[] cmdParms);
        int ExecuteNonQuery(DbCommand dbCommand, bool isFirst);
        object ExecuteScalar(string strSql, params DbParameter[] cmdParms);
        object ExecuteScalar(string strSql, int times, params DbParameter[] cmdParms);
        object ExecuteScalar(DbCommand dbCommand, bool isFirst);
        IDataReader ExecuteReader(string strSql, params DbParameter[] cmdParms);
        IDataReader ExecuteReader(string strSql, int times, params DbParameter[] cmdParms);
        IDataReader ExecuteReader(DbCommand dbCommand, bool isFirst);
        DataSet ExecuteDataSet(string strSql, params DbParameter[] cmdParms);
        DataSet ExecuteDataSet(string strSql, int times, params DbParameter[] cmdParms);
        DataSet ExecuteDataSet(DbCommand dbCommand, bool isFirst);
        DbDataAdapter FillDataSet(string strSql, DataSet ds, params DbParameter[] cmdParms);
        /// <summary>
        /// There is no non-params FillDataSet that takes a DataTable, so FillDataSet(sql, dt) lands
        /// here with an empty array rather than on FillDataTable.
        /// </summary>
        DbDataAdapter FillDataSet(string strSql, DataTable dt, params DbParameter[] cmdParms);
        
        
        
        /// <summary>
        /// ExecuteProcedure overloads differ by return type according to the parameter list. The
        /// name-only forms return an int and a parameter array alone returns an IDataReader. Adding
        /// a tableName returns a DataSet.
        /// </summary>
        int ExecuteProcedure(string storedProcName);
        int ExecuteProcedure(string storedProcName, int Times);
        /// <summary>
        /// Returns the output parameter's value; the affected-row count comes back through
        /// rowsAffected.
        /// </summary>
        object ExecuteProcedure(string storedProcName, DbParameter[] InParameters, DbParameter OutParameter, out int rowsAffected);
        IDataReader ExecuteProcedure(string storedProcName, DbParameter[] parameters);
        DataSet ExecuteProcedure(string storedProcName, DbParameter[] parameters, string tableName);
        DataSet ExecuteProcedure(string storedProcName, DbParameter[] parameters, string tableName, int Times);
        
        
        
        
        
        bool CheckUserValid(string userName, string password);
	}
}
