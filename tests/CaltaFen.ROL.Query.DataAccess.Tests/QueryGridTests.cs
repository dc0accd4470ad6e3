using System.Linq;
using CaltaFen.Framework;
using CaltaFen.Nep;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.DataAccess.Impl.Definitions;
using CaltaFen.ROL.DataAccess.Impl.Formula;
using CaltaFen.ROL.Query.DataAccess.Common;
using Xunit;

namespace CaltaFen.ROL.Query.DataAccess.Tests
{
    /// <summary>
    /// A block over a small sales table kept by unit and year: the units (A, B) on the rows, the
    /// amount on the columns, summed over the years. Unit A has amounts of its own and children
    /// A1 and A2.
    /// </summary>
    [Collection("query database")]
    public class QueryGridTests
    {
        private readonly QueryDatabase _db;

        public QueryGridTests(QueryDatabase db)
        {
            _db = db;
            _db.Dao.ExecuteNonQuery("DROP TABLE IF EXISTS Q_SALES");
            _db.Dao.ExecuteNonQuery("CREATE TABLE Q_SALES (UNITCODE VARCHAR(20) NOT NULL, YEARCODE VARCHAR(4) NOT NULL, AMOUNT DECIMAL(18,2), PRIMARY KEY (UNITCODE, YEARCODE))");
            _db.Dao.ExecuteNonQuery("INSERT INTO Q_SALES VALUES ('A', '2024', 10), ('A', '2025', 20), ('A1', '2024', 10), ('A2', '2024', 20), ('B', '2024', 5)");
            _db.Dao.ExecuteNonQuery("DELETE FROM SYS_TABLE_DEFINE WHERE ID = 91402");
            _db.Dao.ExecuteNonQuery("DELETE FROM SYS_FIELD_DEFINE WHERE ID IN (91414, 91415, 91416)");
            _db.Dao.ExecuteNonQuery("INSERT INTO SYS_TABLE_DEFINE (ID, Title, Code, TableName, BizKeyFieldsStr) VALUES (91402, '销售', 'Q_SALES', 'Q_SALES', '91416,91414')");
            _db.Dao.ExecuteNonQuery("INSERT INTO SYS_FIELD_DEFINE (ID, Title, Code, FieldName, OwnerTableID, Type, ReferField, GatherType) VALUES "
                + "(91414, '单位', 'UNITCODE', 'UNITCODE', 91402, 2, 91411, 0), (91415, '金额', 'AMOUNT', 'AMOUNT', 91402, 1, 0, 1), "
                + "(91416, '年度', 'YEARCODE', 'YEARCODE', 91402, 2, 0, 0)");
        }

        private static IQueryBlock Block()
        {
            QueryBlock block = new QueryBlock { BlockId = 1, ShowZero = true, ShowList = true };
            block.QueryInfo.TaskIds = new[] { 1 };
            block.QueryDrags.Add(new QueryDragDefine
            {
                Id = 1, Title = "单位", DragType = QueryDragType.EntityView, LayoutType = QueryLayoutType.RowLayout,
                ViewId = QueryDatabase.UnitView, RefFieldId = 91414, HasSelectItem = true, ShowCodeImp = Definitions.DataLinkEnumStyle.Title,
                SelectItems = new[] { new QuerySelectItem { Code = "A", Title = "甲" }, new QuerySelectItem { Code = "B", Title = "乙" } }
            });
            block.QueryDrags.Add(new QueryDragDefine
            {
                Id = 2, Title = "指标", DragType = QueryDragType.Field, LayoutType = QueryLayoutType.ColLayout, HasSelectItem = true,
                SelectItems = new[] { new QuerySelectItem { Code = "91415", Title = "金额", FieldType = Definitions.FieldType.FLOAT, DotNum = 2 } }
            });
            return block;
        }

        private IContext Host()
        {
            IContext context = _db.Use("alice");
            ROLInstance instance = Context.GetRolContext(context).Instance;
            instance.CompiledCache = new DefinitionsCache();
            instance.ScriptCache = new ScriptManager();
            instance.FormulaCache = new FormulaCacheManager();
            return context;
        }

        private static string[] Page(QueryData data)
        {
            return Enumerable.Range(0, 1).Select(r => data.GetRowTitle(0, r, "") + "=" + data.GetValue(0, r)).ToArray();
        }

        [Fact]
        public void BlockIsPagedAndDrilledDownOneLevel()
        {
            IContext context = Host();
            IQueryBlock block = Block();

            QueryData first = new QueryDig(context, new[] { 1 }, null, block, 1, 0, DigInfo.Empty).QueryData;
            first.LoadData(context, 0);
            Assert.Equal(2, first.QueryNodes.Rows.LeafCount);
            Assert.Equal(new[] { "甲=30.00" }, Page(first));
            QueryData second = new QueryDig(context, new[] { 1 }, null, block, 1, 1, DigInfo.Empty).QueryData;
            second.LoadData(context, 1);
            Assert.Equal(new[] { "乙=5.00" }, Page(second));
            // the grid of the page: the unit's header in column 1, its amount after it
            Assert.Equal("乙", second.GridData.getCell(1, 2).CellData);
            Assert.Equal("5", second.GridData.getCell(2, 2).CellData);

            // a click on A's amount (grid row 2, column 2 of page 0) drills the units down to A's children
            DigInfo dig = new DigInfo { DigDefines = new[] { new DigDefine { PageIndex = 0, Row = 2, Col = 2, DigType = DigType.DigRowDown } } };
            QueryData down = new QueryDig(context, new[] { 1 }, null, block, 10, 0, dig).QueryData;
            down.LoadData(context, 0);
            Assert.Equal(new[] { "甲一", "甲二" }, Enumerable.Range(0, down.RowLeafCount).Select(r => down.GetRowTitle(0, r, "")));
            Assert.Equal(new[] { "10.00", "20.00" }, Enumerable.Range(0, down.RowLeafCount).Select(r => down.GetValue(0, r)));
        }

        [Fact]
        public void DrillUpFromAChildGivesTheParentsLevel()
        {
            IContext context = Host();
            IQueryBlock block = Block();
            DigDefine down = new DigDefine { PageIndex = 0, Row = 2, Col = 2, DigType = DigType.DigRowDown };
            DigDefine up = new DigDefine { PageIndex = 0, Row = 3, Col = 2, DigType = DigType.DigRowUp };

            QueryData data = new QueryDig(context, new[] { 1 }, null, block, 10, 0, new DigInfo { DigDefines = new[] { down, up } }).QueryData;
            data.LoadData(context, 0);

            Assert.Equal(new[] { "甲=30.00", "乙=5.00" }, Enumerable.Range(0, data.RowLeafCount).Select(r => data.GetRowTitle(0, r, "") + "=" + data.GetValue(0, r)));
        }

        [Fact]
        public void DrillOfARowWithoutChildrenListsItsRecords()
        {
            IContext context = Host();
            DigInfo dig = new DigInfo { DigDefines = new[] { new DigDefine { PageIndex = 0, Row = 3, Col = 2, DigType = DigType.DigRowDown } } };
            QueryData data = new QueryDig(context, new[] { 1 }, null, Block(), 10, 0, dig).QueryData;
            data.LoadData(context, 0);

            // B has no child unit: the drill keeps B's condition and lists its records under their keys (year first)
            Assert.Equal(3, data.GridData.RowCount);
            Assert.Equal(new[] { "2024", "B|乙", "5" }, Enumerable.Range(1, 3).Select(c => data.GridData.getCell(c, 2).CellData.ToString()));
        }

        [Fact]
        public void ReplayedDrillStepsFindEachClickOnThePageItWasMadeOn()
        {
            IContext context = Host();
            // no level of a new block is buffered, so the steps before the last are replayed; one row a page,
            // and a step's PageIndex is the page of its level that the next step was clicked on: the second
            // step clicks A2, on page 1 of A's children A1 and A2
            DigDefine down = new DigDefine { PageIndex = 1, Row = 2, Col = 2, DigType = DigType.DigRowDown };
            DigDefine downA2 = new DigDefine { PageIndex = 0, Row = 2, Col = 2, DigType = DigType.DigRowDown };
            DigDefine stay = new DigDefine { PageIndex = 0, Row = 2, Col = 2, DigType = DigType.None };

            QueryData data = new QueryDig(context, new[] { 1 }, null, Block(), 1, 0, new DigInfo { DigDefines = new[] { down, downA2, stay } }).QueryData;
            data.LoadData(context, 0);

            Assert.Equal(new[] { "2024", "A2|甲二", "20" }, Enumerable.Range(1, 3).Select(c => data.GridData.getCell(c, 2).CellData.ToString()));
        }
    }
}
