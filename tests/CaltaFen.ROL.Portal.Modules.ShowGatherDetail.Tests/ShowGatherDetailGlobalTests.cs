using System.Net;
using CaltaFen.ROL.UI.Model.Tests;
using Xunit;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Tests
{
    /// <summary>The summary detail page served by the site, over the task and amounts of ShowPenetrateDetailGlobalTests.</summary>
    [Collection("trace site")]
    public class ShowGatherDetailGlobalTests
    {
        private const string Page = "CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global.ShowGatherDetailGlobal, CaltaFen.ROL.Portal.Modules.ShowGatherDetail";
        private readonly Site _site;

        public ShowGatherDetailGlobalTests(Site site)
        {
            _site = site;
            ShowPenetrateDetailGlobalTests.SeedData();
        }

        private static string Request(bool isPostBack, string eventName, string provider)
        {
            return "{\"Id\":1,\"HttpMethod\":\"POST\",\"DomainId\":\"page1\",\"ModelName\":\"gather\",\"EventName\":\"" + eventName + "\",\"Args\":[],"
                   + "\"ModelDomains\":[{\"Id\":\"page1\",\"ModelDefines\":[{\"Name\":\"gather\",\"Type\":\"" + Page + "\",\"Scope\":0,"
                   + "\"IsPostBack\":" + (isPostBack ? "true" : "false") + ",\"Provider\":" + provider + "}]}]}";
        }

        [Fact]
        public void OpeningBuildsTheBlockWithThePeriodFilterThatLaterRequestsReadBack()
        {
            var cookies = new CookieContainer();
            ShowTrackDataGlobalTests.Send(_site.Url("ModelService.axd"), null, cookies);

            string opened = ShowTrackDataGlobalTests.Send(_site.Url("ModelService.axd"), Request(false, "",
                "{\"TaskId\":91601,\"Period\":\"2024N0001\",\"EntityViewId\":91621,\"SelectedEntity\":\"U1\",\"ShowDirectChildOnly\":1,\"ReferenceType\":2,"
                + "\"GatherType\":\"gather\",\"RowCount\":20,\"SamePeriodLinks\":{\"91651\":[{\"DataLinkId\":91651}]},\"DefaultDimision\":{}}"), cookies);
            Assert.Contains("\"State\":200", opened);
            // the period is the block's filter, and its code the selection the page keeps
            Assert.Contains("\"BlockSelectedEntityKeyData\":\"2024N0001\"", opened);
            // the data option QueryCanEdit, registered at the site's start, is off
            Assert.Contains("\"CanEdit\":false", opened);

            string transposed = ShowTrackDataGlobalTests.Send(_site.Url("ModelService.axd"), Request(true, "Transpose", "{\"TaskId\":91601}"), cookies);
            Assert.Contains("\"State\":200", transposed);
            Assert.Contains("\"IsTranspose\":true", transposed);

            // a later request finds the block in the session's workspace and reads its period filter again
            string requeried = ShowTrackDataGlobalTests.Send(_site.Url("ModelService.axd"), Request(true, "ReQuery", "{\"TaskId\":91601}"), cookies);
            Assert.Contains("\"BlockSelectedEntityKeyData\":\"2024N0001\"", requeried);
        }
    }
}
