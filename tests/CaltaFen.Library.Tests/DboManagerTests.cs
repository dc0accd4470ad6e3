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
    /// ROL with 007_CaltaFenLibrary/schema/mysql_sequences.sql loaded).
    /// </summary>
    public class DboManagerTests
    {
        private const string Table = "LIB_DBO_T";

        public DboManagerTests()
        {
            AppUtils.CurrentContext = new ContextImpl(new Dao(Dao.DefaultConnectionName), new KeyValueSession("tests"), "tests");
        }

        [Fact]
        public void CreatesTableAddsFieldAndDropsIt()
        {
            if (DboManager.TableExsist(Table))
                DboManager.DropTable(Table);
            var fields = new Dictionary<string, FieldItem>
            {
                { "ID", new FieldItem("ID", "编号", 0, DataType.Int, null, true, 10, 0, Table, null, false) },
                { "NAME", new FieldItem("NAME", "名称", 40, DataType.String, null, false, 0, 0, Table, null, true) }
            };
            DboManager.CreateTable(new TableDescribe { Name = Table, FielItemList = fields, IsCreatePrimaryKey = true });
            try
            {
                Assert.True(DboManager.TableExsist(Table));
                Assert.True(DboManager.PrimaryKeyExsist("PK_" + Table));

                var memo = new FieldItem("MEMO", "备注", 100, DataType.String, "none", false, 0, 0, Table, null, true);
                Assert.False(DboManager.FieldExists(memo));
                DboManager.GetAlterTableInstance(Table, null).AddColumn(new ReconstructFieldItem { Field = memo, ReconstructMode = ReconstructMode.NewField });

                Assert.True(DboManager.FieldExists(memo));
                Assert.Equal(CaltaFen.Library.DAO.Nullable.IsNull, DboManager.IsNullable(memo));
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
            Assert.False(DboManager.TableExsist(Table));
        }

        [Fact]
        public void SequenceSqlFromDatabaseHelperRunsOnTheDatabase()
        {
            var seq = new SequenceDescribe { Name = "SEQ_LIB_T", StartWith = "100", IncrementBy = "5" };
            if (DboManager.ObjectExsist(seq.Name, DataBaseObjectType.Sequence))
                DboManager.DropSequence(seq);
            DboManager.CreateSequence(seq);
            try
            {
                Assert.True(DboManager.ObjectExsist(seq.Name, DataBaseObjectType.Sequence));
                Assert.Equal("100", DboManager.Nextval(seq));
                var helper = new DatabaseHelper(AppUtils.CurrentContext);
                IDao dao = AppUtils.CurrentContext.Dao;
                Assert.Equal(105m, Convert.ToDecimal(dao.ExecuteScalar("select " + helper.GetNextSequenceValueSqlBySeqName(seq.Name))));
                Assert.Equal("105", DboManager.Currval(seq));
            }
            finally
            {
                DboManager.DropSequence(seq);
            }
            Assert.False(DboManager.ObjectExsist(seq.Name, DataBaseObjectType.Sequence));
        }
    }
}
