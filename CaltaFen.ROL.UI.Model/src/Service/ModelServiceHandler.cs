/*
 * Serves the model service endpoint. A GET issues a new session marker and returns the core HTML
 * page. A POST is refused with a session-changed script when that marker is gone, unless the
 * request carries isto=isto. Otherwise, a POST without a postData field is read as a JSON
 * ModelRequest from the body and answered with JavaScript: before/after script functions plus the
 * serialized ModelResponse. A POST with postData is answered with HTML that streams script calls
 * to window.parent; both paths rebuild a server-side ModelDomain per client domain, register its
 * models, load it, do the requested work and dispose it. The shared serializer uses TypeResolver
 * and is also used by the upload handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Reflection;
using CaltaFen.Nep;
using CaltaFen.Nep.Web;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Types;
using CaltaFen.ROL.UI.Model.Util;
using CaltaFen.ROL.UI.ResourceManager;
using CaltaFen.Web.Json;

namespace CaltaFen.ROL.UI.Model.Service
{
    public class ModelServiceHandler : HttpHandler
    {
        /// <summary>
        /// The serializer uses the single TypeResolver, so short ids such as "Q" and "P" map to the
        /// request and response types in both directions.
        /// </summary>
        internal static readonly JsonSerializer JsSerializer = new JsonSerializer(TypeResolver.Instance);

        /// <summary>
        /// This session key marks that the session has loaded the page through a GET. Its value is
        /// a fresh GUID each time.
        /// </summary>
        private const string SessionKey = "model_service_auth";

        private const string IgnoreSessionTimeOut = "isto";

        /// <summary>
        /// This status code is sent when the request JSON cannot be deserialized.
        /// </summary>
        private const int HandlingErrorStatusCode = 417;

        public override bool IsReusable { get { return true; } }

        protected override void ProcessRequest(IContext context, HttpContext httpContext)
        {
            if (httpContext.Request.HttpMethod == "GET")
            {
                // Every GET replaces the marker. A POST arriving after the session has been lost
                // finds it null and gets the session-changed reply.
                httpContext.Session[SessionKey] = Guid.NewGuid().ToString();
                httpContext.Response.ContentType = "text/html; charset=utf-8;";
                httpContext.Response.Write(Resource.ModelCoreHtml);
            }
            else
            {
                // The bypass parameter must carry its own name, "isto", as its value to skip this
                // check.
                if (httpContext.Session[SessionKey] == null
                    && httpContext.Request[IgnoreSessionTimeOut] != IgnoreSessionTimeOut)
                {
                    // The reply is written as a script that assigns resp, the same variable the
                    // normal reply sets, so the client finds State 4040 where it looks for the
                    // result.
                    httpContext.Response.Write("var resp = {State:" + ModelResponse.STATE_SessionChanged + "};");
                }
                else
                {
                    // A postData form field selects the HTML path that writes to window.parent.
                    // Without it, the JSON travels in the raw request body.
                    string postData = httpContext.Request["postData"];
                    if (postData == null)
                    {
                        OnPostDataNull(httpContext, context);
                    }
                    else
                    {
                        OnPostDataNotNull(httpContext, context, postData);
                    }
                }
            }
        }

        private static void OnPostDataNull(HttpContext httpContext, IContext context)
        {
            // Compression is set up before anything is written. The whole reply, including the 417
            // error text, then passes through the gzip filter.
            string acceptEncoding = httpContext.Request.Headers.Get("Accept-Encoding");
            if (acceptEncoding != null && acceptEncoding.Contains("gzip"))
            {
                httpContext.Response.Filter =
                    new System.IO.Compression.GZipStream(httpContext.Response.Filter, System.IO.Compression.CompressionMode.Compress);
                httpContext.Response.AppendHeader("Content-Encoding", "gzip");
            }
            httpContext.Response.ContentType = "text/javascript; charset=utf-8;";
            httpContext.Response.CacheControl = "no-cache";

            // The entire request body is taken as the JSON ModelRequest.
            string jsonData = new StreamReader(httpContext.Request.InputStream).ReadToEnd();

            if (!string.IsNullOrEmpty(jsonData))
            {
                ModelRequest request;
                try
                {
                    request = JsSerializer.Deserialize<ModelRequest>(jsonData);
                }
                catch (Exception ex)
                {
                    // A deserialization failure ends the request with status 417, and the full
                    // exception text becomes the body.
                    httpContext.Response.StatusCode = HandlingErrorStatusCode;
                    httpContext.Response.Write(ex.ToString());
                    return;
                }
                // One dictionary is shared by every domain in the request and is returned as
                // response.UserState, so changes made by any model reach the client.
                Dictionary<string, object> userState = request.UserState ?? new Dictionary<string, object>();

                List<string> beforeScript = new List<string>();
                List<string> afterScript = new List<string>();

                Ref<string> beforeDomainScript = new Ref<string>();
                Ref<string> afterDomainScript = new Ref<string>();
                Ref<string> todoDomainScript = new Ref<string>();
                Ref<string> stateDomainScript = new Ref<string>();
                Exception exception = null;

                // Models run only when no state is defined or the state is Normal. In any other
                // state the loop is skipped, and the reply still carries the request's domains,
                // the user state and SystemState with its message.
                ISystemStateController controller = SystemStateFactory.NewInstance();
                SystemStateDefine state = controller.GetCurrentState();
                if (state == null || state.State == SystemState.Normal)
                {
                    try
                    {
                        if (request.ModelDomains != null)
                        {
                            foreach (ModelDomain md in request.ModelDomains)
                            {
                                // The server-side domain is rebuilt from the client domain's id
                                // for this request only and is disposed at the end of each
                                // iteration.
                                CaltaFen.ROL.UI.Model.ModelDomain domain = new CaltaFen.ROL.UI.Model.ModelDomain(md.Id, context)
                                {
                                    UserState = userState,
                                    ClientType = ClientTypeCode.Browser,
                                    _beforeScript = beforeDomainScript,
                                    _afterScript = afterDomainScript,
                                    _todoScript = todoDomainScript,
                                    _statusScript = stateDomainScript
                                };
                                if (md.ModelDefines != null)
                                {
                                    foreach (var model in md.ModelDefines)
                                    {
                                        // Each client model is registered with its name, type,
                                        // scope and postback flag, together with the provider
                                        // values sent by the browser, before Load runs.
                                        domain.Put(
                                            new CaltaFen.ROL.UI.Model.ModelDefine(model.Name, model.GetModelType(), model.GetScopeCode(),
                                                                   model.IsPostBack), model.Provider);
                                    }
                                }
                                // Load receives true only when the client reported its HTTP method
                                // as POST.
                                domain.Load(httpContext, request.HttpMethod == "POST");

                                // An event is dispatched only when the domain id, model name and
                                // event name are all non-empty and the domain id matches this
                                // domain. Any other domain is only loaded and asked for its
                                // data-set scripts.
                                if (request.DomainId != ""
                                    && request.ModelName != ""
                                    && request.EventName != ""
                                    && request.DomainId == domain.Id)
                                {
                                    CaltaFen.ROL.UI.Model.ModelDefine define = domain.Find(request.ModelName);
                                    if (define != null)
                                    {
                                        Model m = domain.GetModel<Model>(define);
                                        if (m != null)
                                        {
                                            // The event name is resolved to a method on the
                                            // model's runtime type, and the method is invoked with
                                            // the request's Args.
                                            MethodInfo method = TypeUtil.GetMethod(m.GetType(), request.EventName);
                                            if (method != null)
                                            {
                                                try
                                                {
                                                    method.Invoke(m, request.Args);
                                                }
                                                catch (TargetInvocationException ex)
                                                {
                                                    // Reflection wraps the model's own exception, so the
                                                    // inner one is kept and the client message names the
                                                    // real error; the wrapper goes to MarkException. A
                                                    // failed event does not stop the data-set scripts
                                                    // from being collected or this domain from being
                                                    // disposed.
                                                    exception = ex.InnerException;
                                                    context.MarkException(ex);
                                                }
                                                catch (Exception ex)
                                                {
                                                    exception = ex;
                                                    context.MarkException(ex);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Each data-set load action yields a pair of scripts. Element 0 is
                                // collected into the before scripts and element 1 into the after
                                // scripts, in domain order.
                                foreach (DataSetLoadAction action in domain.DataSetLoadActions)
                                {
                                    string[] scripts = action.GetScript();
                                    beforeScript.Add(scripts[0]);
                                    afterScript.Add(scripts[1]);
                                }

                                domain.Dispose(httpContext);
                            }
                        }
                    }
                    catch (TargetInvocationException ex)
                    {
                        // An exception raised outside the event call ends the loop for all
                        // remaining domains, and the current domain's Dispose is not reached. Only
                        // the last recorded exception is reported.
                        exception = ex.InnerException;
                        context.MarkException(ex);
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                        context.MarkException(ex);
                    }
                }

                // The response is built after the loop so its constructor sees the final provider
                // values. The constructor sets non-Setter provider properties to null before
                // serialization.
                ModelResponse response = new ModelResponse(request);
                if (exception != null)
                {
                    // The stack trace comes from a MultiInnersException wrapping the error, and
                    // State 0 tells the client that the call failed.
                    var exs = new MultiInnersException();
                    exs.Add(exception);
                    response.Ex = exception.Message + "\r\n" + exs.StackTrace;
                    response.State = ModelResponse.STATE_ERROR;
                }
                response.UserState = userState;

                response.BeforeScript = beforeDomainScript.Value;
                response.AfterScript = afterDomainScript.Value;

                if (!string.IsNullOrEmpty(todoDomainScript.Value))
                {
                    response.AfterScript = response.AfterScript ?? String.Empty;
                    response.AfterScript = todoDomainScript.Value + ";" + response.AfterScript;
                }
                if (!string.IsNullOrEmpty(stateDomainScript.Value))
                {
                    response.BeforeScript = response.BeforeScript ?? string.Empty;
                    response.BeforeScript = stateDomainScript.Value + ";" + response.BeforeScript;
                }

                if (beforeScript.Count > 0)
                {
                    // The data-set scripts are joined with nothing between them, so each one's
                    // text runs straight into the next.
                    var str = string.Join("", beforeScript.ToArray());
                    response.BeforeScript = response.BeforeScript ?? string.Empty;
                    response.BeforeScript = str + response.BeforeScript;
                }
                if (afterScript.Count > 0)
                {
                    var str = string.Join("", afterScript.ToArray());
                    response.AfterScript = response.AfterScript ?? string.Empty;
                    response.AfterScript = response.AfterScript + ";" + str;
                }

                // The reply has the form var beforeScript = function(){...}; var afterScript =
                // function(){...}; var resp = <JSON>;. The scripts travel as function bodies next
                // to the JSON rather than inside it.
                httpContext.Response.Write("var beforeScript = function(){");
                httpContext.Response.Write(response.BeforeScript ?? string.Empty);
                httpContext.Response.Write("};");
                httpContext.Response.Write("var afterScript = function(){");
                httpContext.Response.Write(response.AfterScript ?? string.Empty);
                httpContext.Response.Write("};");
                httpContext.Response.Write("var resp = ");
                httpContext.Response.Write(JsSerializer.Serialize(response));
                httpContext.Response.Write(";");
            }
            else
            {
                // An empty body gets an empty object literal as its whole reply.
                httpContext.Response.Write("{}");
            }
        }

        private static void OnPostDataNotNull(HttpContext httpContext, IContext context, string postData)
        {
            // Every script block written here addresses window.parent. The core HTML page is
            // appended at the end whatever came before, including when postData is empty; only a
            // deserialization failure returns before it.
            httpContext.Response.ContentType = "text/html; charset=utf-8;";

            if (!string.IsNullOrEmpty(postData))
            {
                ModelRequest request;
                try
                {
                    request = JsSerializer.Deserialize<ModelRequest>(postData);
                }
                catch (Exception ex)
                {
                    // Unlike the JSON path, the 417 body here is the stack trace gathered by
                    // MultiInnersException.
                    httpContext.Response.StatusCode = HandlingErrorStatusCode;

                    var exs = new MultiInnersException();
                    exs.Add(ex);
                    httpContext.Response.Write(exs.StackTrace);
                    return;
                }
                // This user-state dictionary is shared by all domains as on the JSON path, but
                // nothing on this path sends it back to the client.
                Dictionary<string, object> userState = request.UserState ?? new Dictionary<string, object>();

                if (request.ModelDomains != null)
                {
                    foreach (ModelDomain md in request.ModelDomains)
                    {
                        CaltaFen.ROL.UI.Model.ModelDomain domain = new CaltaFen.ROL.UI.Model.ModelDomain(md.Id, context) { UserState = userState, ClientType = ClientTypeCode.Browser };
                        // Models that arrived with an Action are collected while they are
                        // registered, so their scripts can be streamed once the domain has loaded.
                        List<ModelDefine> actionModelList = new List<ModelDefine>();
                        if (md.ModelDefines != null)
                        {
                            foreach (var model in md.ModelDefines)
                            {
                                domain.Put(
                                    new CaltaFen.ROL.UI.Model.ModelDefine(model.Name, model.GetModelType(), model.GetScopeCode(),
                                                           model.IsPostBack), model.Provider);
                                if (model.Action != null)
                                {
                                    actionModelList.Add(model);
                                }
                            }
                        }
                        domain.Load(httpContext, request.HttpMethod == "POST");
                        foreach (ModelDefine model in actionModelList)
                        {
                            CaltaFen.ROL.UI.Model.ModelDefine md1 = domain.Find(model.Name);
                            if (md1 != null)
                            {
                                Model m = domain.GetModel<Model>(md1);
                                // Output is produced only by models that implement
                                // IResultScriptModel and whose provider implements
                                // IResultScriptModelProvider. Any other model is skipped without
                                // output.
                                if (m != null && m is IResultScriptModel && m.Provider is IResultScriptModelProvider)
                                {
                                    IResultScriptModelProvider provider = m.Provider as IResultScriptModelProvider;
                                    string evalString = provider.EvalName;
                                    IResultScriptModel scriptModel = m as IResultScriptModel;
                                    IEnumerable<ResultData> scripts = scriptModel.GetScriptObjects();
                                    var writer = httpContext.Response;
                                    long refresh = 0;
                                    // The provider's EvalName is appended to window.parent to find
                                    // the receiver e. Every later call is guarded by "e &&", so a
                                    // missing receiver turns them into no-ops.
                                    writer.Write("<script>var e = window.parent.");
                                    writer.Write(evalString);
                                    writer.Write("; </script>");
                                    if (scripts != null)
                                    {
                                        foreach (var resultData in scripts)
                                        {

                                            // Each ResultData is written in its string form as a
                                            // member call on e. A result whose text is "add(1)"
                                            // becomes <script>e && e.add(1); </script>.
                                            writer.Write("<script>e && e.");
                                            writer.Write(resultData);
                                            writer.Write("; </script>");
                                            // The response is flushed after every 100th item (the
                                            // 100th, 200th and so on), so output reaches the
                                            // browser while later items are still being written.
                                            if (((++refresh) % 100) == 0)
                                            {
                                                writer.Flush();
                                            }
                                        }
                                    }
                                    // onLoaded tells the receiver that all items have been
                                    // written. Empty script blocks and a final flush follow.
                                    writer.Write("<script>e && e.onLoaded(); </script>");
                                    writer.Write("<script></script>");
                                    writer.Write("<script></script>");
                                    writer.Write("<script></script>");
                                    writer.Flush();
                                }
                            }
                        }
                        // The requested model is streamed in the same way as the action models.
                        // Unlike the JSON path, no event name is required and no event method is
                        // invoked. If that model also arrived with an Action, its scripts are
                        // written a second time.
                        if (request.DomainId != ""
                            && request.ModelName != ""
                            && request.DomainId == domain.Id)
                        {
                            CaltaFen.ROL.UI.Model.ModelDefine md1 = domain.Find(request.ModelName);
                            if (md1 != null)
                            {
                                Model m = domain.GetModel<Model>(md1);
                                if (m != null && m is IResultScriptModel && m.Provider is IResultScriptModelProvider)
                                {
                                    IResultScriptModelProvider provider = m.Provider as IResultScriptModelProvider;
                                    string evalString = provider.EvalName;
                                    IResultScriptModel scriptModel = m as IResultScriptModel;
                                    IEnumerable<ResultData> scripts = scriptModel.GetScriptObjects();
                                    var writer = httpContext.Response;
                                    long refresh = 0;
                                    writer.Write("<script>var e = window.parent.");
                                    writer.Write(evalString);
                                    writer.Write("; </script>");
                                    if (scripts != null)
                                    {
                                        foreach (var resultData in scripts)
                                        {

                                            writer.Write("<script>e && e.");
                                            writer.Write(resultData);
                                            writer.Write("; </script>");
                                            if (((++refresh) % 100) == 0)
                                            {
                                                writer.Flush();
                                            }
                                        }
                                    }
                                    writer.Write("<script>e && e.onLoaded(); </script>");
                                    writer.Write("<script></script>");
                                    writer.Write("<script></script>");
                                    writer.Write("<script></script>");
                                    writer.Flush();
                                }
                            }
                        }
                        // Each domain is disposed before the next one is built.
                        domain.Dispose(httpContext);
                    }
                }
            }
            httpContext.Response.Write(Resource.ModelCoreHtml);
        }
    }
}
