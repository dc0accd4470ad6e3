using System;
using System.IO;
using System.Text;
using CaltaFen.Framework;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Authority;
using MySqlConnector;
using Xunit;

namespace CaltaFen.ROL.Query.DataAccess.Tests
{
    /// <summary>
    /// The MariaDB the tests run against: ROL_TEST_DB holds its connection string (default: the
    /// ROL database and rol user that schema/setup-mariadb.sh makes on localhost). The query and
    /// authority tables are created from the shipped scripts and emptied; the users alice and bob
    /// stand for the host's user directory, and the program's authority integration is set up.
    /// </summary>
    public class QueryDatabase
    {
        public const int Alice = 2001;
        public const int Bob = 2002;
        public const int UnitView = 91421;

        public QueryDatabase()
        {
            string connection = Environment.GetEnvironmentVariable("ROL_TEST_DB");
            if (string.IsNullOrEmpty(connection))
                connection = "Server=localhost;Port=3306;Database=ROL;User ID=rol;Password=rol;AllowUserVariables=true";
            Dao = new Dao(MySqlConnectorFactory.Instance, connection, DatabaseType.MySql);
            Use("alice");
            Run("query.sql");
            Run("authority.sql");
            foreach (string table in new[] { "SYS_QUERY_MODAL", "SYS_QUERY_MODAL_GROUP", "SYS_QUERY_BLOCK", "SYS_QUERY_INFO", "SYS_QUERY_TITLE",
                "SYS_QUERY_DRAG", "SYS_QUERY_LEVEL", "SYS_QUERY_SELECTITEM", "SYS_QUERY_CALIBER", "SYS_QUERY_CALIBER_GROUP", "SYS_QUERY_CALIBER_ITEM" })
                Dao.ExecuteNonQuery("DELETE FROM " + table);
            Dao.ExecuteNonQuery("DELETE FROM SYS_AUTH_CONTROLSTRING WHERE ACTORKEY IN (2001, 2002)");
            // A small entity table, units A (with A1 and A2) and B, and its definitions.
            Dao.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS Q_UNIT (CODE VARCHAR(20) NOT NULL PRIMARY KEY, NAME VARCHAR(50), PARENT VARCHAR(20))");
            Dao.ExecuteNonQuery("DELETE FROM Q_UNIT");
            Dao.ExecuteNonQuery("INSERT INTO Q_UNIT VALUES ('A', '甲', NULL), ('A1', '甲一', 'A'), ('A2', '甲二', 'A'), ('B', '乙', NULL)");
            Dao.ExecuteNonQuery("DELETE FROM SYS_TABLE_DEFINE WHERE ID = 91401");
            Dao.ExecuteNonQuery("DELETE FROM SYS_FIELD_DEFINE WHERE ID IN (91411, 91412, 91413)");
            Dao.ExecuteNonQuery("DELETE FROM SYS_ENTITY_VIEW WHERE ID = 91421");
            Dao.ExecuteNonQuery("INSERT INTO SYS_TABLE_DEFINE (ID, Title, Code, TableName, BizKeyFieldsStr) VALUES (91401, '单位', 'Q_UNIT', 'Q_UNIT', '91411')");
            Dao.ExecuteNonQuery("INSERT INTO SYS_FIELD_DEFINE (ID, Title, Code, FieldName, OwnerTableID, Type) VALUES "
                + "(91411, '代码', 'CODE', 'CODE', 91401, 2), (91412, '名称', 'NAME', 'NAME', 91401, 2), (91413, '上级', 'PARENT', 'PARENT', 91401, 2)");
            Dao.ExecuteNonQuery("INSERT INTO SYS_ENTITY_VIEW (ID, Title, TableID, IsDefault, CaptionFieldsStr, ParentPointerFieldID) VALUES (91421, '单位', 91401, 1, '91412', 91413)");
            ROLUserInfo.UserInfoQuery = new Users();
            ROLAuthorityIntegration.InitDefaultIntegration();
        }

        public IDao Dao { get; private set; }

        /// <summary>Makes the current context that of the named user, and gives it.</summary>
        public IContext Use(string userName)
        {
            IContext context = new ContextImpl(Dao, new KeyValueSession(userName + "-session"), userName);
            AppUtils.CurrentContext = context;
            return context;
        }

        private void Run(string script)
        {
            StringBuilder text = new StringBuilder();
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", script)))
            {
                if (!line.TrimStart().StartsWith("--"))
                    text.AppendLine(line);
            }
            foreach (string statement in text.ToString().Split(';'))
            {
                if (statement.Trim().Length > 0)
                    Dao.ExecuteNonQuery(statement);
            }
        }

        private class Users : IUserInfoQuery
        {
            public ROLUserInfo QueryUserInfo(int userID)
            {
                return null;
            }

            public ROLUserInfo QueryUserInfo(string userName)
            {
                if (userName == "alice")
                    return new ROLUserInfo(Alice, userName, userName, null, null);
                if (userName == "bob")
                    return new ROLUserInfo(Bob, userName, userName, null, null);
                return null;
            }
        }
    }

    /// <summary>The tests share one database, so they run one after another.</summary>
    [CollectionDefinition("query database")]
    public class QueryDatabaseCollection : ICollectionFixture<QueryDatabase>
    {
    }
}
