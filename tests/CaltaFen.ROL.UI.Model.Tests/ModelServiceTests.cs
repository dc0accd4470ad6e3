/*
 * Drives the ModelService.axd handler and the site's other .axd and theme handlers over HTTP, and
 * checks the scripts, pages and headers they send back. The service creates the test models at the
 * top from the Type in each request's ModelDefines; each model records what it received in its
 * provider or in Domain.UserState, and the service returns both inside its script. A POST to
 * ModelService.axd works only in a session that has first fetched the service by GET, so each
 * model test sends that GET with its own cookie container before posting. Send returns error
 * responses rather than throwing, so a test can read their status and body.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Collections.Generic;
using CaltaFen.ROL.UI.Controls;
using CaltaFen.ROL.UI.Controls.Data;
using CaltaFen.ROL.UI.Controls.Grid;
using Xunit;

namespace CaltaFen.ROL.UI.Model.Tests
{
    /// <summary>
    /// A toolbar whose "save" item, when clicked in the browser, answers with an alert.
    /// </summary>
    public class SaveToolbar : WebToolbar
    {
        /// <summary>
        /// The handler runs when a posted click has CommandName "save", and it sets the provider's
        /// AlertMessage to "saved save".
        /// </summary>
        public override void OnLoad(HttpContext context)
        {
            AddItem(new ToolItem { Name = "save" }, name => Provider.AlertMessage = "saved " + name);
        }
    }

    /// <summary>
    /// An upload box that, on Receive, reads the files uploaded under its FileId.
    /// </summary>
    public class ReceiptUpload : WebFileUpload
    {
        /// <summary>
        /// Reads every file that reached the upload service under this model's FileId, one per
        /// ReadFile call, and stores them as name:text in UserState under "received".
        /// </summary>
        public void Receive()
        {
            var received = new StringBuilder();
            string field, fileName, contentType;
            // One stream is reused for all the files; ReadFile writes the bytes of each file into
            // it.
            var content = new MemoryStream();
            // ReadFile fills the out values and the stream for one file per call, and returns
            // false once no file is left.
            while (UploadContext.UploadFileStream.ReadFile(out field, out fileName, out contentType, content))
            {
                received.Append(fileName).Append(':').Append(Encoding.UTF8.GetString(content.ToArray()));
                // Cleared after each file, or the next file's bytes would be appended to this
                // one's.
                content.SetLength(0);
            }
            // UserState goes back inside the service's script, where the test finds it.
            Domain.UserState["received"] = received.ToString();
        }
    }

    /// <summary>
    /// A data set of two rows that the page asks to send again.
    /// </summary>
    public class RowsDataSet : WebDataSet
    {
        /// <summary>
        /// The properties of a Row are sent as the row objects the page receives, for example
        /// {"Code":"A"}.
        /// </summary>
        public class Row : DataItem
        {
            public string Code { get; set; }
        }

        public void Refresh()
        {
            // ReloadEx has the service send the objects from GetScriptObjects to the page's data
            // set in the beforeScript the test reads.
            ReloadEx();
        }

        /// <summary>
        /// Yields the two rows and then ON_SUCCESS; the test expects the rows as a single Reload
        /// call, followed by onSuccess and onLoaded for the end marker.
        /// </summary>
        public override IEnumerable<ResultData> GetScriptObjects()
        {
            yield return new Row { Code = "A" };
            yield return new Row { Code = "B" };
            yield return DataItem.ON_SUCCESS;
        }
    }

    /// <summary>
    /// A data-entry form that keeps the value typed in cell A1 of area R1, and its "unit" attribute, when saved.
    /// </summary>
    public class EntryForm : GridForm<IGridProvider>
    {
        /// <summary>
        /// Gets the posted FormData when the form's save command runs; returning true is what the
        /// answer shows as CommandResult true.
        /// </summary>
        protected override bool SaveFormData(FormData formData)
        {
            // Reads area R1 from the fixed data; the area is a plain dictionary of cells by name,
            // so a missing A1 in the next line throws KeyNotFoundException.
            Dictionary<string, object> area = new FormDataFixed(formData.Fixed)["R1"];
            // FormDataCell wraps the cell's own object as the browser sent it, with Value and, in
            // one test, Attrs.
            FormDataCell cell = new FormDataCell((Dictionary<string, object>)area["A1"]);
            // The value is kept as the text that was sent: "12.5" comes back as a string.
            Domain.UserState["saved"] = cell.Value;
            string unit;
            // unit is stored only when the cell has that attribute, so the first save test gets no
            // unit back.
            if (cell.Attributes.TryGetValue("unit", out unit))
                Domain.UserState["unit"] = unit;
            return true;
        }
    }

    /// <summary>
    /// A data-entry form whose saves are refused, as its base refuses them.
    /// </summary>
    public class RefusingForm : GridForm<IGridProvider>
    {
    }

    [Collection("site")]
    public class ModelServiceTests
    {
        private readonly Site _site;

        public ModelServiceTests(Site site)
        {
            _site = site;
        }

        /// <summary>
        /// Builds a POST that fires the Command event of a SaveToolbar named toolbar in domain
        /// page1, with commandName as the clicked item. The name is placed into the JSON without
        /// escaping, and the other tests reuse this text by string replacement.
        /// </summary>
        private static string Request(string commandName)
        {
            return "{\"Id\":7,\"HttpMethod\":\"POST\",\"DomainId\":\"page1\",\"ModelName\":\"toolbar\",\"EventName\":\"Command\",\"Args\":[],"
                   + "\"ModelDomains\":[{\"Id\":\"page1\",\"ModelDefines\":[{\"Name\":\"toolbar\","
                   + "\"Type\":\"CaltaFen.ROL.UI.Model.Tests.SaveToolbar, CaltaFen.ROL.UI.Model.Tests\",\"Scope\":0,\"IsPostBack\":true,"
                   + "\"Provider\":{\"CommandName\":\"" + commandName + "\"}}]}]}";
        }

        /// <summary>
        /// Sends one request with the caller's cookies, which carry the session from the GET to the
        /// later POST; a body, when given, goes as UTF-8 JSON.
        /// </summary>
        private static HttpWebResponse Send(string url, string method, string body, CookieContainer cookies)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.CookieContainer = cookies;
            if (body != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                request.ContentType = "application/json; charset=utf-8";
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            // GetResponse throws on an error status; the response inside the exception is returned
            // so a test can check codes such as 417. Failures without a response, such as a
            // refused connection, still throw.
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                return (HttpWebResponse)ex.Response;
            }
        }

        /// <summary>
        /// Reads the whole body as UTF-8 and disposes of the response, so callers must not use it
        /// afterwards.
        /// </summary>
        private static string Text(HttpWebResponse response)
        {
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void PostRunsTheModelsEventAndReturnsItsScript()
        {
            var cookies = new CookieContainer();
            // The GET registers the service page in the session kept by this cookie container; its
            // body is read only so that the response gets closed.
            Text(Send(_site.Url("ModelService.axd"), "GET", null, cookies));

            string script = Text(Send(_site.Url("ModelService.axd"), "POST", Request("save"), cookies));

            Assert.StartsWith("var beforeScript = function(){", script);
            // The answer object echoes the request's Id 7 together with State 200.
            Assert.Contains("var resp = {\"__type\":\"P\",\"Id\":7,\"State\":200", script);
            Assert.Contains("\"AlertMessage\":\"saved save\"", script);
            // The provider goes back typed, for the client to run its setters.
            Assert.Contains("\"__type\":\"CaltaFen.ROL.UI.Controls.IWebToolbarProvider, CaltaFen.ROL.UI.Controls\"", script);
        }

        [Fact]
        public void AnUploadedFileReachesTheUploadModelOfItsId()
        {
            // A unique temp name keeps repeated runs apart; the same name is checked later as the
            // uploaded file's name.
            string file = Path.Combine(Path.GetTempPath(), "note-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "hello upload");
            // The upload goes to ModelUploadService.axd with id up1, the FileId the ReceiptUpload
            // model gives later. It sends no cookies, so the model finds the file by its id alone,
            // not by session.
            byte[] answer = new WebClient().UploadFile(_site.Url("ModelUploadService.axd?id=up1"), "POST", file);
            File.Delete(file);
            // The upload's answer is a script that calls _UploadFinish with the id.
            Assert.Contains("_UploadFinish('up1')", Encoding.UTF8.GetString(answer));

            var cookies = new CookieContainer();
            Text(Send(_site.Url("ModelService.axd"), "GET", null, cookies));
            string body = "{\"Id\":8,\"HttpMethod\":\"POST\",\"DomainId\":\"page1\",\"ModelName\":\"upload\",\"EventName\":\"Receive\",\"Args\":[],"
                          + "\"ModelDomains\":[{\"Id\":\"page1\",\"ModelDefines\":[{\"Name\":\"upload\","
                          + "\"Type\":\"CaltaFen.ROL.UI.Model.Tests.ReceiptUpload, CaltaFen.ROL.UI.Model.Tests\",\"Scope\":0,\"IsPostBack\":true,"
                          + "\"Provider\":{\"FileId\":\"up1\"}}]}]}";
            string script = Text(Send(_site.Url("ModelService.axd"), "POST", body, cookies));

            // Receive found the file: its name and its text, joined by a colon.
            Assert.Contains("\"received\":\"" + Path.GetFileName(file) + ":hello upload\"", script);
        }

        [Fact]
        public void ADataSetReloadSendsItsRowsBeforeAndItsEndAfter()
        {
            var cookies = new CookieContainer();
            Text(Send(_site.Url("ModelService.axd"), "GET", null, cookies));
            string body = "{\"Id\":9,\"HttpMethod\":\"POST\",\"DomainId\":\"page1\",\"ModelName\":\"rows\",\"EventName\":\"Refresh\",\"Args\":[],"
                          + "\"ModelDomains\":[{\"Id\":\"page1\",\"ModelDefines\":[{\"Name\":\"rows\","
                          + "\"Type\":\"CaltaFen.ROL.UI.Model.Tests.RowsDataSet, CaltaFen.ROL.UI.Model.Tests\",\"Scope\":0,\"IsPostBack\":true,"
                          + "\"Provider\":{}}]}]}";
            string script = Text(Send(_site.Url("ModelService.axd"), "POST", body, cookies));

            // The rows go out in beforeScript, which runs on the parent window against the data
            // set registered under the domain id plus the model name: page1 + rows.
            Assert.Contains("var beforeScript = function(){var e = window.parent.CaltaFen.UI.Runtime.__ds['page1rows'];", script);
            Assert.Contains("e && e.Reload([{\"Code\":\"A\"},{\"Code\":\"B\"}]);", script);
            // ON_SUCCESS becomes the onSuccess and onLoaded calls, placed after the rows and
            // before resp.
            Assert.Contains("e && e.onSuccess();e && e.onLoaded();};var resp", script);
        }

        [Fact]
        public void SavingAFormHandsTheTypedValuesToTheForm()
        {
            var cookies = new CookieContainer();
            Text(Send(_site.Url("ModelService.axd"), "GET", null, cookies));
            // FormData.Fixed holds area R1 with a cell A1 whose Value is the text "12.5".
            string body = "{\"Id\":10,\"HttpMethod\":\"POST\",\"DomainId\":\"page1\",\"ModelName\":\"form\",\"EventName\":\"Command\",\"Args\":[],"
                          + "\"ModelDomains\":[{\"Id\":\"page1\",\"ModelDefines\":[{\"Name\":\"form\","
                          + "\"Type\":\"CaltaFen.ROL.UI.Model.Tests.EntryForm, CaltaFen.ROL.UI.Model.Tests\",\"Scope\":0,\"IsPostBack\":true,"
                          + "\"Provider\":{\"CommandName\":\"save\",\"FormData\":{\"Fixed\":{\"R1\":{\"A1\":{\"Value\":\"12.5\"}}}}}}]}]}";
            string script = Text(Send(_site.Url("ModelService.axd"), "POST", body, cookies));

            Assert.Contains("\"saved\":\"12.5\"", script);
            Assert.Contains("\"CommandResult\":true", script);
            // The saved data is not sent back.
            Assert.Contains("\"FormData\":null", script);
        }

        [Fact]
        public void SavingAFormHandsTheCellsAttributesToTheForm()
        {
            var cookies = new CookieContainer();
            Text(Send(_site.Url("ModelService.axd"), "GET", null, cookies));
            string body = "{\"Id\":11,\"HttpMethod\":\"POST\",\"DomainId\":\"page1\",\"ModelName\":\"form\",\"EventName\":\"Command\",\"Args\":[],"
                          + "\"ModelDomains\":[{\"Id\":\"page1\",\"ModelDefines\":[{\"Name\":\"form\","
                          + "\"Type\":\"CaltaFen.ROL.UI.Model.Tests.EntryForm, CaltaFen.ROL.UI.Model.Tests\",\"Scope\":0,\"IsPostBack\":true,"
                          + "\"Provider\":{\"CommandName\":\"save\",\"FormData\":{\"Fixed\":{\"R1\":{\"A1\":{\"Value\":\"12.5\",\"Attrs\":{\"unit\":\"yuan\"}}}}}}}]}]}";
            string script = Text(Send(_site.Url("ModelService.axd"), "POST", body, cookies));

            Assert.Contains("\"unit\":\"yuan\"", script);
            // The attribute reached the form and came back through UserState.
            Assert.Contains("\"CommandResult\":true", script);
        }

        [Fact]
        public void ARefusedSaveIsReportedAsFailedAfterAnEarlierSuccess()
        {
            var cookies = new CookieContainer();
            Text(Send(_site.Url("ModelService.axd"), "GET", null, cookies));
            // The browser's provider still holds the result of the save before.
            string body = "{\"Id\":12,\"HttpMethod\":\"POST\",\"DomainId\":\"page1\",\"ModelName\":\"form\",\"EventName\":\"Command\",\"Args\":[],"
                          + "\"ModelDomains\":[{\"Id\":\"page1\",\"ModelDefines\":[{\"Name\":\"form\","
                          + "\"Type\":\"CaltaFen.ROL.UI.Model.Tests.RefusingForm, CaltaFen.ROL.UI.Model.Tests\",\"Scope\":0,\"IsPostBack\":true,"
                          + "\"Provider\":{\"CommandName\":\"save\",\"CommandResult\":true,\"FormData\":{\"Fixed\":{}}}}]}]}";
            string script = Text(Send(_site.Url("ModelService.axd"), "POST", body, cookies));

            // RefusingForm keeps its base's refusal, so the true the browser sent is replaced with
            // false.
            Assert.Contains("\"CommandResult\":false", script);
        }

        [Fact]
        public void PostWithoutTheServicePageInTheSessionAsksForANewSession()
        {
            // A new cookie container has no session in which the service page was fetched, so only
            // this short state answer comes back.
            string script = Text(Send(_site.Url("ModelService.axd"), "POST", Request("save"), new CookieContainer()));

            Assert.Equal("var resp = {State:4040};", script);
        }

        [Fact]
        public void ARequestThatDoesNotParseIsRefusedWith417()
        {
            var cookies = new CookieContainer();
            Text(Send(_site.Url("ModelService.axd"), "GET", null, cookies));

            // The other requests send Id as a number and this one sends a string; the service
            // cannot parse the request and answers with HTTP 417.
            using (HttpWebResponse response = Send(_site.Url("ModelService.axd"), "POST", "{\"Id\":\"seven\"}", cookies))
            {
                Assert.Equal(417, (int)response.StatusCode);
            }
        }

        [Fact]
        public void AnEventThatThrowsAnswersWithTheErrorState()
        {
            var cookies = new CookieContainer();
            Text(Send(_site.Url("ModelService.axd"), "GET", null, cookies));

            // SetItemTitle takes two arguments: called with one, the event fails.
            string body = Request("save").Replace("\"EventName\":\"Command\",\"Args\":[]", "\"EventName\":\"SetItemTitle\",\"Args\":[\"save\"]");
            string script = Text(Send(_site.Url("ModelService.axd"), "POST", body, cookies));

            // The failed event shows up as State 0 in the answer.
            Assert.Contains("\"State\":0", script);
        }

        [Fact]
        public void AnEventThatThrowsStillAnswersWithAScriptTheBrowserCanRun()
        {
            var cookies = new CookieContainer();
            Text(Send(_site.Url("ModelService.axd"), "GET", null, cookies));

            string body = Request("save").Replace("\"EventName\":\"Command\",\"Args\":[]", "\"EventName\":\"SetItemTitle\",\"Args\":[\"save\"]");
            string script = Text(Send(_site.Url("ModelService.axd"), "POST", body, cookies));

            // The answer still begins with the beforeScript function, so the browser can run it as
            // it runs a normal answer.
            Assert.StartsWith("var beforeScript = function(){", script);
        }
    }

    [Collection("site")]
    public class ResourceServiceTests
    {
        private readonly Site _site;

        public ResourceServiceTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void ServesTheGlobalScriptAndThenTellsTheBrowserItsCopyIsCurrent()
        {
            // Asks for the Global script by name and type; its body is expected to include the
            // bundled jQuery file name.
            var request = (HttpWebRequest)WebRequest.Create(_site.Url("ResourceService.axd?name=Global&type=Script"));
            string lastModified;
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                Assert.StartsWith("text/javascript", response.ContentType);
                Assert.Contains("jquery-1.4.4.js", reader.ReadToEnd());
                lastModified = response.Headers["Last-Modified"];
            }

            var again = (HttpWebRequest)WebRequest.Create(_site.Url("ResourceService.axd?name=Global&type=Script"));
            // IfModifiedSince is set from the first answer's Last-Modified; HttpWebRequest reports
            // the expected 304 Not Modified by throwing a WebException.
            again.IfModifiedSince = DateTime.Parse(lastModified);
            try
            {
                using (again.GetResponse())
                {
                }
                // Reached only when no exception came, which fails the test.
                Assert.True(false, "expected 304");
            }
            catch (WebException ex) when (ex.Response != null)
            {
                Assert.Equal(304, (int)((HttpWebResponse)ex.Response).StatusCode);
            }
        }
    }

    [Collection("site")]
    public class ThemeResourceHandlerTests
    {
        private readonly Site _site;

        public ThemeResourceHandlerTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void AThemesStyleComesWholeFromTheThemeHandlerAndThenAsNotModified()
        {
            // Writes the stylesheet into the site's theme folder before it is requested by URL.
            _site.WriteFile("App_Themes/BaseTheme/Styles/grid.css", ".grid { color: #333; }");
            var request = (HttpWebRequest)WebRequest.Create(_site.Url("App_Themes/BaseTheme/Styles/grid.css"));
            string lastModified;
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                // the handler's public caching, not the static file handler's
                Assert.Equal("public", response.Headers["Cache-Control"]);
                Assert.Equal(".grid { color: #333; }", reader.ReadToEnd());
                lastModified = response.Headers["Last-Modified"];
            }

            var again = (HttpWebRequest)WebRequest.Create(_site.Url("App_Themes/BaseTheme/Styles/grid.css"));
            again.IfModifiedSince = DateTime.Parse(lastModified);
            // The 304 again arrives as a WebException that carries the response.
            var ex = Assert.Throws<WebException>(() => again.GetResponse());
            Assert.Equal(304, (int)((HttpWebResponse)ex.Response).StatusCode);
        }
    }

    [Collection("site")]
    public class HtmlLoaderServiceTests
    {
        private readonly Site _site;

        public HtmlLoaderServiceTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void TheFormStyleLoaderServesAFormFileInItsPage()
        {
            // The file is placed under Data, the folder the form-style loader serves files from.
            _site.WriteFile("Data/form1.htm", "<table id='form1'><tr><td>A1</td></tr></table>");

            // name picks the loader page; formId and filePath give the form to show and its file
            // as an app-relative path.
            string page = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(
                _site.Url("HtmlLoaderService.axd?name=datainput_formstyle&formId=form1&filePath=~/Data/form1.htm"));

            Assert.Contains("<table id='form1'><tr><td>A1</td></tr></table>", page);
            // The page also declares FormId for its scripts.
            Assert.Contains("var FormId = 'form1';", page);
        }

        [Fact]
        public void TheFormStyleLoaderServesNoFileFromOutsideTheDataFolder()
        {
            _site.WriteFile("Forms/form2.htm", "<table id='form2'><tr><td>A1</td></tr></table>");

            string page = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(
                _site.Url("HtmlLoaderService.axd?name=datainput_formstyle&formId=form2&filePath=~/Forms/form2.htm"));

            // With the file outside Data, the page still comes back and names the form, but
            // without the file's table.
            Assert.DoesNotContain("<table id='form2'>", page);
            Assert.Contains("var FormId = 'form2';", page);
        }
    }

    [Collection("site")]
    public class WebUserControlServiceTests
    {
        private readonly Site _site;

        public WebUserControlServiceTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void AUserControlAxdServesTheControlOfTheSameName()
        {
            // The control runs server code: 6 * 7 renders as 42, which shows it was compiled and
            // run rather than sent as text.
            _site.WriteFile("Parts/Hello.ascx", "<%@ Control Language=\"C#\" %>\n<span id=\"greeting\">Hello <%= 6 * 7 %></span>\n");

            // Requesting Parts/Hello_UserControl.axd serves the control Parts/Hello.ascx.
            string page = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(_site.Url("Parts/Hello_UserControl.axd"));

            Assert.Contains("<span id=\"greeting\">Hello 42</span>", page);
            // The control stands alone: no form tag around it.
            Assert.DoesNotContain("<form", page);
        }
    }
}
