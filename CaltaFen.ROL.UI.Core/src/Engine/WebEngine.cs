/*
 * Handles HTTP POST requests for the engine. The JSON body is read into a Client.Request, marked
 * as an action, and passed to the base engine's ProcessRequest along with a Request built from the
 * session ID. Replies go back through the nested ContentResponse, which writes JSON or a script
 * callback straight into the HttpResponse.
 */
using CaltaFen.ROL.UI.Core.Data;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Web;
using Response = CaltaFen.ROL.UI.Core.Client.Response;

namespace CaltaFen.ROL.UI.Core.Engine
{
    public class WebEngine : Engine
    {
        public WebEngine(string fileName, bool remtingConfig, bool ensureSecurity) : base(fileName, remtingConfig, ensureSecurity) { }

        public WebEngine(string fileName, bool ensureSecurity) : base(fileName, ensureSecurity) { }

        public void ProcessRequest(HttpContext context)
        {
            // This runs before the GET check, so context.Session must exist even for requests that
            // return at once.
            var session = new Request(context.Session.SessionID);
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;
            if (request.HttpMethod == "GET")
                return;
            var postDatafiel = request["postData"];
            // The body is read only when no postData field is present; when one is present,
            // nothing is written.
            if (postDatafiel == null)
            {
                try
                {
                    response.ContentType = "text/javascript;charset=utf-8";
                    postDatafiel = new StreamReader(request.InputStream).ReadToEnd();
                    var json = JsonConvert.DeserializeObject<Client.Request>(postDatafiel);
                    // Type is overwritten whatever the client sent, so every body is handled as an
                    // action.
                    json.Type = "action";
                    ProcessRequest(session, json, new ContentResponse(response));
                }
                catch (Exception ex)
                {
                    // Any failure while reading, parsing or processing becomes a 500 whose status
                    // description carries the exception message.
                    response.StatusCode = 500;
                    response.StatusDescription = "Error : " + ex.Message;
                    return;
                }
            }
        }

        private class ContentResponse : Client.IResponse
        {
            private readonly HttpResponse _response;

            public ContentResponse(HttpResponse response)
            {
                _response = response;
            }

            public void Write(Response response)
            {
                _response.Write(JsonConvert.SerializeObject(response));
            }

            public void Write(string callback, DataItem dataItem)
            {
                // Wraps the call in a script tag, so callback "cb" gives
                // <script>cb({...});</script>.
                _response.Write(string.Format("<script>{0}({1});</script>", callback,
                    JsonConvert.SerializeObject(dataItem)));
            }

            public void Flush()
            {
            }
        }
    }
}
