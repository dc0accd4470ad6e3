/*
 * Runs Dao against a live MySQL database. It creates a scratch table and checks the table lookup
 * with and without a schema. It inserts rows using both "?name" and ":name" parameter markers,
 * then reads them back through scalar, reader and DataSet calls. The table is dropped in finally,
 * even when an assertion fails.
 */
using System;
using System.Data;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using Xunit;

namespace CaltaFen.Nep.Tests
{
    /// <summary>
    /// Needs the MariaDB that .ci/run starts (connection string "ROL" in App.config).
    /// </summary>
    public class DaoTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own Dao.
        /// </summary>
        private readonly IDao _dao = new Dao(Dao.DefaultConnectionName);

        [Fact]
        public void ExecutesWithParametersAndReadsBack()
        {
            Assert.Equal(DatabaseType.MySql, _dao.DatabaseType);
            // Clears any table left from an earlier run so that CREATE does not fail.
            _dao.ExecuteNonQuery("DROP TABLE IF EXISTS NEP_DAO_T");
            _dao.ExecuteNonQuery("CREATE TABLE NEP_DAO_T (ID INT PRIMARY KEY, NAME VARCHAR(50), AT_TIME VARCHAR(20))");
            try
            {
                // The lower-case name is still found, so the lookup does not depend on the case of
                // the name.
                Assert.True(_dao.ExistsTable("nep_dao_t"));
                Assert.True(_dao.ExistsTable("NEP_DAO_T", _dao.UserId));
                // A schema that does not exist gives false rather than an error.
                Assert.False(_dao.ExistsTable("NEP_DAO_T", "NO_SUCH_SCHEMA"));

                // MySQL "?name" markers, and Oracle ":name" markers as other parts write them;
                // the ':' inside the quoted literal stays as it is.
                Assert.Equal(1, _dao.ExecuteNonQuery("INSERT INTO NEP_DAO_T VALUES (?ID, ?NAME, '12:30')",
                    _dao.CreateParameter("ID", DbType.Int32, 1),
                    _dao.CreateParameter("NAME", DbType.String, "first")));
                // A null value is stored as SQL NULL; the NAME IS NULL query below finds this row
                // with ID 2.
                _dao.ExecuteNonQuery("INSERT INTO NEP_DAO_T VALUES (:id, :name, '08:15')",
                    _dao.CreateParameter("id", DbType.Int32, 2),
                    _dao.CreateParameter("name", DbType.String, null));

                // Converted rather than cast, so whatever integral type the provider returns for
                // COUNT(*) compares as 2.
                Assert.Equal(2L, Convert.ToInt64(_dao.ExecuteScalar("SELECT COUNT(*) FROM NEP_DAO_T")));
                using (IDaReader reader = _dao.ExecuteReader("SELECT NAME, AT_TIME FROM NEP_DAO_T WHERE ID = :id",
                    _dao.CreateParameter("id", DbType.Int32, 1)))
                {
                    Assert.True(reader.Read());
                    Assert.Equal("first", reader["NAME"]);
                    Assert.Equal("12:30", reader.GetString(1));
                    Assert.False(reader.Read());
                }
                DataSet set = _dao.ExecuteDataSet("SELECT * FROM NEP_DAO_T WHERE NAME IS NULL");
                Assert.Equal(2, Convert.ToInt32(set.Tables[0].Rows[0]["ID"]));
            }
            finally
            {
                _dao.ExecuteNonQuery("DROP TABLE NEP_DAO_T");
            }
        }
    }
}
