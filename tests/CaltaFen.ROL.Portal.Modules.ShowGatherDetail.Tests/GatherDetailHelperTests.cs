/*
 * Seeds a form on top of the task that ShowTrackDataGlobalTests lays down and checks two parts of
 * GatherDetailHelper against it: the drag definitions it builds for the unit view, and the row
 * filter it builds from a condition the user entered, which is then run as a data query. The
 * constructor seeds the rows and installs the context in AppUtils.CurrentContext, so each test
 * starts from the same data. The Collection attribute keeps these tests from running in parallel
 * with the other trace-site tests that share the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.Query;
using MySqlConnector;
using Xunit;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Tests
{
    /// <summary>
    /// The unit columns of a floating region's detail, over the task of ShowTrackDataGlobalTests
    /// whose form has a cell (field 91614) that picks its unit from the unit view.
    /// </summary>
    [Collection("trace site")]
    public class GatherDetailHelperTests
    {
        /// <summary>
        /// The same object the constructor places in AppUtils.CurrentContext; it is also passed
        /// explicitly to the helper and to the query.
        /// </summary>
        private readonly IContext _context;

        public GatherDetailHelperTests()
        {
            // Seeding runs here, so every test, and every construction, lays the form down again.
            _context = new ContextImpl(SeedForm(), new KeyValueSession("alice-session"), "alice");
            AppUtils.CurrentContext = _context;
        }

        /// <summary>
        /// The task of ShowTrackDataGlobalTests with a form whose floating region has the unit and amount cells, in a
        /// root group of the task, where the pages find the unit and period views.
        /// </summary>
        internal static IDao SeedForm()
        {
            // The deletes remove exactly the rows inserted below, so seeding can run again, as it
            // does for each test and from ModelTGatherDetailTests, without duplicate keys.
            IDao dao = ShowTrackDataGlobalTests.Seed();
            foreach (string sql in new[]
            {
                "DELETE FROM SYS_FORM_DEFINE WHERE ID = 91632",
                "DELETE FROM SYS_FORM_GROUP WHERE ID = 91631",
                "DELETE FROM SYS_DATA_REGION WHERE ID = 91642",
                "DELETE FROM SYS_DATA_LINK WHERE ID IN (91652, 91653)",
                "DELETE FROM SYS_QUERY_ENUM_LEVEL WHERE ViewId = 91621",
                "INSERT INTO SYS_FORM_GROUP (ID, Title, ParentID, TaskId) VALUES (91631, '报表', 0, 91601)",
                "INSERT INTO SYS_FORM_DEFINE (ID, Title, TaskId, Code, GroupID) VALUES (91632, '明细表', 91601, 'B2', 91631)",
                "INSERT INTO SYS_DATA_REGION (ID, Title, FormID, RegionKind) VALUES (91642, '浮动区', 91632, 1)",
                "INSERT INTO SYS_DATA_LINK (ID, Title, DataRegionID, LinkExpression, SelectorViewID) VALUES "
                    + "(91652, '单位', 91642, '91614', 91621), (91653, '金额', 91642, '91613', 0)",
                "INSERT INTO SYS_QUERY_ENUM_LEVEL (ViewId, Level, FieldId) VALUES (91621, 0, 91618), (91621, 1, 91611)",
            })
                dao.ExecuteNonQuery(sql);
            return dao;
        }

        [Fact]
        public void EntityDragsReferToTheFieldOfTheCellThatPicksTheUnitAndSplitItsLevels()
        {
            // The selection is keyed by view 91621 and, inside it, by -1, and holds the unit code
            // U11.
            var items = new Dictionary<int, Dictionary<int, List<string>>> { { 91621, new Dictionary<int, List<string>> { { -1, new List<string> { "U11" } } } } };

            QueryDragDefine[] drags = new GatherDetailHelper().CreateEntityDrags(_context, 91601, items, new Dictionary<int, int> { { 91621, 0 } }, null);

            // Link 91652 is the only one with a selector view, so one drag comes back: it takes
            // that link's title, its expression 91614 as both RefFields and RefFieldId, and view
            // 91621's levels in level order, 91618 then 91611.
            QueryDragDefine drag = Assert.Single(drags);
            Assert.Equal("单位", drag.Title);
            Assert.Equal("91614", drag.RefFields);
            Assert.Equal(91614, drag.RefFieldId);
            Assert.Equal(new[] { 91618, 91611 }, drag.EnumLevels.Select(l => l.FieldId));
            Assert.Equal(new[] { false, true }, drag.EnumLevels.Select(l => l.Visible));
            Assert.Equal("U11", drag.SelectCode);
        }

        [Fact]
        public void AnEnteredConditionWithAQuoteFiltersTheRowsOfThatValue()
        {
            // The detail table and its definitions are made here rather than in SeedForm; two rows
            // share unit and period and differ only in name, one name containing a single quote.
            foreach (string sql in new[]
            {
                "CREATE TABLE IF NOT EXISTS Q015T_ROW (UNIT VARCHAR(20) NOT NULL, PERIOD VARCHAR(10) NOT NULL, NAME VARCHAR(50) NOT NULL, AMOUNT DECIMAL(18,2), PRIMARY KEY (UNIT, PERIOD, NAME))",
                "DELETE FROM Q015T_ROW",
                "INSERT INTO Q015T_ROW VALUES ('U11', '2025N0001', 'O''Brien', 5), ('U11', '2025N0001', 'Smith', 3)",
                "DELETE FROM SYS_TABLE_DEFINE WHERE ID = 91607",
                "DELETE FROM SYS_FIELD_DEFINE WHERE ID IN (91627, 91628, 91629, 91630)",
                "DELETE FROM SYS_DATA_LINK WHERE ID IN (91658, 91659)",
                "INSERT INTO SYS_TABLE_DEFINE (ID, Title, Code, TableName, BizKeyFieldsStr, PeriodFieldID, GatherType) VALUES (91607, '明细', 'Q015T_ROW', 'Q015T_ROW', '91627,91628,91629', 91628, 3)",
                "INSERT INTO SYS_FIELD_DEFINE (ID, Title, Code, FieldName, OwnerTableID, Type, ReferField) VALUES (91627, '单位', 'CODE', 'UNIT', 91607, 2, 91611), "
                    + "(91628, '时期', 'PERIOD', 'PERIOD', 91607, 2, 91616), (91629, '名称', 'NAME', 'NAME', 91607, 2, 0), (91630, '金额', 'AMOUNT', 'AMOUNT', 91607, 1, 0)",
                "INSERT INTO SYS_DATA_LINK (ID, Title, DataRegionID, LinkExpression) VALUES (91658, '名称', 0, '91629'), (91659, '金额', 0, '91630')",
            })
                _context.Dao.ExecuteNonQuery(sql);
            // The amount link 91659 is shown, and the condition on link 91658, the name column,
            // carries the value with the quote, which the filter must keep intact for it to match.
            var showItems = new Dictionary<string, List<ShowItem>> { { "91659", new List<ShowItem> { new ShowItem { DataLinkId = 91659 } } } };
            var conditions = new Dictionary<int, List<GatherCondition>> { { 1, new List<GatherCondition> { new GatherCondition { DataLinkId = 91658, FieldValue = "O'Brien" } } } };

            // Only the generated condition is used; the other outputs are discarded.
            new GatherDetailHelper().GenreateFieldSelectItems(_context, showItems, conditions, CalculateType.NoCalculate, "2025N0001", 91601,
                out string condition, out _, out _, out _, out _);
            IDataQuery query = DefaultDataAccessProvider.NewDataQuery(_context);
            query.AddExpressionColumn("Q015T_ROW[AMOUNT]");
            // The filter must keep only the row whose name has the quote: one row reading 5.00
            // from the DECIMAL(18,2) column, not the row holding 3.
            query.RowFilter = condition;

            using (IReadonlyTable rows = query.ExecuteQuery(_context))
                Assert.Equal("5.00", Assert.Single(Enumerable.Range(0, rows.Count).Select(i => rows[i].GetAsString(0))));
        }
    }
}
