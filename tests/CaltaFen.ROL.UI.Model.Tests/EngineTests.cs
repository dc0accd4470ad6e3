/*
 * Sends requests end to end to the Engine.axd handler of a shared test site and checks the JSON it
 * returns. The assembly attributes register the four test models with the engine, so a request can
 * name them by full type name as ModelId; a name that is not registered comes back as not found.
 * Each request holds domains whose Expressions name model actions as model.Action, separated by
 * semicolons, and whose models carry their providers. The response returns those providers after
 * the actions have run, and scripts in Expressions. The tests cover an action's effect on its
 * provider, a toolbar item's handler, the load order of models that reference each other, and the
 * error answers.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using CaltaFen.ROL.UI.Core.Action;
using CaltaFen.ROL.UI.Core.Registory;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: ModelEntity(typeof(CaltaFen.ROL.UI.Model.Tests.CounterModel))]
[assembly: ModelEntity(typeof(CaltaFen.ROL.UI.Model.Tests.SaveToolbarNew))]
[assembly: ModelEntity(typeof(CaltaFen.ROL.UI.Model.Tests.LoadOrderModel))]
[assembly: ModelEntity(typeof(CaltaFen.ROL.UI.Model.Tests.FailingModel))]

namespace CaltaFen.ROL.UI.Model.Tests
{
    /// <summary>
    /// A model of the UI engine (021) that counts up and opens a window that shows the count.
    /// </summary>
    public class CounterModel : CaltaFen.ROL.UI.Core.Model
    {
        /// <summary>
        /// Reads Count from the provider the request sent (1 in Post's body), stores 2, and asks
        /// for a window titled "count 2", which comes back inside the response's Expressions.
        /// </summary>
        public void Add()
        {
            int count = Convert.ToInt32(Provider["Count"]) + 1;
            Provider["Count"] = count;
            ResultAction(new WindowAction { Name = "counted", Title = "count " + count });
        }
    }

    /// <summary>
    /// A toolbar of 018's newer generation whose "save" item answers with an alert when clicked.
    /// </summary>
    public class SaveToolbarNew : CaltaFen.ROL.UI.Controls.New.WebToolbar
    {
        /// <summary>
        /// Registers the save item together with a handler; when the request's CommandName is
        /// "save", the handler gets that name and AlertMessage becomes "saved save".
        /// </summary>
        public override void Load()
        {
            AddItem(new CaltaFen.ROL.UI.Controls.ToolItem { Name = "save" }, name => Provider["AlertMessage"] = "saved " + name);
        }
    }

    /// <summary>
    /// A model that notes in its provider when, and how often, the engine loads it.
    /// </summary>
    public class LoadOrderModel : CaltaFen.ROL.UI.Core.Model
    {
        /// <summary>
        /// The field is static, so the counter runs on across instances, requests and tests in the
        /// process; the tests compare the order of the stamps, never their values.
        /// </summary>
        private static int _loaded;

        public override void Load()
        {
            // Interlocked gives each load its own increasing stamp, so a model loaded earlier has
            // the smaller LoadedAt.
            Provider["LoadedAt"] = Interlocked.Increment(ref _loaded);
            // The request sends Loads as 0, so it reads 1 after a single load and 2 if a model is
            // loaded twice.
            Provider["Loads"] = Convert.ToInt32(Provider["Loads"]) + 1;
        }

        /// <summary>
        /// Gives the expression a.Touch something to call, so the loads are the only effects the
        /// test sees.
        /// </summary>
        public void Touch()
        {
        }
    }

    /// <summary>
    /// A model whose action fails with a message for the user.
    /// </summary>
    public class FailingModel : CaltaFen.ROL.UI.Core.Model
    {
        public void Fail()
        {
            // Only this message, after "Error : ", comes back as the response's Status.
            throw new InvalidOperationException("no period view");
        }
    }

    /// <summary>
    /// xUnit runs the classes in the "site" collection one after another and hands each one the
    /// same Site, which supplies the URLs.
    /// </summary>
    [Collection("site")]
    public class EngineTests
    {
        private readonly Site _site;

        public EngineTests(Site site)
        {
            _site = site;
        }

        /// <summary>
        /// Builds a one-domain request whose single model, named counter, has the given type as
        /// ModelId and a provider with Count 1, then posts it and parses the JSON answer.
        /// expressions and modelId are placed into the JSON without escaping, so they must not
        /// contain quotes or backslashes.
        /// </summary>
        private JObject Post(string expressions, string modelId)
        {
            string body = "{\"Id\":\"r1\",\"HttpMethod\":\"POST\",\"Domains\":[{\"Name\":\"page\",\"Expressions\":\"" + expressions + "\","
                          + "\"Models\":[{\"Name\":\"counter\",\"ModelId\":\"" + modelId + "\",\"ProviderId\":\"default\",\"Provider\":{\"Count\":1}}]}]}";
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // UploadString throws on an HTTP error status, so the tests that read an error
                // from the body rely on the engine sending that error with a success status.
                return JObject.Parse(client.UploadString(_site.Url("Engine.axd"), "POST", body));
            }
        }

        [Fact]
        public void AnActionRunsOnTheRegisteredModelAndItsProviderAndScriptGoBack()
        {
            JObject response = Post("counter.Add", typeof(CounterModel).FullName);

            Assert.Equal(200, (int)response["StatusCode"]);
            JToken model = response["Domains"][0]["Models"][0];
            // The model was found, and its state reads "none".
            Assert.Equal("none", (string)model["State"]);
            Assert.Equal(2, (int)model["Provider"]["Count"]);
            Assert.Contains("\"Title\":\"count 2\"", (string)response["Expressions"]);
            // The engine returns the id of a session for the caller.
            Assert.NotNull((string)response["SessionId"]);
        }

        [Fact]
        public void ANewerToolbarRunsTheHandlerOfTheClickedItemAndSendsBackItsProvidersSetters()
        {
            // ProviderId names the newer toolbar provider interface by assembly-qualified name,
            // and the provider carries the clicked item's name as CommandName.
            string body = "{\"Id\":\"r2\",\"HttpMethod\":\"POST\",\"Domains\":[{\"Name\":\"page\",\"Expressions\":\"toolbar.Command\","
                          + "\"Models\":[{\"Name\":\"toolbar\",\"ModelId\":\"" + typeof(SaveToolbarNew).FullName + "\","
                          + "\"ProviderId\":\"CaltaFen.ROL.UI.Controls.New.IWebToolbarProvider, CaltaFen.ROL.UI.Controls\","
                          + "\"Provider\":{\"CommandName\":\"save\"}}]}]}";
            JObject response;
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                response = JObject.Parse(client.UploadString(_site.Url("Engine.axd"), "POST", body));
            }

            JObject provider = (JObject)response["Domains"][0]["Models"][0]["Provider"];
            Assert.Equal("saved save", (string)provider["AlertMessage"]);
            // CommandName only travels from the browser.
            Assert.Null(provider["CommandName"]);
        }

        [Fact]
        public void AReferencedModelIsLoadedFirstAndEveryModelOnce()
        {
            // "a" and "b" name each other; "a" comes first.
            string model = "{{\"Name\":\"{0}\",\"ModelId\":\"" + typeof(LoadOrderModel).FullName + "\",\"ProviderId\":\"default\","
                           + "\"References\":[\"{1}\"],\"Provider\":{{\"LoadedAt\":0,\"Loads\":0}}}}";
            // string.Format fills {0} and {1} with the two names and turns the template's doubled
            // braces into single JSON braces, so entry a references b and entry b references a.
            string body = "{\"Id\":\"r3\",\"HttpMethod\":\"POST\",\"Domains\":[{\"Name\":\"page\",\"Expressions\":\"a.Touch\",\"Models\":["
                          + string.Format(model, "a", "b") + "," + string.Format(model, "b", "a") + "]}]}";
            JObject response;
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                response = JObject.Parse(client.UploadString(_site.Url("Engine.axd"), "POST", body));
            }

            JToken a = response["Domains"][0]["Models"][0]["Provider"];
            JToken b = response["Domains"][0]["Models"][1]["Provider"];
            Assert.Equal(1, (int)a["Loads"]);
            Assert.Equal(1, (int)b["Loads"]);
            // The action runs on a, yet b is expected to be loaded first; the stamps are compared
            // rather than read, because other tests also advance the counter.
            Assert.True((int)b["LoadedAt"] < (int)a["LoadedAt"]);
        }

        [Fact]
        public void ABodyThatIsNotJsonGetsA500ThatNamesTheError()
        {
            // WebClient throws WebException on the 500 status, but the exception's Response still
            // holds the status code and description.
            var ex = Assert.Throws<WebException>(() => new WebClient().UploadString(_site.Url("Engine.axd"), "POST", "not json"));

            var response = (HttpWebResponse)ex.Response;
            Assert.Equal(500, (int)response.StatusCode);
            // The description is the JSON parser's message after "Error : ".
            Assert.StartsWith("Error : Unexpected character", response.StatusDescription);
        }

        [Fact]
        public void AFailedActionSendsItsMessageWithoutTheStackTrace()
        {
            JObject response = Post("counter.Fail", typeof(FailingModel).FullName);

            // The action's exception becomes StatusCode 500 inside the JSON body, with only its
            // message in Status.
            Assert.Equal(500, (int)response["StatusCode"]);
            Assert.Equal("Error : no period view", (string)response["Status"]);
        }

        [Fact]
        public void AModelTypeThatIsNotRegisteredIsNotFound()
        {
            JObject response = Post("counter.Add", "No.Such.Model");

            // With no model found, no action runs and no script comes back.
            Assert.Equal("not found", (string)response["Domains"][0]["Models"][0]["State"]);
            Assert.Null((string)response["Expressions"]);
        }

        [Fact]
        public void AnActionTheModelLacksDoesNothingAndTheNextStepRuns()
        {
            // CounterModel has no method Ad, so the engine skips that step and still runs
            // counter.Add: Count ends at 2, not 1.
            JObject response = Post("counter.Ad;counter.Add", typeof(CounterModel).FullName);

            Assert.Equal(200, (int)response["StatusCode"]);
            Assert.Equal(2, (int)response["Domains"][0]["Models"][0]["Provider"]["Count"]);
        }
    }
}
