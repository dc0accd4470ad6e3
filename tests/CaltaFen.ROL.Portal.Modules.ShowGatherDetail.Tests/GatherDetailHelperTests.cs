using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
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
        private readonly IContext _context;

        public GatherDetailHelperTests()
        {
            _context = new ContextImpl(SeedForm(), new KeyValueSession("alice-session"), "alice");
            AppUtils.CurrentContext = _context;
        }

        /// <summary>
        /// The task of ShowTrackDataGlobalTests with a form whose floating region has the unit and amount cells, in a
        /// root group of the task, where the pages find the unit and period views.
        /// </summary>
        internal static IDao SeedForm()
        {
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
            var items = new Dictionary<int, Dictionary<int, List<string>>> { { 91621, new Dictionary<int, List<string>> { { -1, new List<string> { "U11" } } } } };

            QueryDragDefine[] drags = new GatherDetailHelper().CreateEntityDrags(_context, 91601, items, new Dictionary<int, int> { { 91621, 0 } }, null);

            QueryDragDefine drag = Assert.Single(drags);
            Assert.Equal("单位", drag.Title);
            Assert.Equal("91614", drag.RefFields);
            Assert.Equal(91614, drag.RefFieldId);
            Assert.Equal(new[] { 91618, 91611 }, drag.EnumLevels.Select(l => l.FieldId));
            Assert.Equal(new[] { false, true }, drag.EnumLevels.Select(l => l.Visible));
            Assert.Equal("U11", drag.SelectCode);
        }
    }
}
