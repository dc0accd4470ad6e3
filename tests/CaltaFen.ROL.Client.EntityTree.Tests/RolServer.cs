/*
 * Sets up a MariaDB fixture for the entity tree tests. It connects through ROL_TEST_DB or a local
 * default and creates the tables from two shipped scripts. It then replaces every row keyed on Id
 * with a fixed view, task, periods, four entities and one entity state. Last, it starts a
 * ModelServer on a free loopback port and points the static ModelClient.Url at it. Clear runs
 * before seeding and again in Dispose after the server stops. Use installs a context over the same
 * Dao for client code that reads definitions.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.UI.Window.Core;
using MySqlConnector;
using ROLServerModels;

namespace CaltaFen.ROL.Client.EntityTree.Tests
{
    /// <summary>
    /// The MariaDB of the tests (ROL_TEST_DB, default the ROL database of schema/setup-mariadb.sh)
    /// with a small company tree in entity view 9301 of task 9301 ("实体树测试", group
    /// EntityTreeTests, periods 2024Y0012 and 2025Y0012), and the server models answering on a
    /// free localhost port, where the controls' model address points.
    ///   E01 总部 (report type 0)
    ///     E0101 分部一 (1, uploaded in 2025Y0012)   E0102 分部二 (1)
    ///   E02 独立单位 (2)
    /// </summary>
    public sealed class RolServer : IDisposable
    {
        /// <summary>
        /// One number serves as the entity view ID, the task ID and the ViewID of every entity row,
        /// and Clear deletes by it in all six tables.
        /// </summary>
        public const int Id = 9301;
        /// <summary>
        /// Both periods are registered for the task, but only this one gets an entity state row.
        /// </summary>
        public const string Period = "2025Y0012";

        public readonly IDao Dao;
        private readonly ModelServer _server;

        public RolServer()
        {
            string connection = Environment.GetEnvironmentVariable("ROL_TEST_DB");
            if (string.IsNullOrEmpty(connection))
            {
                connection = "Server=localhost;Port=3306;Database=ROL;User ID=rol;Password=rol";
            }
            // The statements below name their parameters as :name, matching the names passed to
            // Int and Text.
            Dao = new Dao(MySqlConnectorFactory.Instance, connection, DatabaseType.MySql);
            foreach (string script in new[] { "definitions.sql", "rolserver.sql" })
            {
                StringBuilder text = new StringBuilder();
                // Scripts are read from the Sql folder next to the test binaries; a missing file
                // makes File.ReadAllLines throw and the fixture fails.
                foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", script)))
                {
                    // Whole comment lines are dropped before splitting, so a semicolon inside such
                    // a line cannot cut a statement in two.
                    if (!line.TrimStart().StartsWith("--"))
                    {
                        text.AppendLine(line);
                    }
                }
                // Each piece between semicolons is one statement, and only pieces containing
                // CREATE TABLE are run; any other statement in the scripts is skipped here.
                foreach (string statement in text.ToString().Split(';'))
                {
                    if (statement.Contains("CREATE TABLE"))
                    {
                        Dao.ExecuteNonQuery(statement);
                    }
                }
            }
            // Deleting first removes rows an earlier run left under Id, so the inserts below do
            // not meet existing keys.
            Clear();
            Dao.ExecuteNonQuery("insert into SYS_ENTITY_VIEW (ID, Title, OrderKey, TableID) values (:id, :t, '1', 0)", Int("id", Id), Text("t", "测试单位"));
            // EntitiesID holds the view Id as text, which ties the task to entity view 9301.
            Dao.ExecuteNonQuery("insert into SYS_TASK_DEFINE (ID, Title, OrderKey, EntitiesID, GroupName) values (:id, :t, '1', :e, 'EntityTreeTests')",
                Int("id", Id), Text("t", "实体树测试"), Text("e", Id.ToString()));
            foreach (string period in new[] { "2024Y0012", Period })
            {
                Dao.ExecuteNonQuery("insert into SYS_TASK_PERIOD_DUR (TaskId, PeriodCode) values (:id, :p)", Int("id", Id), Text("p", period));
            }
            // Arguments are key, parent key (null for a top-level entity), caption, report type
            // and sort key; E01 and E02 are roots sorted 1 and 4, and the two branches sort 2 and
            // 3 under E01.
            Entity("E01", null, "总部", "0", 1);
            Entity("E0101", "E01", "分部一", "1", 2);
            Entity("E0102", "E01", "分部二", "1", 3);
            Entity("E02", null, "独立单位", "2", 4);
            // State 2 is set only for E0101 in Period; every other entity and period has no state
            // row.
            Dao.ExecuteNonQuery("insert into ROL_ENTITY_STATE (TaskId, PeriodCode, EntityKey, State) values (:id, :p, 'E0101', 2)", Int("id", Id), Text("p", Period));

            // Binding port 0 lets the system pick a free loopback port, and stopping at once frees
            // it again so ModelServer can listen there.
            TcpListener port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = "http://localhost:" + ((IPEndPoint)port.LocalEndpoint).Port + "/ROLModel/";
            port.Stop();
            _server = new ModelServer(url, Dao);
            // ModelClient.Url is static, so every client in the test process talks to this server.
            ModelClient.Url = url;
        }

        /// <summary>
        /// The client reads definitions through the context of its own thread.
        /// </summary>
        public void Use()
        {
            AppUtils.CurrentContext = new ContextImpl(Dao, null, "test");
        }

        private void Entity(string key, string parent, string caption, string bblx, int sort)
        {
            Dao.ExecuteNonQuery("insert into ROL_ENTITY (ViewID, EntityKey, ParentKey, Caption, Bblx, SortKey) values (:v, :k, :p, :c, :b, :s)",
                Int("v", Id), Text("k", key), Text("p", parent), Text("c", caption), Text("b", bblx), Int("s", sort));
        }

        private IDaParameter Int(string name, int value)
        {
            return Dao.CreateParameter(name, DbType.Int32, value);
        }

        private IDaParameter Text(string name, string value)
        {
            return Dao.CreateParameter(name, DbType.String, value);
        }

        /// <summary>
        /// Six tables are cleared by Id, including ROL_ENTITY_FLAG, which the constructor never
        /// fills.
        /// </summary>
        private void Clear()
        {
            Dao.ExecuteNonQuery("delete from SYS_ENTITY_VIEW where ID = :id", Int("id", Id));
            Dao.ExecuteNonQuery("delete from SYS_TASK_DEFINE where ID = :id", Int("id", Id));
            Dao.ExecuteNonQuery("delete from SYS_TASK_PERIOD_DUR where TaskId = :id", Int("id", Id));
            Dao.ExecuteNonQuery("delete from ROL_ENTITY where ViewID = :id", Int("id", Id));
            Dao.ExecuteNonQuery("delete from ROL_ENTITY_STATE where TaskId = :id", Int("id", Id));
            Dao.ExecuteNonQuery("delete from ROL_ENTITY_FLAG where ViewID = :id", Int("id", Id));
        }

        public void Dispose()
        {
            // The server stops before its rows are deleted.
            _server.Dispose();
            Clear();
        }
    }
}
