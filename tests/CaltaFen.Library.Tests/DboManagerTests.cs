/*
 * Exercises DboManager's table, column, index, default, sequence and user operations against a
 * live MySQL-compatible database reached through the Dao of AppUtils.CurrentContext. The
 * constructor installs a fresh context before every test, so each test starts on the default
 * connection unless it swaps the context itself, as the owner test does and then restores. Each
 * table or sequence test first drops any leftover object of its name, creates what it needs,
 * asserts on what DboManager reads back, and drops the object in a finally block so a failed
 * assertion leaves nothing behind for the next run. AlterFields and Reconstruct give
 * ReconstructTable a target set of columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.Library.DAO;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using Xunit;

namespace CaltaFen.Library.Tests
{
    /// <summary>
    /// Runs DboManager's MySQL branch on the MariaDB that .ci/run starts and prepares (database
    /// ROL with CaltaFen.Library/schema/mysql_sequences.sql loaded).
    /// </summary>
    public class DboManagerTests
    {
        /// <summary>
        /// Used only by the create, add-column and drop test; every other test works on a table or
        /// sequence of its own name, so the tests do not touch each other's objects.
        /// </summary>
        private const string Table = "LIB_DBO_T";

        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test and resets the
        /// static AppUtils.CurrentContext, which the tests read their Dao from and which a test may
        /// have replaced.
        /// </summary>
        public DboManagerTests()
        {
            AppUtils.CurrentContext = new ContextImpl(new Dao(Dao.DefaultConnectionName), new KeyValueSession("tests"), "tests");
        }

        [Fact]
        public void CreatesTableAddsFieldAndDropsIt()
        {
            // A table left by an aborted run is dropped first, so creation starts from nothing and
            // the assertions cannot read stale columns.
            if (DboManager.TableExsist(Table))
                DboManager.DropTable(Table);
            // ID is passed with the key flag set and not nullable; NAME and the later MEMO pass
            // true in the last position, and MEMO reads back as nullable.
            var fields = new Dictionary<string, FieldItem>
            {
                { "ID", new FieldItem("ID", "编号", 0, DataType.Int, null, true, 10, 0, Table, null, false) },
                { "NAME", new FieldItem("NAME", "名称", 40, DataType.String, null, false, 0, 0, Table, null, true) }
            };
            // With IsCreatePrimaryKey set, the key is then looked up under the name PK_ followed
            // by the table name, here PK_LIB_DBO_T.
            DboManager.CreateTable(new TableDescribe { Name = Table, FielItemList = fields, IsCreatePrimaryKey = true });
            try
            {
                Assert.True(DboManager.TableExsist(Table));
                Assert.True(DboManager.PrimaryKeyExsist("PK_" + Table));

                var memo = new FieldItem("MEMO", "备注", 100, DataType.String, "none", false, 0, 0, Table, null, true);
                Assert.False(DboManager.FieldExists(memo));
                // The column goes through the IAlterTable that DboManager returns for this table;
                // the assertions below read it back from the database, not from the FieldItem.
                DboManager.GetAlterTableInstance(Table, null).AddColumn(new ReconstructFieldItem { Field = memo, ReconstructMode = ReconstructMode.NewField });

                Assert.True(DboManager.FieldExists(memo));
                // The enum is written with its full namespace because System is imported and
                // System.Nullable would otherwise be ambiguous.
                Assert.Equal(CaltaFen.Library.DAO.Nullable.IsNull, DboManager.IsNullable(memo));
                // Single fails the test if no MEMO entry comes back, or if more than one does.
                FieldItem read = DboManager.GetTableFields(Table).Single(f => f.Key == "MEMO").Value;
                Assert.Equal(DataType.String, read.DbDataType);
                Assert.Equal(100, read.ColumnSize);
                // CreateTable writes each column's name as its comment; ID is the key.
                FieldItem id = DboManager.GetTableFields(Table).Single(f => f.Key == "ID").Value;
                Assert.True(id.IsKey);
                Assert.Equal("编号", id.Comments);
            }
            finally
            {
                DboManager.DropTable(Table);
            }
            // Checked after the finally block, so it runs only when the body passed and the drop
            // completed.
            Assert.False(DboManager.TableExsist(Table));
        }

        [Fact]
        public void ALowerCaseTableIsReadBackByItsName()
        {
            // A lower-case name shows that GetTable returns the name exactly as it was written,
            // with its case unchanged.
            const string table = "h5_lib_lower";
            if (DboManager.TableExsist(table))
                DboManager.DropTable(table);
            var fields = new Dictionary<string, FieldItem>
            {
                { "ID", new FieldItem("ID", "编号", 0, DataType.Int, null, true, 10, 0, table, null, false) }
            };
            DboManager.CreateTable(new TableDescribe { Name = table, FielItemList = fields, IsCreatePrimaryKey = true });
            try
            {
                Assert.Equal(table, DboManager.GetTable(table).Name);
                Assert.True(DboManager.GetTableFields(table).Single(f => f.Key == "ID").Value.IsKey);
            }
            finally
            {
                DboManager.DropTable(table);
            }
        }

        [Fact]
        public void CreateTableUnderAnOwnerOtherThanTheCurrentSchemaCommentsItsColumns()
        {
            const string table = "H7_LIB_OWNER";
            if (DboManager.TableExsist(table))
                DboManager.DropTable(table);
            // The original context is kept so it can be restored once CreateTable has run under
            // the other connection.
            IContext rol = AppUtils.CurrentContext;
            var fields = new Dictionary<string, FieldItem>
            {
                { "ID", new FieldItem("ID", "编号", 0, DataType.Int, null, true, 10, 0, table, null, false) },
                { "NAME", new FieldItem("NAME", "名称", 40, DataType.String, null, false, 0, 0, table, null, true) }
            };
            // The connection's current schema is information_schema; the table is made under ROL.
            AppUtils.CurrentContext = new ContextImpl(new Dao(MySqlConnector.MySqlConnectorFactory.Instance,
                "Server=localhost;Port=3306;Database=information_schema;User ID=rol;Password=rol", CaltaFen.Nep.DA.DatabaseType.MySql), new KeyValueSession("tests"), "tests");
            try
            {
                // The owner is the user id of the original connection, so the table is made in
                // that database while the session's own database is information_schema; the column
                // comments must still be written there.
                DboManager.CreateTable(new TableDescribe { Name = table, Owner = rol.Dao.UserId, FielItemList = fields, IsCreatePrimaryKey = true });
            }
            finally
            {
                // Restored before the assertions so the read-back and the drop go through the
                // original connection.
                AppUtils.CurrentContext = rol;
            }
            try
            {
                Assert.Equal("名称", DboManager.GetTableFields(table).Single(f => f.Key == "NAME").Value.Comments);
            }
            finally
            {
                DboManager.DropTable(table);
            }
        }

        [Fact]
        public void FieldsReadBackWithTheirTypesAndDefaultsAndAnIndexDrops()
        {
            const string table = "H30A_LIB_DEF";
            if (DboManager.TableExsist(table))
                DboManager.DropTable(table);
            var fields = new Dictionary<string, FieldItem>
            {
                { "ID", new FieldItem("ID", "编号", 0, DataType.Int, null, true, 10, 0, table, null, false) },
                { "AMT", new FieldItem("AMT", "金额", 0, DataType.Double, "0", false, 12, 2, table, null, true) },
                { "QTY", new FieldItem("QTY", "数量", 0, DataType.Int, "1", false, 0, 0, table, null, true) },
                { "NAME", new FieldItem("NAME", "名称", 40, DataType.String, "none", false, 0, 0, table, null, true) },
                { "MADE", new FieldItem("MADE", "时间", 0, DataType.DateTime, null, false, 0, 0, table, null, true) }
            };
            DboManager.CreateTable(new TableDescribe { Name = table, FielItemList = fields, IsCreatePrimaryKey = true });
            try
            {
                // Keyed by column name for direct lookups; every created column must come back
                // with the DbDataType it was created with.
                Dictionary<string, FieldItem> read = DboManager.GetTableFields(table).ToDictionary(f => f.Key, f => f.Value);
                foreach (var made in fields)
                    Assert.Equal(made.Value.DbDataType, read[made.Key].DbDataType);
                // AMT was declared with default "0" and two decimal places, so the database
                // reports its default formatted to the scale as 0.00.
                Assert.Equal("0.00", read["AMT"].Defaultvalue);
                Assert.Equal("1", read["QTY"].Defaultvalue);
                Assert.Equal("'none'", read["NAME"].Defaultvalue); // MariaDB quotes a string default
                Assert.Equal("名称", read["NAME"].Comments);

                // An index on NAME is added under a name of its own, found by IndexExsist,
                // dropped, and then no longer found.
                Assert.True(DboManager.AddConstraint("IX_H30A_LIB_DEF", ConstraintType.Index, new TableDescribe { Name = table }, "NAME"));
                Assert.True(DboManager.IndexExsist("IX_H30A_LIB_DEF"));
                DboManager.DropIndexConstraint("IX_H30A_LIB_DEF", null);
                Assert.False(DboManager.IndexExsist("IX_H30A_LIB_DEF"));
            }
            finally
            {
                DboManager.DropTable(table);
            }
        }

        [Fact]
        public void IntAndCharColumnsReadBackAsIntAndString()
        {
            const string table = "H5_LIB_INTCHAR";
            if (DboManager.TableExsist(table))
                DboManager.DropTable(table);
            // Created with plain SQL rather than CreateTable, so the read-back covers int and char
            // columns exactly as the database itself declares them.
            AppUtils.CurrentContext.Dao.ExecuteNonQuery("create table " + table + " (ID int primary key, CODE char(3))");
            try
            {
                Dictionary<string, FieldItem> read = DboManager.GetTableFields(table).ToDictionary(f => f.Key, f => f.Value);
                Assert.Equal(DataType.Int, read["ID"].DbDataType);
                Assert.Equal(DataType.String, read["CODE"].DbDataType);
                // A char(3) column reads back as a string whose ColumnSize is its declared length,
                // 3.
                Assert.Equal(3, read["CODE"].ColumnSize);
            }
            finally
            {
                DboManager.DropTable(table);
            }
        }

        /// <summary>
        /// Builds the same three columns with NAME's length and AMT's precision as parameters, so a
        /// table can be created with one pair and reconstructed to another; AMT's scale stays 2
        /// throughout.
        /// </summary>
        private static Dictionary<string, FieldItem> AlterFields(string table, int nameSize, int amtPrecision)
        {
            return new Dictionary<string, FieldItem>
            {
                { "ID", new FieldItem("ID", "编号", 0, DataType.Int, null, true, 10, 0, table, null, false) },
                { "NAME", new FieldItem("NAME", "名称", nameSize, DataType.String, null, false, 0, 0, table, null, true) },
                { "AMT", new FieldItem("AMT", "金额", 0, DataType.Double, null, false, amtPrecision, 2, table, null, true) }
            };
        }

        /// <summary>
        /// Asks the table's IAlterTable to bring the table to the given columns through the current
        /// Dao; the second describe carries only the table name.
        /// </summary>
        private static void Reconstruct(string table, Dictionary<string, FieldItem> fields)
        {
            DboManager.GetAlterTableInstance(table, null).ReconstructTable(AppUtils.CurrentContext.Dao,
                new CaltaFen.Library.DAO.Table.MysqlTableDescribe { Name = table, FielItemList = fields }, new CaltaFen.Library.DAO.Table.MysqlTableDescribe { Name = table });
        }

        [Fact]
        public void ReconstructTableShortensATextColumnAndRefusesANarrowerNumberKeepingItsValues()
        {
            const string table = "H5_LIB_ALTER";
            if (DboManager.TableExsist(table))
                DboManager.DropTable(table);
            DboManager.CreateTable(new TableDescribe { Name = table, FielItemList = AlterFields(table, 20, 12), IsCreatePrimaryKey = true });
            IDao dao = AppUtils.CurrentContext.Dao;
            try
            {
                // One NAME value is longer than the 5 characters the next step allows and one is
                // shorter.
                dao.ExecuteNonQuery("insert into " + table + " (ID, NAME, AMT) values (1, 'abcdefghij', 1234.56), (2, 'xyz', 7.25)");

                // NAME shrinks from 20 to 5: the 10-character abcdefghij keeps its first five
                // characters, abcde, and the 3-character xyz is unchanged.
                Reconstruct(table, AlterFields(table, 5, 12));
                Assert.Equal(5, DboManager.GetTableFields(table).Single(f => f.Key == "NAME").Value.ColumnSize);
                Assert.Equal("abcde", Convert.ToString(dao.ExecuteScalar("select NAME from " + table + " where ID = 1")));
                Assert.Equal("xyz", Convert.ToString(dao.ExecuteScalar("select NAME from " + table + " where ID = 2")));

                // Lowering AMT's precision from 12 to 8 is refused with DatabaseException, and the
                // stored 1234.56 is still there afterwards.
                Assert.Throws<DatabaseException>(() => Reconstruct(table, AlterFields(table, 5, 8)));
                Assert.Equal(1234.56m, Convert.ToDecimal(dao.ExecuteScalar("select AMT from " + table + " where ID = 1")));
            }
            finally
            {
                DboManager.DropTable(table);
            }
        }

        [Fact]
        public void SetDefaultValueGivesDefaultsToColumnsWithoutOne()
        {
            const string table = "H5_LIB_DEFAULT";
            if (DboManager.TableExsist(table))
                DboManager.DropTable(table);
            IDao dao = AppUtils.CurrentContext.Dao;
            // CODE has no default at all; NAME, being nullable, has NULL.
            dao.ExecuteNonQuery("create table " + table + " (ID int primary key, CODE varchar(20) not null, NAME varchar(20))");
            try
            {
                IAlterTable alter = DboManager.GetAlterTableInstance(table, null);
                // CODE gets the default c0 and NAME gets none; the database reports string
                // defaults inside single quotes, hence the expected 'c0' and 'none'.
                alter.SetDefaultValue(new ReconstructFieldItem { Field = new FieldItem("CODE", "代码", 20, DataType.String, "c0", false, 0, 0, table, null, false) });
                alter.SetDefaultValue(new ReconstructFieldItem { Field = new FieldItem("NAME", "名称", 20, DataType.String, "none", false, 0, 0, table, null, true) });

                Dictionary<string, FieldItem> read = DboManager.GetTableFields(table).ToDictionary(f => f.Key, f => f.Value);
                Assert.Equal("'c0'", read["CODE"].Defaultvalue);
                Assert.Equal("'none'", read["NAME"].Defaultvalue);
            }
            finally
            {
                DboManager.DropTable(table);
            }
        }

        [Fact]
        public void SequenceSqlFromDatabaseHelperRunsOnTheDatabase()
        {
            // Start 100 and step 5: Nextval gives 100, the helper's expression then takes 105, and
            // Currval reports 105, which shows the helper advances the same sequence DboManager
            // reads.
            var seq = new SequenceDescribe { Name = "SEQ_LIB_T", StartWith = "100", IncrementBy = "5" };
            // Any sequence left by an aborted run is dropped first, so the first value is 100
            // again.
            if (DboManager.ObjectExsist(seq.Name, DataBaseObjectType.Sequence))
                DboManager.DropSequence(seq);
            DboManager.CreateSequence(seq);
            try
            {
                Assert.True(DboManager.ObjectExsist(seq.Name, DataBaseObjectType.Sequence));
                Assert.Equal("100", DboManager.Nextval(seq));
                var helper = new DatabaseHelper(AppUtils.CurrentContext);
                IDao dao = AppUtils.CurrentContext.Dao;
                // The helper returns an SQL expression rather than a value, so it is run inside a
                // select; the result is converted to decimal so the comparison holds whatever
                // numeric type the driver returns.
                Assert.Equal(105m, Convert.ToDecimal(dao.ExecuteScalar("select " + helper.GetNextSequenceValueSqlBySeqName(seq.Name))));
                Assert.Equal("105", DboManager.Currval(seq));
            }
            finally
            {
                DboManager.DropSequence(seq);
            }
            // Reached only when the body passed and the drop completed.
            Assert.False(DboManager.ObjectExsist(seq.Name, DataBaseObjectType.Sequence));
        }

        [Fact]
        public void UserLookupsOnMySqlFindTheDatabaseThatOwnsTheTables()
        {
            // On MySQL the connection's user id must count as an existing user and appear in the
            // list of user names, while an unknown name is not found.
            string owner = AppUtils.CurrentContext.Dao.UserId;
            Assert.True(DboManager.UserExsist(owner));
            Assert.Contains(owner, DboManager.GetAllUserName());
            Assert.False(DboManager.UserExsist("NO_SUCH_OWNER"));
        }
    }
}
