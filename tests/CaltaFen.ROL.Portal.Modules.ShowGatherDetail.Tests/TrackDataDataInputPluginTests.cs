/*
 * Drives TrackDataDataInputPlugin through its tool button, using an in-process HttpContext with a
 * session, a user context and a task seeded in the test database. The plugin reads the picked
 * cells from the studio's UserData. It keeps those that a calculation formula writes in the
 * session under TrackData_SelectedFields and opens the trace page for the picked entity. When no
 * picked cell qualifies, it clears that key and shows an alert instead. FormStudioOld records the
 * windows and scripts the plugin sends back so the tests can check them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.SessionState;
using CaltaFen.Framework;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.DataAccess.Impl.Formula;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin;
using CaltaFen.ROL.UI.Controls;
using CaltaFen.ROL.UI.DataInput.Plugin;
using CaltaFen.ROL.UI.Plugin;
using MySqlConnector;
using Xunit;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Tests
{
    /// <summary>
    /// A task over the units (table Q015_UNIT, key CODE) with one form on Q015_DATA: cell 91551
    /// shows A, which the formula "Q015_DATA[A] = Q015_DATA[B] + Q015_DATA[C]" computes; cells
    /// 91552 and 91553 show B and C, which no formula writes. ROL_TEST_DB holds the connection
    /// string (default: the database of schema/setup-mariadb.sh).
    /// </summary>
    public class TrackDataDataInputPluginTests
    {
        private readonly IContext _context;

        public TrackDataDataInputPluginTests()
        {
            HttpContext http = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            // The session is attached through SessionStateUtility so that
            // HttpContext.Current.Session is not null; the plugin writes its selection there.
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = http;
            IDao dao = ShowTrackDataGlobalTests.Database();
            // The context is also set as the static AppUtils.CurrentContext, for code that reads
            // it from there rather than from PlugIn.
            _context = new ContextImpl(dao, new KeyValueSession("alice-session"), "alice");
            AppUtils.CurrentContext = _context;
            // A fresh formula cache is put in before the formula rows are rewritten below.
            Context.GetRolContext(_context).Instance.FormulaCache = new FormulaCacheManager();
            // Delete-then-insert keeps reruns repeatable. Cell 91551 maps to field A (91513),
            // 91552 to B and 91553 to C. All three sit in region 91541 of form 91531, the form
            // that formula 91561 belongs to.
            foreach (string sql in new[]
            {
                "DELETE FROM SYS_TABLE_DEFINE WHERE ID IN (91501, 91502)",
                "DELETE FROM SYS_FIELD_DEFINE WHERE ID BETWEEN 91511 AND 91516",
                "DELETE FROM SYS_ENTITY_VIEW WHERE ID = 91521",
                "DELETE FROM SYS_TASK_DEFINE WHERE ID = 91501",
                "DELETE FROM SYS_FORM_DEFINE WHERE ID = 91531",
                "DELETE FROM SYS_DATA_REGION WHERE ID = 91541",
                "DELETE FROM SYS_DATA_LINK WHERE ID BETWEEN 91551 AND 91553",
                "DELETE FROM SYS_FORMULA_DEFINE WHERE ID = 91561",
                "INSERT INTO SYS_TABLE_DEFINE (ID, Title, Code, TableName, BizKeyFieldsStr) VALUES (91501, '单位', 'Q015_UNIT', 'Q015_UNIT', '91511'), (91502, '数据', 'Q015_DATA', 'Q015_DATA', '91512')",
                "INSERT INTO SYS_FIELD_DEFINE (ID, Title, Code, FieldName, OwnerTableID, Type) VALUES (91511, '代码', 'CODE', 'CODE', 91501, 2), "
                    + "(91512, '单位', 'UNIT', 'UNIT', 91502, 2), (91513, '合计', 'A', 'A', 91502, 1), (91514, '甲', 'B', 'B', 91502, 1), (91515, '乙', 'C', 'C', 91502, 1)",
                "INSERT INTO SYS_ENTITY_VIEW (ID, Title, TableID, IsDefault) VALUES (91521, '单位', 91501, 1)",
                "INSERT INTO SYS_TASK_DEFINE (ID, Title, EntitiesID) VALUES (91501, '月报', '91521')",
                "INSERT INTO SYS_FORM_DEFINE (ID, Title, TaskId) VALUES (91531, '表一', 91501)",
                "INSERT INTO SYS_DATA_REGION (ID, Title, FormID) VALUES (91541, '区域', 91531)",
                "INSERT INTO SYS_DATA_LINK (ID, Title, DataRegionID, LinkExpression) VALUES (91551, '合计', 91541, '91513'), (91552, '甲', 91541, '91514'), (91553, '乙', 91541, '91515')",
                "INSERT INTO SYS_FORMULA_DEFINE (ID, Title, SchemeID, FormID, Expression, UseCalculate) VALUES (91561, '合计', 0, 91531, 'Q015_DATA[A] = Q015_DATA[B] + Q015_DATA[C]', 1)",
            })
                dao.ExecuteNonQuery(sql);
        }

        private static Dictionary<string, object> Cell(int dataLinkId)
        {
            // A picked cell is a dictionary whose ID is the data link id as a string.
            return new Dictionary<string, object> { { "ID", dataLinkId.ToString() } };
        }

        [Fact]
        public void TracingKeepsTheComputedCellsAndOpensTheTracePageForTheEntity()
        {
            // One computed cell and one that no formula writes.
            FormStudioOld studio = new FormStudioOld(Cell(91551), Cell(91552));
            TrackDataDataInputPlugin plugin = new TrackDataDataInputPlugin();
            plugin.PlugIn(_context, studio);

            plugin.OnToolItemClick("trackdatadata");

            var kept = (Dictionary<string, List<ShowItem>>)HttpContext.Current.Session["TrackData_SelectedFields"];
            // Only the computed cell is kept, keyed by its link id with a leading underscore.
            Assert.Equal(new[] { "_91551" }, kept.Keys);
            Assert.Equal(91551, Assert.Single(kept["_91551"]).DataLinkId);
            WebWindowDefine window = Assert.Single(studio.Windows);
            Assert.Equal("公式追溯", window.Title);
            // The query is built from the studio: BaseEntity from the CODE of EntityKeys, Period
            // from WorkPeriod and TaskId from WorkingTask. DataAreaCode is empty, and
            // currentSelectEntityId comes from EntityData's EntityId 7.
            Assert.Equal("~/Modules/DataInput/ShowGatherDetail/TrackData/TrackDataPage.ascx"
                + "?BaseEntity=U1&Period=2024&TaskId=91501&RefType=2&DataAreaCode=&currentSelectEntityId=7", window.Url);
            Assert.Empty(studio.Scripts);
        }

        [Fact]
        public void CellsNoFormulaComputesOpenNothingAndClearTheLastSelection()
        {
            // A stale value shows that a run with no computed cell removes the earlier selection
            // rather than leaving it.
            HttpContext.Current.Session["TrackData_SelectedFields"] = "earlier";
            FormStudioOld studio = new FormStudioOld(Cell(91552), Cell(91553));
            TrackDataDataInputPlugin plugin = new TrackDataDataInputPlugin();
            plugin.PlugIn(_context, studio);

            plugin.OnToolItemClick("trackdatadata");

            Assert.Null(HttpContext.Current.Session["TrackData_SelectedFields"]);
            Assert.Empty(studio.Windows);
            Assert.Equal(new[] { "jAlert('请选择计算指标!','提示',null);" }, studio.Scripts);
        }

        /// <summary>The older data-entry screen as the portal hands it in: task 91501, period 2024, unit U1 picked.</summary>
        private class FormStudioOld : IPluggableFormStudio, IPluggableFormServices, IEntitySelector
        {
            /// <summary>
            /// Scripts and Windows collect, in call order, what the plugin sends through EvalScript
            /// and OpenWindow.
            /// </summary>
            public readonly List<string> Scripts = new List<string>();
            public readonly List<WebWindowDefine> Windows = new List<WebWindowDefine>();

            public FormStudioOld(params Dictionary<string, object>[] selected)
            {
                // UserData carries the picked cells under SelectedFields, where the plugin reads
                // them.
                UserData = new Dictionary<string, object> { { "SelectedFields", new List<object>(selected) } };
            }

            /// <summary>
            /// The one object serves as the studio, its services and its entity selector.
            /// </summary>
            public IPluggableFormServices Services { get { return this; } }
            public IEntitySelector EntitySelector { get { return this; } }
            public object UserData { get; private set; }
            /// <summary>
            /// Each read builds a new TaskDefine carrying only the id 91501.
            /// </summary>
            public TaskDefine WorkingTask { get { return new TaskDefine { ID = 91501 }; } }
            public string WorkPeriod { get { return "2024"; } }
            public string DataAreaCode { get { return ""; } }
            public object EntityData { get { return new Dictionary<string, object> { { "EntityId", 7 } }; } }
            public IDictionary<string, string> EntityKeys { get { return new Dictionary<string, string> { { "CODE", "U1" } }; } }
            public void EvalScript(string script) { Scripts.Add(script); }
            public void OpenWindow(WebWindowDefine window) { Windows.Add(window); }
        }
    }
}
