/*
 * Opens the penetration page through the site's ModelService.axd and checks that a later Transpose
 * request finds the block the opening built. SeedData adds an amount table keyed by unit and
 * period onto the base task that ShowTrackDataGlobalTests.Seed lays down, and the other summary
 * detail tests call it too. All requests share one cookie container, which carries the session
 * between them.
 */
using System;
using System.Net;
using CaltaFen.Nep.DA;
using MySqlConnector;
using CaltaFen.ROL.UI.Model.Tests;
using Xunit;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Tests
{
    /// <summary>The penetration page served by the site, over the task of ShowTrackDataGlobalTests.</summary>
    [Collection("trace site")]
    public class ShowPenetrateDetailGlobalTests
    {
        private const string Page = "CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global.ShowPenetrateDetailGlobal, CaltaFen.ROL.Portal.Modules.ShowGatherDetail";
        private readonly Site _site;

        public ShowPenetrateDetailGlobalTests(Site site)
        {
            _site = site;
            SeedData();
        }

        /// <summary>The task of ShowTrackDataGlobalTests with a table of amounts by unit and period.</summary>
        internal static void SeedData()
        {
            // Seed must run first: it creates Q015T_PERIOD and empties it, so running it later
            // would wipe the monthly codes added below with INSERT IGNORE.
            IDao dao = ShowTrackDataGlobalTests.Seed();
            // Amounts are 10 for U1 and 4 for its child U11 in 2024N0001. Key fields 91614 and
            // 91615 refer to the base task's unit code 91611 and period 91616. Field 91613 is the
            // one that data link 91651 reads.
            foreach (string sql in new[]
            {
                "CREATE TABLE IF NOT EXISTS Q015T_DATA (UNIT VARCHAR(20) NOT NULL, PERIOD VARCHAR(10) NOT NULL, AMOUNT DECIMAL(18,2), PRIMARY KEY (UNIT, PERIOD))",
                "DELETE FROM Q015T_DATA",
                "INSERT INTO Q015T_DATA VALUES ('U1', '2024N0001', 10), ('U11', '2024N0001', 4), ('U11', '2025N0001', 7)",
                "INSERT IGNORE INTO Q015T_PERIOD VALUES ('2024N0001'), ('2025N0001')",
                "DELETE FROM SYS_TABLE_DEFINE WHERE ID = 91604",
                "DELETE FROM SYS_FIELD_DEFINE WHERE ID IN (91613, 91614, 91615)",
                "INSERT INTO SYS_TABLE_DEFINE (ID, Title, Code, TableName, BizKeyFieldsStr, PeriodFieldID) VALUES (91604, '报表', 'Q015T_DATA', 'Q015T_DATA', '91614,91615', 91615)",
                "INSERT INTO SYS_FIELD_DEFINE (ID, Title, Code, FieldName, OwnerTableID, Type, ReferField) VALUES (91614, '单位', 'CODE', 'UNIT', 91604, 2, 91611), "
                    + "(91615, '时期', 'PERIOD', 'PERIOD', 91604, 2, 91616), (91613, '金额', 'AMOUNT', 'AMOUNT', 91604, 1, 0)",
            })
                dao.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// The provider text is spliced in unescaped, so it must already be valid JSON.
        /// </summary>
        private static string Request(bool isPostBack, string eventName, string provider)
        {
            return "{\"Id\":1,\"HttpMethod\":\"POST\",\"DomainId\":\"page1\",\"ModelName\":\"penetrate\",\"EventName\":\"" + eventName + "\",\"Args\":[],"
                   + "\"ModelDomains\":[{\"Id\":\"page1\",\"ModelDefines\":[{\"Name\":\"penetrate\",\"Type\":\"" + Page + "\",\"Scope\":0,"
                   + "\"IsPostBack\":" + (isPostBack ? "true" : "false") + ",\"Provider\":" + provider + "}]}]}";
        }

        [Fact]
        public void OpeningBuildsTheBlockThatTransposingTurns()
        {
            var cookies = new CookieContainer();
            // A bodiless GET first lets the container pick up the site's cookies before the
            // opening post.
            ShowTrackDataGlobalTests.Send(_site.Url("ModelService.axd"), null, cookies);

            // IsPostBack false marks the opening request, which builds the block; the later
            // request sends only the task.
            string opened = ShowTrackDataGlobalTests.Send(_site.Url("ModelService.axd"), Request(false, "",
                "{\"TaskId\":91601,\"Period\":\"2024N0001\",\"EntityViewId\":91621,\"SelectedEntity\":\"U1\",\"ReferenceType\":2,\"GatherType\":\"gather\",\"SamePeriodLinks\":{\"91651\":[{\"DataLinkId\":91651}]}}"), cookies);
            Assert.Contains("\"State\":200", opened);
            Assert.Contains("\"CanEdit\":false", opened);

            // turning the grid finds the block the opening put in the session's workspace
            string transposed = ShowTrackDataGlobalTests.Send(_site.Url("ModelService.axd"), Request(true, "Transpose", "{\"TaskId\":91601}"), cookies);
            Assert.Contains("\"State\":200", transposed);
            Assert.Contains("\"IsTranspose\":true", transposed);
        }
    }
}
