using System.Linq;
using System.Net;
using System.Text;
using CaltaFen.ROL.UI.Model.Tests;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Tests
{
    /// <summary>
    /// The trace model run by the site's UI engine, for the amount cell (link 91653) of the form of
    /// GatherDetailHelperTests, over the amounts of ShowPenetrateDetailGlobalTests, and for the
    /// indicators picked among the links of the formula of ShowTrackDataGlobalTests, and for its income
    /// cell, whose formula reads the cost, whose formula reads the income.
    /// </summary>
    [Collection("trace site")]
    public class TrackDataModelTests
    {
        private readonly Site _site;

        public TrackDataModelTests(Site site)
        {
            _site = site;
            GatherDetailHelperTests.SeedForm();
            ShowPenetrateDetailGlobalTests.SeedData();
        }

        private JObject Run(string action, string provider)
        {
            return RunModel(_site, "trace", "CaltaFen.ROL.Query.ShowDetail.CS.TrackData.TrackDataModel", action, provider);
        }

        /// <summary>Posts one action of a model to the site's UI engine and gives the provider it sends back.</summary>
        internal static JObject RunModel(Site site, string name, string modelId, string action, string provider)
        {
            string body = "{\"Id\":\"r1\",\"HttpMethod\":\"POST\",\"Domains\":[{\"Name\":\"page\",\"Expressions\":\"" + name + "." + action + "\","
                          + "\"Models\":[{\"Name\":\"" + name + "\",\"ModelId\":\"" + modelId + "\","
                          + "\"ProviderId\":\"default\",\"Provider\":" + provider + "}]}]}";
            // the engine's default provider sends back the values the page sent, as the model left them
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                JObject response = JObject.Parse(client.UploadString(site.Url("Engine.axd"), "POST", body));
                return (JObject)response["Domains"][0]["Models"][0]["Provider"];
            }
        }

        [Fact]
        public void TracingACellValuesItsNodeForTheUnitAndPeriodPickedAndARefreshValuesTheNodesSent()
        {
            JObject provider = Run("GetTrackData",
                "{\"TaskId\":91601,\"EntityViewId\":91621,\"EntityKey\":\"U11\",\"Period\":\"2025N0001\",\"DataAreaCode\":\"\",\"DataLinkId\":91653,\"AlertMsg\":null,\"TrackDataNodes\":null,\"QueryItem\":null}");

            Assert.Equal(JTokenType.Null, provider["AlertMsg"].Type);
            JToken node = Assert.Single(provider["TrackDataNodes"]);
            Assert.Equal("91613", (string)node["LinkExpression"]);
            Assert.Equal("7.00", (string)node["Value"]);

            // the block sent back fixes the unit and period, so the refresh is sent no more than it and the nodes
            node["Value"] = "";
            JObject refreshed = Run("RefreshTrackData", new JObject { { "TaskId", 91601 }, { "DataAreaCode", "" }, { "AlertMsg", null },
                { "TrackDataNodes", provider["TrackDataNodes"] }, { "QueryItem", provider["QueryItem"] } }.ToString());
            Assert.Equal(JTokenType.Null, refreshed["AlertMsg"].Type);
            Assert.Equal("7.00", (string)Assert.Single(refreshed["TrackDataNodes"])["Value"]);
        }

        [Fact]
        public void OfThePickedIndicatorsThoseAFormulaComputesAreKeptWithTheirTitles()
        {
            JObject provider = Run("GetSelectedFields", "{\"TaskId\":91601,\"SelectedDataLinks\":{\"91654\":\"\",\"91655\":\"\"},\"AlertMsg\":null}");

            Assert.Equal(JTokenType.Null, provider["AlertMsg"].Type);
            Assert.Equal("{\"91654\":\"总额\"}", provider["SelectedDataLinks"].ToString(Newtonsoft.Json.Formatting.None));
        }

        [Fact]
        public void FormulasThatReadEachOthersCellsAreTracedOnceRound()
        {
            JObject provider = Run("GetTrackData",
                "{\"TaskId\":91601,\"EntityViewId\":91621,\"EntityKey\":\"U11\",\"Period\":\"2025N0001\",\"DataAreaCode\":\"\",\"DataLinkId\":91656,\"AlertMsg\":null,\"TrackDataNodes\":null,\"QueryItem\":null}");

            // the income (link 91656) from the cost (91657), and the cost from the income again, which is not traced anew
            Assert.Equal(JTokenType.Null, provider["AlertMsg"].Type);
            JToken income = Assert.Single(provider["TrackDataNodes"]);
            JToken cost = Assert.Single(Assert.Single(income["ChildNodes"])["ChildNodes"]);
            JToken again = Assert.Single(Assert.Single(cost["ChildNodes"])["ChildNodes"]);
            Assert.Equal(new[] { "91656=8.00", "91657=4.00", "91656=8.00" }, new[] { income, cost, again }.Select(n => n["NodeId"] + "=" + n["Value"]));
            Assert.Equal(JTokenType.Null, again["ChildNodes"].Type);
        }

        [Fact]
        public void ACellThatIsNoDataLinkIsReportedAndNothingIsQueried()
        {
            JObject provider = Run("GetTrackData",
                "{\"TaskId\":91601,\"EntityViewId\":91621,\"EntityKey\":\"U11\",\"Period\":\"2025N0001\",\"DataAreaCode\":\"\",\"DataLinkId\":1,\"AlertMsg\":null,\"TrackDataNodes\":null}");

            Assert.Equal("构建查询块失败。", (string)provider["AlertMsg"]);
            Assert.Equal(JTokenType.Null, provider["TrackDataNodes"].Type);
        }
    }
}
