/*
 * Holds the base data and HTTP helpers used by every test in the shared "trace site" collection,
 * and tests the trace page itself. Seed rewrites the task, its unit, period and flow tables and
 * their definitions with delete-then-insert, so any test class can rerun it.
 * ShowPenetrateDetailGlobalTests builds on the Dao that Seed returns. Send posts a JSON body to
 * ModelService.axd with a cookie container, so the opening request and later postbacks reach the
 * same session. The one test opens the page on unit U1 and checks that a ReQuery reads the same
 * unit back.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.UI.Model.Tests;
using MySqlConnector;
using Xunit;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Tests
{
    /// <summary>
    /// Every class marked with the "trace site" collection shares one Site instance, and xUnit runs
    /// those classes one after another. The shared tables need this, since each class clears and
    /// refills them.
    /// </summary>
    [CollectionDefinition("trace site")]
    public class TraceSiteCollection : ICollectionFixture<Site>
    {
    }

    /// <summary>
    /// The trace page served by the site, over a task with units (U1 with U11 under it) and periods
    /// (2024, 2025), and the cell 91651 picked for tracing.
    /// </summary>
    [Collection("trace site")]
    public class ShowTrackDataGlobalTests
    {
        private const string Page = "CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global.ShowTrackDataGlobal, CaltaFen.ROL.Portal.Modules.ShowGatherDetail";
        private readonly Site _site;

        public ShowTrackDataGlobalTests(Site site)
        {
            _site = site;
            Seed();
        }

        /// <summary>
        /// The task, units, periods and cell the detail pages are opened on, and a calculation formula of the
        /// default scheme that writes the total (link 91654) from its part (link 91655), and two that write the income
        /// (link 91656) from the cost (link 91657) and the cost from the income, cells of the form of GatherDetailHelperTests
        /// over a table of income and cost by unit and period; the site reads a scheme's formulas once, so they are laid
        /// before any request.
        /// </summary>
        /// <summary>The test database: ROL_TEST_DB, or the ROL database and rol user of schema/setup-mariadb.sh.</summary>
        internal static IDao Database()
        {
            // ROL_TEST_DB overrides the local default connection string.
            string connection = Environment.GetEnvironmentVariable("ROL_TEST_DB");
            if (string.IsNullOrEmpty(connection))
                connection = "Server=localhost;Port=3306;Database=ROL;User ID=rol;Password=rol;AllowUserVariables=true";
            // MySqlConnector's provider factory backs the Dao.
            return new Dao(MySqlConnectorFactory.Instance, connection, DatabaseType.MySql);
        }

        internal static IDao Seed()
        {
            IDao dao = Database();
            // U11's PARENT is U1, and view 91621 uses NAME as its caption and PARENT as its parent
            // pointer. The two formulas on Q015T_FLOW each compute one field from the other. The
            // one row, income 8 and cost 4, satisfies both, since 4 * 2 = 8 and 8 / 2 = 4.
            foreach (string sql in new[]
            {
                "CREATE TABLE IF NOT EXISTS Q015T_UNIT (CODE VARCHAR(20) NOT NULL PRIMARY KEY, NAME VARCHAR(50), PARENT VARCHAR(20))",
                "DELETE FROM Q015T_UNIT",
                "INSERT INTO Q015T_UNIT VALUES ('U1', '甲', NULL), ('U11', '甲一', 'U1')",
                "CREATE TABLE IF NOT EXISTS Q015T_PERIOD (PERIOD VARCHAR(10) NOT NULL PRIMARY KEY)",
                "DELETE FROM Q015T_PERIOD",
                "INSERT INTO Q015T_PERIOD VALUES ('2024'), ('2025')",
                "CREATE TABLE IF NOT EXISTS Q015T_FLOW (UNIT VARCHAR(20) NOT NULL, PERIOD VARCHAR(10) NOT NULL, INCOME DECIMAL(18,2), COST DECIMAL(18,2), PRIMARY KEY (UNIT, PERIOD))",
                "DELETE FROM Q015T_FLOW",
                "INSERT INTO Q015T_FLOW VALUES ('U11', '2025N0001', 8, 4)",
                "DELETE FROM SYS_TABLE_DEFINE WHERE ID IN (91601, 91603, 91605, 91606)",
                "DELETE FROM SYS_FIELD_DEFINE WHERE ID IN (91611, 91616, 91617, 91618, 91619, 91620, 91623, 91624, 91625, 91626)",
                "DELETE FROM SYS_ENTITY_VIEW WHERE ID IN (91621, 91622)",
                "DELETE FROM SYS_TASK_DEFINE WHERE ID = 91601",
                "DELETE FROM SYS_DATA_LINK WHERE ID IN (91651, 91654, 91655, 91656, 91657)",
                "DELETE FROM SYS_FORMULA_DEFINE WHERE ID IN (91661, 91662, 91663)",
                "INSERT INTO SYS_TABLE_DEFINE (ID, Title, Code, TableName, BizKeyFieldsStr, PeriodFieldID) VALUES "
                    + "(91601, '单位', 'Q015T_UNIT', 'Q015T_UNIT', '91611', 0), (91603, '时期', 'Q015T_PERIOD', 'Q015T_PERIOD', '91616', 91616), (91605, '合计', 'Q015T_SUM', 'Q015T_SUM', '', 0), "
                    + "(91606, '收支', 'Q015T_FLOW', 'Q015T_FLOW', '91625,91626', 91626)",
                "INSERT INTO SYS_FIELD_DEFINE (ID, Title, Code, FieldName, OwnerTableID, Type) VALUES (91611, '代码', 'CODE', 'CODE', 91601, 2), "
                    + "(91617, '名称', 'NAME', 'NAME', 91601, 2), (91618, '上级', 'PARENT', 'PARENT', 91601, 2), (91616, '时期', 'PERIOD', 'PERIOD', 91603, 2), "
                    + "(91619, '总额', 'TOTAL', 'TOTAL', 91605, 1), (91620, '分项', 'PART', 'PART', 91605, 1)",
                "INSERT INTO SYS_FIELD_DEFINE (ID, Title, Code, FieldName, OwnerTableID, Type, ReferField) VALUES (91625, '单位', 'CODE', 'UNIT', 91606, 2, 91611), "
                    + "(91626, '时期', 'PERIOD', 'PERIOD', 91606, 2, 91616), (91623, '收入', 'INCOME', 'INCOME', 91606, 1, 0), (91624, '成本', 'COST', 'COST', 91606, 1, 0)",
                "INSERT INTO SYS_ENTITY_VIEW (ID, Title, TableID, IsDefault, CaptionFieldsStr, ParentPointerFieldID) VALUES "
                    + "(91621, '单位', 91601, 1, '91617', 91618), (91622, '时期', 91603, 1, NULL, 0)",
                "INSERT INTO SYS_TASK_DEFINE (ID, Title, EntitiesID) VALUES (91601, '月报', '91621,91622')",
                "INSERT INTO SYS_DATA_LINK (ID, Title, DataRegionID, LinkExpression) VALUES (91651, '合计', 0, '91613'), (91654, '总额', 0, '91619'), (91655, '分项', 0, '91620'), "
                    + "(91656, '收入', 91642, '91623'), (91657, '成本', 91642, '91624')",
                "INSERT INTO SYS_FORMULA_DEFINE (ID, Title, SchemeID, FormID, Expression, UseCalculate) VALUES (91661, '总额', 0, 0, 'Q015T_SUM[TOTAL] = Q015T_SUM[PART]', 1), "
                    + "(91662, '收入', 0, 0, 'Q015T_FLOW[INCOME] = Q015T_FLOW[COST] * 2', 1), (91663, '成本', 0, 0, 'Q015T_FLOW[COST] = Q015T_FLOW[INCOME] / 2', 1)",
            })
                dao.ExecuteNonQuery(sql);
            // The same Dao is returned so callers can add their own rows with it.
            return dao;
        }

        /// <summary>
        /// Wraps the provider in the model-service envelope for the "trace" model in domain page1.
        /// The provider is spliced in raw and must be valid JSON, while isPostBack tells the
        /// opening request from later events.
        /// </summary>
        private static string Request(bool isPostBack, string eventName, string provider)
        {
            return "{\"Id\":1,\"HttpMethod\":\"POST\",\"DomainId\":\"page1\",\"ModelName\":\"trace\",\"EventName\":\"" + eventName + "\",\"Args\":[],"
                   + "\"ModelDomains\":[{\"Id\":\"page1\",\"ModelDefines\":[{\"Name\":\"trace\",\"Type\":\"" + Page + "\",\"Scope\":0,"
                   + "\"IsPostBack\":" + (isPostBack ? "true" : "false") + ",\"Provider\":" + provider + "}]}]}";
        }

        internal static string Send(string url, string body, CookieContainer cookies)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            // A null body makes a plain GET, used to pick up cookies before posting.
            request.Method = body == null ? "GET" : "POST";
            request.CookieContainer = cookies;
            if (body != null)
            {
                // The body is encoded as UTF-8 to match the charset declared on the request.
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                request.ContentType = "application/json; charset=utf-8";
                using (Stream stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            // GetResponse throws a WebException for error statuses. When the exception carries a
            // response, its body is returned like any other, so assertions see the site's error
            // text; failures with no response still throw.
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                response = (HttpWebResponse)ex.Response;
            }
            // The response and the reader are both disposed once the body is read.
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        [Fact]
        public void OpeningBuildsTheTraceBlockWhichLaterRequestsFindInTheWorkspace()
        {
            var cookies = new CookieContainer();
            // This first GET only fills the cookie container.
            Send(_site.Url("ModelService.axd"), null, cookies);

            // SamePeriodLinks is keyed '_91651' here, the same underscore-prefixed shape
            // TrackDataDataInputPlugin keeps its selection under.
            string opened = Send(_site.Url("ModelService.axd"), Request(false, "",
                "{\"TaskId\":91601,\"Period\":\"2024\",\"EntityViewId\":91621,\"SelectedEntity\":\"U1\",\"SamePeriodLinks\":{\"_91651\":[{\"DataLinkId\":91651}]}}"), cookies);
            Assert.Contains("\"BlockSelectedEntityKeyData\":\"U1\"", opened);
            // Unlike the gather and penetration pages, the trace page reports CanEdit true.
            Assert.Contains("\"CanEdit\":true", opened);

            // a later request of the page finds the block in the session and reads its unit again
            string requeried = Send(_site.Url("ModelService.axd"), Request(true, "ReQuery", "{\"TaskId\":91601}"), cookies);
            Assert.Contains("\"BlockSelectedEntityKeyData\":\"U1\"", requeried);
        }
    }
}
