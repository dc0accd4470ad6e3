using System.Data;

namespace CaltaFen.Nep.DA
{
    /// <summary>
    /// Runs SQL against the configured database. Parameters are named without a prefix; the SQL
    /// writes them as the database expects (":name" for Oracle, "?name" or "@name" for MySQL;
    /// ":name" is also taken on MySQL).
    /// </summary>
    public interface IDao
    {
        DatabaseType DatabaseType { get; }

        /// <summary>
        /// The schema the connection works in: the user on Oracle, the database on MySQL.
        /// </summary>
        string UserId { get; }

        IDaParameter CreateParameter();

        IDaParameter CreateParameter(string name, DbType type, object value);

        int ExecuteNonQuery(string sql, params IDaParameter[] parameters);

        /// <summary>
        /// times is the command timeout in seconds; 0 keeps the provider's default.
        /// </summary>
        int ExecuteNonQuery(string sql, int times, params IDaParameter[] parameters);

        object ExecuteScalar(string sql, params IDaParameter[] parameters);

        object ExecuteScalar(string sql, int times, params IDaParameter[] parameters);

        IDaReader ExecuteReader(string sql, params IDaParameter[] parameters);

        IDaReader ExecuteReader(string sql, int times, params IDaParameter[] parameters);

        DataSet ExecuteDataSet(string sql, params IDaParameter[] parameters);

        bool ExistsTable(string tableName);

        bool ExistsTable(string tableName, string owner);
    }
}
