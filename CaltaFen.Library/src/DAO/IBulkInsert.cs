/*
 * Contract for running one SQL statement with array binding, so that a single call executes the
 * statement arrayBindCount times on a given DAO.
 */
using System.Data.Common;
using System.Data;

namespace CaltaFen.Library.DAO {
    public interface IBulkInsert {
        int ExecuteNonQuery(IDAO dao, string sql, int arrayBindCount, params DbParameter[] cmdParms);

        IDataReader ExecuteReader(IDAO dao, string sql, int arrayBindCount, params DbParameter[] cmdParms);
    }
}
