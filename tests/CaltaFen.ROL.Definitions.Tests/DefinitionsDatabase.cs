using System;
using System.IO;
using System.Text;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using MySqlConnector;

namespace CaltaFen.ROL.Definitions.Tests
{
    /// <summary>
    /// The MariaDB the tests run against: ROL_TEST_DB holds its connection string (default: the
    /// ROL database and rol user that schema/setup-mariadb.sh makes on localhost). The definition
    /// tables are created from the shipped Sql/definitions.sql.
    /// </summary>
    public class DefinitionsDatabase
    {
        public DefinitionsDatabase()
        {
            string connection = Environment.GetEnvironmentVariable("ROL_TEST_DB");
            if (string.IsNullOrEmpty(connection))
                connection = "Server=localhost;Port=3306;Database=ROL;User ID=rol;Password=rol";
            Dao = new Dao(MySqlConnectorFactory.Instance, connection, DatabaseType.MySql);
            StringBuilder script = new StringBuilder();
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "definitions.sql")))
            {
                if (!line.TrimStart().StartsWith("--"))
                    script.AppendLine(line);
            }
            foreach (string statement in script.ToString().Split(';'))
            {
                if (statement.Contains("CREATE TABLE"))
                    Dao.ExecuteNonQuery(statement);
            }
        }

        public IDao Dao { get; private set; }

        /// <summary>Makes the platform's current context use this database.</summary>
        public void Use()
        {
            AppUtils.CurrentContext = new ContextImpl(Dao, null, "test");
        }
    }
}
