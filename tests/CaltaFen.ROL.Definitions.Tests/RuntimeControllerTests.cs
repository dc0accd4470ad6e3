/*
 * Checks that definition rows written straight into the shared DefinitionsDatabase come back
 * through the runtime controllers with their columns mapped onto typed properties. Every test
 * writes only ids 9900 to 9999 and task 9900. Dispose deletes exactly those rows, both after each
 * test and, through the constructor, before it. The last test works on a TableDefine in memory and
 * touches no table.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace CaltaFen.ROL.Definitions.Tests
{
    /// <summary>
    /// IClassFixture shares one DefinitionsDatabase across all tests of the class, while xUnit
    /// builds a new instance, and so calls Dispose, for each test.
    /// </summary>
    public class RuntimeControllerTests : IClassFixture<DefinitionsDatabase>, IDisposable
    {
        private readonly DefinitionsDatabase _db;

        public RuntimeControllerTests(DefinitionsDatabase db)
        {
            _db = db;
            _db.Use();
            // Clearing first removes rows left by a run that stopped before its Dispose, so the
            // fixed ids below can be inserted again.
            Dispose();
        }

        /// <summary>Removes the rows the tests write (ids 9900 to 9999, task 9900).</summary>
        public void Dispose()
        {
            foreach (string table in new[] { "SYS_TABLE_DEFINE", "SYS_FIELD_DEFINE", "SYS_ENTITY_VIEW" })
                _db.Dao.ExecuteNonQuery("delete from " + table + " where ID between 9900 and 9999");
            _db.Dao.ExecuteNonQuery("delete from SYS_TASK_PERIOD_DUR where TaskId = 9900");
        }

        [Fact]
        public void TableAndFieldsAreReadBackThroughTheRuntimeController()
        {
            _db.Dao.ExecuteNonQuery(
                "insert into SYS_TABLE_DEFINE (ID, Title, OrderKey, Code, TableName, Kind, GatherType, BizKeyFieldsStr, DictTreeStruct, SupportDatedVersion) " +
                "values (9900, 'Sales', '01', 'SALES', 'T_SALES', 4, 1, '9902,9901', '2,2,3', 1)");
            _db.Dao.ExecuteNonQuery(
                "insert into SYS_FIELD_DEFINE (ID, Title, OrderKey, Code, FieldName, OwnerTableID, Type, ValueType, GatherType, Size, FractionDigits, Nullable, ReferField) values " +
                "(9901, 'Amount', '02', 'AMT', 'F_AMT', 9900, 8, 0, 1, 18, 2, 1, 0), " +
                "(9902, 'Period', '01', 'PRD', 'F_PRD', 9900, 2, 2, 0, 8, 0, 0, 0)");

            IDataDefinitionsRuntimeController controller = DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();

            TableDefine table = controller.QueryTableDefine(9900);
            Assert.Equal("SALES", table.Code);
            Assert.Equal("T_SALES", table.TableName);
            Assert.Equal("01", table.Order);
            Assert.Equal(TableKind.tk_BizData, table.Kind);
            Assert.Equal(TableGatherType.FloatDimension, table.GatherType);
            Assert.True(table.SupportDatedVersion);
            // BizKeyFieldsStr '9902,9901' is split in its written order, not sorted.
            Assert.Equal(new[] { 9902, 9901 }, table.BizKeyFieldsID);
            Assert.Equal(9900, controller.QueryTableDefineByCode("SALES").ID);

            IList<FieldDefine> fields = controller.GetAllFieldsInTable(9900);
            // Fields come back in OrderKey order: 9902 has '01' and 9901 has '02', so 9902 is
            // first though its id is larger.
            Assert.Equal(new[] { 9902, 9901 }, new[] { fields[0].ID, fields[1].ID });

            FieldDefine amount = controller.QueryFieldDefine(9901);
            Assert.Equal(FieldType.CURRENCY, amount.Type);
            Assert.Equal(FieldGatherType.Sum, amount.GatherType);
            Assert.Equal((byte)2, amount.FractionDigits);
            Assert.True(amount.Nullable);
            // A field's TableName holds the owning table's Code, 'SALES', not its physical name
            // 'T_SALES'.
            Assert.Equal("SALES", amount.TableName);
            Assert.Equal(FieldValueType.PeriodField, controller.QueryFieldDefine(9902).ValueType);

            // Unknown ids give null rather than an exception.
            Assert.Null(controller.QueryFieldDefine(9999));
            Assert.Null(controller.QueryTableDefine(9999));
        }

        [Fact]
        public void DefaultEntityViewIsTheMarkedOneElseTheFirst()
        {
            _db.Dao.ExecuteNonQuery(
                "insert into SYS_ENTITY_VIEW (ID, Title, OrderKey, TableID, IsDefault, CacheMode, CaptionFieldsStr) values " +
                "(9901, 'A', '01', 9900, 0, 0, '1'), (9902, 'B', '02', 9900, 1, 2, '3,4'), (9903, 'C', '01', 9901, 0, 0, null)");
            IEntityViewRuntimeController views = DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController();

            EntityViewDefine byDefault = views.GetDefaultEntityViewByTable(9900);
            // The view marked IsDefault wins even though 9901 sorts before it by OrderKey.
            Assert.Equal(9902, byDefault.ID);
            Assert.Equal(EntityCacheMode.ec_Normal, byDefault.CacheMode);
            Assert.Equal(new[] { 3, 4 }, byDefault.CaptionFieldsID);
            // Table 9901 has no marked view, so its only view, 9903, is returned.
            Assert.Equal(9903, views.GetDefaultEntityViewByTable(9901).ID);
            // A null CaptionFieldsStr gives an empty list, not null.
            Assert.Empty(views.QueryEntityView(9903).CaptionFieldsID);
            Assert.Null(views.GetDefaultEntityViewByTable(9999));
        }

        [Fact]
        public void PeriodWriteFollowsTheTaskPeriodSettings()
        {
            // Dates are set relative to now so the windows hold whenever the test runs: 2025
            // closed yesterday, and 2026 opened yesterday with no end.
            DateTime now = DateTime.Now;
            _db.Dao.ExecuteNonQuery(
                "insert into SYS_TASK_PERIOD_DUR (TaskId, PeriodCode, WriteType, WriteStartDate, WriteEndDate) values " +
                "(9900, '2024', 2, null, null), (9900, '2025', 1, :open1, :close1), (9900, '2026', 1, :open2, null)",
                _db.Dao.CreateParameter("open1", System.Data.DbType.DateTime, now.AddDays(-2)),
                _db.Dao.CreateParameter("close1", System.Data.DbType.DateTime, now.AddDays(-1)),
                _db.Dao.CreateParameter("open2", System.Data.DbType.DateTime, now.AddDays(-1)));
            IRunTimeViewController controller = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController();

            // WriteType 2 with no dates is not writable.
            Assert.False(controller.IsCurrentPeriodCanWrite(9900, "2024"));
            Assert.False(controller.IsCurrentPeriodCanWrite(9900, "2025"));
            Assert.True(controller.IsCurrentPeriodCanWrite(9900, "2026"));
            // A period with no row for the task is writable.
            Assert.True(controller.IsCurrentPeriodCanWrite(9900, "2027"));
        }

        [Fact]
        public void DictCodeIsCutToTheLengthOfItsLevel()
        {
            // Level lengths 2, 2 and 3 give cut lengths of 2, 4 and 7 for levels 0, 1 and 2.
            TableDefine table = new TableDefine { DictTreeStruct = "2,2,3" };
            Assert.Equal("01", table.GetDictCodeByLevel("0102005", 0));
            Assert.Equal("0102", table.GetDictCodeByLevel("0102005", 1));
            // A level past the last one keeps the whole code.
            Assert.Equal("0102005", table.GetDictCodeByLevel("0102005", 5));
            // A code shorter than its level's length, 4 here, comes back unchanged.
            Assert.Equal("01", table.GetDictCodeByLevel("01", 1));
            // With no tree structure the code is not cut at all.
            Assert.Equal("0102005", new TableDefine().GetDictCodeByLevel("0102005", 0));
        }
    }
}
