/*
 * Runs a SQL text statement through ODP.NET array binding on the connection an IDAO exposes, so
 * that one execution covers every array element. Each public overload forwards to a private
 * worker. The worker builds an OracleCommand, binds parameters by name, optionally sets a timeout,
 * and then executes.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using Oracle.DataAccess.Client;

namespace CaltaFen.Library.DAO {
    public class OracleBulkInsert : IBulkInsert {
        public int ExecuteNonQuery(IDAO dao, string sql, int arrayBindCount,params DbParameter[] cmdParms) {
            // Passing false and 0 leaves the command timeout at the provider default.
            return ExecuteNonQuery(dao,sql,arrayBindCount,false,0,cmdParms);
        }

        public int ExecuteNonQuery(IDAO dao, string sql, int arrayBindCount, int times, params DbParameter[] cmdParms) {
            return ExecuteNonQuery(dao, sql, arrayBindCount, true,times, cmdParms);
        }

        /// <summary>
        /// The casts throw InvalidCastException unless the DAO connection creates OracleCommand
        /// objects and every parameter is an OracleParameter. Each parameter value should hold
        /// arrayBindCount elements: for 100 rows, each parameter carries 100 values.
        /// </summary>
        int ExecuteNonQuery(IDAO dao, string sql, int arrayBindCount,bool isSetTimeOut,int times ,params DbParameter[] cmdParms) {
            using (OracleCommand cmd = (OracleCommand)dao.DAOConnection.CreateCommand()) {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                // Placeholders are matched by name, so the order of cmdParms does not matter.
                cmd.BindByName = true;
                if (isSetTimeOut) {
                    // The timeout is in seconds.
                    cmd.CommandTimeout = times;
                }
                cmd.ArrayBindCount = arrayBindCount;

                for (int j = 0; j < cmdParms.Count(); j++) {
                    OracleParameter p = (OracleParameter)cmdParms[j];
                    cmd.Parameters.Add(p);
                }
                // For array-bound DML, the result is the total rows affected across all array
                // elements.
                return cmd.ExecuteNonQuery();
            }
        }

        public IDataReader ExecuteReader(IDAO dao, string sql, int arrayBindCount, params DbParameter[] cmdParms) {
            return ExecuteReader(dao,sql,arrayBindCount,false,0,cmdParms);
        }

        public IDataReader ExecuteReader(IDAO dao, string sql, int arrayBindCount, int times, params DbParameter[] cmdParms) {
            return ExecuteReader(dao, sql, arrayBindCount, true, times, cmdParms);
        }

        IDataReader ExecuteReader(IDAO dao, string sql, int arrayBindCount,bool isSetTimeOut,int times ,params DbParameter[] cmdParms) {
            using (OracleCommand cmd = (OracleCommand)dao.DAOConnection.CreateCommand()) {
                cmd.CommandText = sql;
                cmd.CommandType = CommandType.Text;
                cmd.BindByName = true;
                if (isSetTimeOut) {
                    cmd.CommandTimeout = times;
                }
                cmd.ArrayBindCount = arrayBindCount;

                for (int j = 0; j < cmdParms.Count(); j++) {
                    OracleParameter p = (OracleParameter)cmdParms[j];
                    cmd.Parameters.Add(p);
                }
                return cmd.ExecuteReader();
            }
        }
    }
}
