/*
 * Runs SQL for the platform through an ADO.NET provider factory, which comes either from a named
 * connection string or from the caller, and opens a fresh connection for each call. Every execute
 * method goes through Open and then NewCommand. NewCommand applies an optional timeout in seconds,
 * rewrites ':name' markers to '@name' for MySQL, and turns each non-null IDaParameter into a
 * provider parameter with its prefix stripped. After a non-query or scalar run, CopyOutputs writes
 * output values back into the caller's parameters by position. ExecuteReader leaves its connection
 * open and ties it to the reader with CommandBehavior.CloseConnection.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Text;
using MySqlConnector;

namespace CaltaFen.Nep.DA
{
    /// <summary>
    /// IDao over ADO.NET. Each call takes a connection from the provider's pool and gives it back
    /// when done (a reader gives it back when it is disposed).
    /// </summary>
    public class Dao : IDao
    {
        /// <summary>
        /// The connection string the platform uses unless told otherwise.
        /// </summary>
        public const string DefaultConnectionName = "ROL";

        /// <summary>
        /// Set once by a constructor and shared by every call; each call builds its own connection
        /// from them, so the instance itself holds no open connection.
        /// </summary>
        private readonly DbProviderFactory _factory;
        private readonly string _connectionString;

        /// <summary>
        /// Uses the connection string of that name in the configuration file. Its providerName
        /// picks the database: one naming MySql uses the MySQL client, any other is looked up in
        /// DbProviderFactories, and one naming Oracle speaks the Oracle dialect.
        /// </summary>
        public Dao(string connectionName)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[connectionName];
            if (settings == null)
                throw new DatabaseException("No connection string named '" + connectionName + "' in the configuration.");
            // A missing providerName becomes empty, so the IndexOf checks below don't fail on
            // null.
            string provider = settings.ProviderName ?? string.Empty;
            // The match is on any part of the name, ignoring case; for example, a providerName of
            // "MySqlConnector" selects the MySQL client.
            if (provider.IndexOf("mysql", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                _factory = MySqlConnectorFactory.Instance;
                DatabaseType = DatabaseType.MySql;
            }
            else
            {
                _factory = DbProviderFactories.GetFactory(provider);
                DatabaseType = provider.IndexOf("oracle", StringComparison.OrdinalIgnoreCase) >= 0
                    ? DatabaseType.Oracle : DatabaseType.Unknown;
            }
            _connectionString = settings.ConnectionString;
        }

        /// <summary>
        /// Takes the factory and dialect as given, without checks; the DatabaseType passed decides
        /// the ExistsTable query and whether ':' markers are rewritten.
        /// </summary>
        public Dao(DbProviderFactory factory, string connectionString, DatabaseType databaseType)
        {
            _factory = factory;
            _connectionString = connectionString;
            DatabaseType = databaseType;
        }

        public DatabaseType DatabaseType { get; private set; }

        public string UserId
        {
            get
            {
                // The builder matches keys without regard to case, so 'user id' or 'UID' are found
                // as well.
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = _connectionString;
                object value;
                // For MySQL the database name is returned as is, while other databases give the
                // user name upper-cased: 'User Id=app_user' gives 'APP_USER'. When neither key is
                // present, the result is null.
                if (DatabaseType == DatabaseType.MySql)
                {
                    if (builder.TryGetValue("Database", out value) || builder.TryGetValue("Initial Catalog", out value))
                        return Convert.ToString(value);
                }
                else if (builder.TryGetValue("User Id", out value) || builder.TryGetValue("uid", out value))
                {
                    return Convert.ToString(value).ToUpperInvariant();
                }
                return null;
            }
        }

        public IDaParameter CreateParameter()
        {
            return new DaParameter();
        }

        public IDaParameter CreateParameter(string name, DbType type, object value)
        {
            return new DaParameter { ParameterName = name, DbType = type, Value = value };
        }

        public int ExecuteNonQuery(string sql, params IDaParameter[] parameters)
        {
            return ExecuteNonQuery(sql, 0, parameters);
        }

        /// <summary>
        /// times is a command timeout in seconds; 0 or less keeps the provider's default, and 0 is
        /// what the overload without it passes.
        /// </summary>
        public int ExecuteNonQuery(string sql, int times, params IDaParameter[] parameters)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = NewCommand(connection, sql, times, parameters))
            {
                int count = command.ExecuteNonQuery();
                // Output values are only readable after the command has run, so this call must
                // follow the execution.
                CopyOutputs(command, parameters);
                return count;
            }
        }

        public object ExecuteScalar(string sql, params IDaParameter[] parameters)
        {
            return ExecuteScalar(sql, 0, parameters);
        }

        public object ExecuteScalar(string sql, int times, params IDaParameter[] parameters)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = NewCommand(connection, sql, times, parameters))
            {
                object value = command.ExecuteScalar();
                CopyOutputs(command, parameters);
                return value;
            }
        }

        public IDaReader ExecuteReader(string sql, params IDaParameter[] parameters)
        {
            return ExecuteReader(sql, 0, parameters);
        }

        public IDaReader ExecuteReader(string sql, int times, params IDaParameter[] parameters)
        {
            // The connection is not in a using block because it must stay open for the reader;
            // CommandBehavior.CloseConnection closes it when the reader is closed.
            DbConnection connection = Open();
            try
            {
                DbCommand command = NewCommand(connection, sql, times, parameters);
                return new DaReader(command, command.ExecuteReader(CommandBehavior.CloseConnection));
            }
            catch
            {
                // Reached only when no reader was returned; without this the connection would stay
                // open.
                connection.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Always uses the provider's default timeout. The whole result is loaded into the DataSet
        /// before the connection is disposed.
        /// </summary>
        public DataSet ExecuteDataSet(string sql, params IDaParameter[] parameters)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = NewCommand(connection, sql, 0, parameters))
            {
                DbDataAdapter adapter = _factory.CreateDataAdapter();
                adapter.SelectCommand = command;
                DataSet dataSet = new DataSet();
                adapter.Fill(dataSet);
                return dataSet;
            }
        }

        public bool ExistsTable(string tableName)
        {
            return ExistsTable(tableName, null);
        }

        /// <summary>
        /// Names are compared without regard to case. With no owner the connection's own schema
        /// is searched.
        /// </summary>
        public bool ExistsTable(string tableName, string owner)
        {
            string sql;
            switch (DatabaseType)
            {
                case DatabaseType.MySql:
                    // '?tname' is a marker that MySqlConnector understands and ColonToAt leaves
                    // untouched. coalesce falls back to the current database when no owner is
                    // given.
                    sql = "select count(*) from information_schema.TABLES where upper(TABLE_NAME) = upper(?tname)"
                        + " and upper(TABLE_SCHEMA) = upper(coalesce(?towner, database()))";
                    break;
                case DatabaseType.Oracle:
                    // Only the input is upper-cased, so this finds tables whose dictionary names
                    // are upper-case; nvl falls back to the connected user.
                    sql = "select count(*) from all_tables where table_name = upper(:tname)"
                        + " and owner = nvl(upper(:towner), user)";
                    break;
                default:
                    throw new DatabaseException("ExistsTable is not supported for database type " + DatabaseType);
            }
            // An empty owner is sent as null, so ExistsTable("ORDERS", "") searches the
            // connection's own schema.
            object count = ExecuteScalar(sql,
                CreateParameter("tname", DbType.String, tableName),
                CreateParameter("towner", DbType.String, string.IsNullOrEmpty(owner) ? null : owner));
            // Convert.ToInt32 accepts whatever numeric type the provider returns for count(*).
            return Convert.ToInt32(count) > 0;
        }

        private DbConnection Open()
        {
            DbConnection connection = _factory.CreateConnection();
            connection.ConnectionString = _connectionString;
            try
            {
                connection.Open();
            }
            catch (Exception ex)
            {
                // The failed connection is disposed before the error is wrapped; the
                // DatabaseException carries the provider's message and keeps the original as its
                // inner exception.
                connection.Dispose();
                throw new DatabaseException("Cannot open the database connection: " + ex.Message, ex);
            }
            return connection;
        }

        private DbCommand NewCommand(DbConnection connection, string sql, int times, IDaParameter[] parameters)
        {
            DbCommand command = connection.CreateCommand();
            if (times > 0)
                command.CommandTimeout = times;
            // Only MySQL needs '@' markers, and a rewrite is possible only when there are
            // parameters whose names can be matched.
            if (parameters != null && DatabaseType == DatabaseType.MySql)
                sql = ColonToAt(sql, parameters);
            command.CommandText = sql;
            if (parameters != null)
            {
                foreach (IDaParameter p in parameters)
                {
                    // Null entries are skipped here and in CopyOutputs alike, which keeps the
                    // positions of the two in step.
                    if (p == null)
                        continue;
                    DbParameter dbParameter = _factory.CreateParameter();
                    // ':id', '@id' and 'id' all give a provider parameter named 'id'.
                    dbParameter.ParameterName = TrimPrefix(p.ParameterName);
                    dbParameter.DbType = p.DbType;
                    dbParameter.Direction = p.Direction;
                    // A Size of 0 leaves the provider to infer the size from the value.
                    if (p.Size > 0)
                        dbParameter.Size = p.Size;
                    // A null value is sent as DBNull, the ADO.NET way to pass SQL NULL.
                    dbParameter.Value = p.Value ?? DBNull.Value;
                    command.Parameters.Add(dbParameter);
                }
            }
            return command;
        }

        private static void CopyOutputs(DbCommand command, IDaParameter[] parameters)
        {
            if (parameters == null)
                return;
            // index counts only non-null parameters, in the order NewCommand added them. With {a,
            // null, b}, a maps to 0 and b maps to 1.
            int index = 0;
            foreach (IDaParameter p in parameters)
            {
                if (p == null)
                    continue;
                // Output, InputOutput and ReturnValue parameters get their value copied back;
                // Input values are left as they were.
                if (p.Direction != ParameterDirection.Input)
                    p.Value = command.Parameters[index].Value;
                index++;
            }
        }

        private static string TrimPrefix(string name)
        {
            // TrimStart removes every leading marker character, so '::x' and '@?x' both become
            // 'x'.
            return string.IsNullOrEmpty(name) ? name : name.TrimStart(':', '@', '?');
        }

        /// <summary>
        /// Rewrites Oracle-style ":name" markers of the given parameters as "@name", leaving
        /// quoted text (such as '%H:%i:%s') alone.
        /// </summary>
        private static string ColonToAt(string sql, IDaParameter[] parameters)
        {
            // With no colon in the text there is nothing to rewrite.
            if (sql.IndexOf(':') < 0)
                return sql;
            StringBuilder result = new StringBuilder(sql.Length);
            // Holds the quote character of the quoted section being scanned, or '\0' when outside
            // a quoted section.
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (quote != '\0')
                {
                    // Only the same character ends the section, so a '"' inside '...' does not. A
                    // doubled '' closes the section and reopens it at once.
                    if (c == quote)
                        quote = '\0';
                }
                else if (c == '\'' || c == '"' || c == '`')
                {
                    quote = c;
                }
                else if (c == ':' && i + 1 < sql.Length && IsNameChar(sql[i + 1]))
                {
                    // end only finds where the name stops. Later loop steps append the name's
                    // characters; only the colon itself is ever replaced.
                    int end = i + 1;
                    while (end < sql.Length && IsNameChar(sql[end]))
                        end++;
                    string name = sql.Substring(i + 1, end - i - 1);
                    foreach (IDaParameter p in parameters)
                    {
                        // A colon whose name matches no parameter is kept as it is: with only 'id'
                        // given, 'a = :id and b = :x' becomes 'a = @id and b = :x'.
                        if (p != null && string.Equals(TrimPrefix(p.ParameterName), name, StringComparison.OrdinalIgnoreCase))
                        {
                            c = '@';
                            break;
                        }
                    }
                }
                result.Append(c);
            }
            return result.ToString();
        }

        private static bool IsNameChar(char c)
        {
            // Any Unicode letter or digit counts, so a name ends at the first other character,
            // such as ',' or ')'.
            return char.IsLetterOrDigit(c) || c == '_';
        }
    }
}
