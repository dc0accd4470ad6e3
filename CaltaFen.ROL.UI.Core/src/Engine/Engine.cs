/*
 * Hosts one remoting-published engine per process. The engine owns the session, entity, define,
 * application and authentication servers and turns client content requests into domain and model
 * runs. The constructor loads settings, can clear the registered channels and reapply the remoting
 * configuration with retries, then creates the servers, marshals itself and becomes Current.
 * ProcessRequest resolves a session, wraps it for the client and runs DoRequest through
 * AppUtils.DoRequest with a thread-static context. It then writes one Response with the status and
 * the collected expressions. For each domain, provider data is copied into new entities,
 * expressions run, and data is copied back before everything is unloaded and disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Channels.Http;
using System.Security;
using System.Security.Policy;
using System.Threading;
using System.Web;
using CaltaFen.ROL.UI.Configure;
using CaltaFen.ROL.UI.Core.Defines;
using CaltaFen.ROL.UI.Core.Servers;
using CaltaFen.ROL.UI.Core.Client;
using CaltaFen.ROL.UI.Core.Data;
using CaltaFen.ROL.UI.Core.Entitys;
using CaltaFen.ROL.UI.Core.Servers.Servers;
using CaltaFen.ROL.UI.Types;
using CaltaFen.Nep;

namespace CaltaFen.ROL.UI.Core.Engine
{
    public class Engine : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Static and replaced by every constructor call, so the most recently constructed engine's
        /// settings are what every reader sees.
        /// </summary>
        public static AppSettings AppSettings;
        /// <summary>
        /// Written only inside this class: set at the end of the constructor and cleared by
        /// Dispose, so a second engine can only be built after the first is disposed.
        /// </summary>
        public static Engine Current { get; private set; }
        protected SessionServer _sessionServer;
        protected EntityServer _entityServer;
        protected DefineServer _defineServer;
        protected ApplicationServer _application;
        protected AuthenticationServer _authenticationServer;

        /// <summary>
        /// Same as the three-argument constructor with remoting configuration enabled.
        /// </summary>
        public Engine(string fileName, bool ensureSecurity)
            : this(fileName, true, ensureSecurity)
        {
        }

        /// <summary>
        /// fileName is used twice, as the AppSettings source and as the remoting configuration
        /// file.
        /// </summary>
        public Engine(string fileName, bool remtingConfig, bool ensureSecurity)
        {
            AppSettings = new AppSettings(fileName);
            if (remtingConfig)
            {
                // Unregisters every existing channel so Configure starts with none registered;
                // HTTP channels are also told to stop listening. Any exception ends the loop
                // silently, leaving the remaining channels registered.
                var chs = ChannelServices.RegisteredChannels;
                if (chs.Length > 0)
                {
                    try
                    {
                        foreach (var ch in chs)
                        {
                            ChannelServices.UnregisterChannel(ch);
                            if (ch is HttpChannel)
                            {
                                ((HttpChannel)ch).StopListening(null);
                            }
                        }
                    }
                    catch { }
                }

                // Attempts run for i = 0..19: a RemotingException or SocketException waits one
                // second, other exceptions retry at once, and a failure when i is 19 is rethrown.
                // So after nineteen failures the i == 20 pass is never reached; it either succeeds
                // or throws.
                for (var i = 0; i <= 20; i++)
                {
                    try
                    {
                        RemotingConfiguration.Configure(fileName, ensureSecurity);
                        // With custom errors off, remote callers receive full exception details
                        // instead of a generic remoting error.
                        if (RemotingConfiguration.CustomErrorsMode != CustomErrorsModes.Off)
                        {
                            RemotingConfiguration.CustomErrorsMode = CustomErrorsModes.Off;
                            RemotingConfiguration.CustomErrorsEnabled(false);
                        }
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (i == 19)
                        {
                            throw ex;
                        }
                        if (ex is RemotingException || ex is SocketException)
                        {
                            System.Threading.Thread.Sleep(1000);
                            continue;
                        }
                    }
                }
            }
            {
                // Servers are created only after remoting is configured, so any channels they
                // depend on are already registered.
                _sessionServer = new SessionServer();
                _entityServer = new EntityServer();
                _defineServer = new DefineServer();
                _application = new ApplicationServer();
                _authenticationServer = new AuthenticationServer();

                // Publishes this engine through remoting; InitializeLifetimeService returning null
                // keeps it from being collected by lease expiry.
                RemotingServices.Marshal(this);

                // This check runs after AppSettings, the servers and marshaling have already been
                // set up, so a rejected second engine has still performed those steps.
                if (Current != null)
                {
                    throw new Exception("引擎已经创建，不能重复构造");
                }
                Current = this;
            }
        }

        /// <summary>
        /// Replaces all five servers with new instances and marshals the engine again, leaving
        /// Current, AppSettings and channel registration unchanged.
        /// </summary>
        public void ReConnect()
        {
            _sessionServer = new SessionServer();
            _entityServer = new EntityServer();
            _defineServer = new DefineServer();
            _application = new ApplicationServer();
            _authenticationServer = new AuthenticationServer();
            RemotingServices.Marshal(this);
        }

        /// <summary>
        /// Virtual so a subclass can change how a session id maps to a remoting reference.
        /// </summary>
        protected virtual ObjRef GetSessionRef(string sessionId)
        {
            return _sessionServer.GetSessionRef(sessionId);
        }

        /// <summary>
        /// OnNewEntity fires only when the entity server returned a reference and a handler is
        /// attached; a null reference is passed back to the caller, which treats it as not found.
        /// </summary>
        protected virtual ObjRef NewEntity<T>(params object[] args)
        {
            var entityRef = _entityServer.NewEntity<T>(args);
            if (entityRef != null && OnNewEntity != null)
            {
                OnNewEntity(this, new NewEntityEventArgs { Type = typeof(T), ObjRef = entityRef });
            }
            return entityRef;
        }

        protected Define GetDefine(string id)
        {
            return _defineServer.GetDefine(id);
        }
        /// <summary>
        /// 引擎应用
        /// </summary>
        public IApplication Application { get { return _application; } }

        public ISessionServer SessionServer { get { return _sessionServer; } }

        public IEntityServer EntityServer { get { return _entityServer; } }

        public IDefineServer DefineServer { get { return _defineServer; } }
        public IAuthenticationServer AuthenticationServer { get { return _authenticationServer; } }

        /// <summary>
        /// Each thread has its own copy, so concurrent requests on different threads never see each
        /// other's context.
        /// </summary>
        [ThreadStatic]
        private static IContext _tsvCurrentContext4Request;
        /// <summary>
        /// Null outside DoRequest0 or on any thread not currently running a request.
        /// </summary>
        internal static IContext CurrentContext4Request { get { return _tsvCurrentContext4Request; } }

        #region ProcessRequest

        /// <summary>
        /// ContentResponse just keeps the single Response that the three-argument overload writes,
        /// turning the write-style call into a return value.
        /// </summary>
        public Client.Response ProcessRequest(Request request, Client.Request contentRequest)
        {
            var response = new ContentResponse();
            ProcessRequest(request, contentRequest, response);
            return response.Response;
        }

        /// <summary>
        /// Adapts a session entity to ISessionX; ToSession caches one wrapper per session entity so
        /// repeated requests in one session share it.
        /// </summary>
        private sealed class SessionForClient : ISessionX
        {
            private const string SessionForClientKey = "`sk%ssn%f%c`";

            /// <summary>
            /// Returns the wrapper stored under the private key, or creates one and stores it on a
            /// miss.
            /// </summary>
            internal static SessionForClient ToSession(ISessionEntity sessionEntity)
            {
                var sessionX = (SessionForClient)sessionEntity[SessionForClientKey];
                if (sessionX == null)
                {
                    sessionX = new SessionForClient(sessionEntity);
                    sessionEntity[SessionForClientKey] = sessionX;
                }
                return sessionX;
            }

            private readonly ISessionEntity _sessionEntity;

            private SessionForClient(ISessionEntity sessionEntity)
            {
                if (sessionEntity == null) throw new ArgumentNullException("sessionEntity");
                _sessionEntity = sessionEntity;
                // The wrapper is also registered as a related object of the entity under the same
                // key.
                sessionEntity.SetRelated(SessionForClientKey, this);
            }

            /// <summary>
            /// Volatile because it is replaced on every request and read by Dispose.
            /// </summary>
            private volatile IContextSession _session;

            internal void SetSession(IContextSession session)
            {
                _session = session;
            }

            /// <summary>
            /// Reads the field once into a local so the null check and the Abandon call use the
            /// same session, and clears it first so a repeated Dispose does nothing. Only the
            /// context session is abandoned, not the entity.
            /// </summary>
            public void Dispose()
            {
                var session = _session;
                if (session != null)
                {
                    _session = null;
                    session.Abandon();
                }
            }

            private volatile bool _abandoned;

            /// <summary>
            /// Disposes the underlying session entity at most once per wrapper; the flag turns
            /// later calls into no-ops.
            /// </summary>
            public void Abandon()
            {
                if (_abandoned) return;
                _abandoned = true;
                _sessionEntity.Dispose();
            }

            public string SessionId { get { return _sessionEntity.Id; } }
            /// <summary>
            /// Always -1; the wrapper itself supplies no timeout value.
            /// </summary>
            public int Timeout { get { return -1; } }
        }

        public void ProcessRequest(Request request, Client.Request contentRequest, Core.Client.IResponse response)
        {
            // With no session id a fresh GUID-based request is used, and that id is returned in
            // the response so the client can reuse it.
            if (string.IsNullOrEmpty(request.SessionId))
            {
                request = new Request(Guid.NewGuid().ToString());
            }

            var sessionRef = GetSessionRef(request.SessionId);
            var sessionEntity = (ISessionEntity)RemotingServices.Unmarshal(sessionRef);
            // Captured before processing and echoed back unchanged in the response.
            var userData = contentRequest.UserData;

            // Shared by every domain of this request, so all their results accumulate into the
            // single Expressions value of the response.
            var resultExpressions = new StringRef();
            // Status starts as OK/200; DoRequest lowers it to 500 when a domain fails, and an
            // exception escaping AppUtils.DoRequest sets 501 below.
            var requestHandlerArgs = new RequestHandlerArgs(SessionForClient.ToSession(sessionEntity),
                request, contentRequest, sessionRef, "OK", 200);
            requestHandlerArgs.ResultExpressions = resultExpressions;
            try
            {
                AppUtils.DoRequest(requestHandlerArgs.SessionX, DoRequest0, requestHandlerArgs);
            }
            catch (Exception ex)
            {
                // Prefers the inner exception's message, so a wrapped failure reports its cause
                // rather than the wrapper's text.
                requestHandlerArgs.Status = "Error : " + (ex.InnerException == null ? ex.Message : ex.InnerException.Message);
                requestHandlerArgs.StatusCode = 501;
            }

            Client.Response res;
            // A response is written whether processing succeeded or failed.
            response.Write(res = new Core.Client.Response
            {
                Id = contentRequest.Id,
                Domains = contentRequest.Domains,
                Expressions = resultExpressions.Value,
                Status = requestHandlerArgs.Status,
                StatusCode = requestHandlerArgs.StatusCode,
                UserData = userData,
                SessionId = request.SessionId
            });
        }

        /// <summary>
        /// Callback run by AppUtils.DoRequest. It hands the context's session to the wrapper and
        /// exposes the context through CurrentContext4Request only while DoRequest runs. The
        /// finally block clears it so a later request on the same thread cannot see a stale
        /// context.
        /// </summary>
        private void DoRequest0(IContext context, RequestHandlerArgs requestHandlerArgs)
        {
            requestHandlerArgs.SessionX.SetSession(context.Session);
            _tsvCurrentContext4Request = context;
            try
            {
                DoRequest(context, requestHandlerArgs);
            }
            finally
            {
                _tsvCurrentContext4Request = null;
            }
        }

        /// <summary>
        /// Carries request state into the callback; Status and StatusCode are mutable so DoRequest
        /// can report failure back to ProcessRequest.
        /// </summary>
        private class RequestHandlerArgs
        {
            internal readonly SessionForClient SessionX;
            internal readonly Request Request;
            internal readonly Core.Client.Request ContentRequest;
            internal readonly ObjRef SessionRef;
            internal string Status;
            internal int StatusCode;
            internal StringRef ResultExpressions;

            internal RequestHandlerArgs(SessionForClient sessionX, Request request, Core.Client.Request contentRequest, ObjRef sessionRef, string status, int statusCode)
            {
                this.SessionX = sessionX; this.Request = request; this.ContentRequest = contentRequest;
                this.SessionRef = sessionRef; this.Status = status; this.StatusCode = statusCode;
            }
        }

        /// <summary>
        /// Each requested domain runs in isolation: a new Domain entity, its own providers, and its
        /// own try block, so one failing domain does not stop the next.
        /// </summary>
        private void DoRequest(IContext context, RequestHandlerArgs requestHandlerArgs)
        {
            foreach (var item in requestHandlerArgs.ContentRequest.Domains)
            {
                var domainRef = NewEntity<Domain>();
                var domain = (Domain)RemotingServices.Unmarshal(domainRef);
                domain.ApplicationRef = _application.ObjRef;
                domain.SessionRef = requestHandlerArgs.SessionRef;
                domain.Request = requestHandlerArgs.Request;
                // A plain string comparison, so only the exact value "POST" marks a postback.
                domain.IsPostBack = requestHandlerArgs.ContentRequest.HttpMethod == "POST";
                domain.Name = item.Name;
                domain.ResultExpressions = requestHandlerArgs.ResultExpressions;
                // Keyed by model name, so a repeated name in one domain replaces the earlier
                // provider and define.
                var models = new Dictionary<string, IProviderEntity>();
                var providerDefines = new Dictionary<string, ProviderDefine>();
                try
                {
                    foreach (var model in item.Models)
                    {
                        var modelRef = NewEntity<IModelEntity>(model.ModelId);
                        // The id "default" uses a built-in define; any other id is cast to
                        // ProviderDefine, and a define of another type throws and is caught below
                        // as a 500.
                        var provider = model.ProviderId == "default" ? new DefaultProviderDefine() : (ProviderDefine)GetDefine(model.ProviderId);
                        // A model is wired only when both the model entity and its provider define
                        // exist; otherwise its State records which lookup failed.
                        if (modelRef != null && provider != null)
                        {
                            var m = (IModelEntity)RemotingServices.Unmarshal(modelRef);
                            var providerRef = NewEntity<IProviderEntity>();
                            var p = (IProviderEntity)RemotingServices.Unmarshal(providerRef);
                            models[model.Name] = p;
                            providerDefines[model.Name] = provider;
                            //set to model
                            m.Name = model.Name;
                            m.ProviderRef = providerRef;
                            m.DomainRef = domainRef;
                            m.References = model.References;
                            m.IsPostBack = model.IsPostBack;
                            //set to p
                            var beforeData = model.Provider;
                            // The default provider receives every incoming key. Otherwise only
                            // Getter-flagged properties present in the data are copied: with A as
                            // Getter, B as Setter only, and data {A:1, B:2, C:3}, the provider
                            // gets just A=1.
                            if (model.ProviderId == "default")
                            {
                                foreach (var key in beforeData.Keys)
                                {
                                    p[key] = beforeData[key];
                                }
                            }
                            else
                            {
                                foreach (var propertyDefine in provider.Propertys)
                                {
                                    if ((propertyDefine.PropertyCode & PropertyCode.Getter) == PropertyCode.Getter && beforeData.ContainsKey(propertyDefine.Name))
                                    {
                                        p[propertyDefine.Name] = beforeData[propertyDefine.Name];
                                    }
                                }
                            }

                            domain.PutModelRef(model.Name, modelRef);
                            model.State = "none";
                        }
                        else
                        {
                            // A model created without a provider is disposed immediately. It is
                            // left out of models, so it is skipped during write-back.
                            if (modelRef != null)
                            {
                                var modelEntity = (IModelEntity)RemotingServices.Unmarshal(modelRef);
                                modelEntity.Dispose();
                            }
                            model.State = modelRef == null ? "not found" : "not found provider";
                        }
                    }
                    // Load runs only after every model is registered on the domain, then Action
                    // evaluates the requested expressions against them.
                    domain.Load();

                    domain.Action(item.Expressions);

                    foreach (var model in item.Models)
                    {
                        if (models.ContainsKey(model.Name))
                        {
                            var p = models[model.Name];
                            //set to p
                            var provider = providerDefines[model.Name];
                            var afterData = model.Provider;
                            // For the default provider only keys the client sent are refreshed;
                            // the key list is copied first because the dictionary is written
                            // during the loop.
                            if (provider.Id == "default")
                            {
                                foreach (var key in new List<string>(afterData.Keys))
                                {
                                    afterData[key] = p[key];
                                }
                            }
                            else
                            {
                                // Setter properties are copied back when the provider holds them
                                // and removed otherwise, and non-Setter defined properties are
                                // always removed. Continuing the example with provider B=5, the
                                // data becomes {B:5, C:3}, and C is untouched because it is not a
                                // defined property.
                                foreach (var propertyDefine in provider.Propertys)
                                {
                                    if ((propertyDefine.PropertyCode & PropertyCode.Setter) == PropertyCode.Setter)
                                    {
                                        if (p.Contains(propertyDefine.Name))
                                        {
                                            afterData[propertyDefine.Name] = p[propertyDefine.Name];
                                        }
                                        else
                                        {
                                            afterData.Remove(propertyDefine.Name);
                                        }
                                    }
                                    else
                                    {
                                        afterData.Remove(propertyDefine.Name);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Marks the context and sets 500 but lets the outer loop continue, so a later
                    // failing domain overwrites this status text.
                    context.MarkException(ex);
                    requestHandlerArgs.Status = "Error : " + (ex.InnerException == null ? ex.Message : ex.InnerException.Message);
                    requestHandlerArgs.StatusCode = 500;
                }
                finally
                {
                    // UnLoad always runs; domain and provider disposal follow it, so they are
                    // skipped if UnLoad itself throws.
                    domain.UnLoad();
                }
                domain.Dispose();
                foreach (var p in models.Values) p.Dispose();
            }
        }

        #endregion

        #region Action
        /// <summary>
        /// Creates a model by name through the public EntityServer, bypassing NewEntity, so
        /// OnNewEntity is not raised. Returns default(T) when no model exists, and the cast throws
        /// if the entity is not a T.
        /// </summary>
        public T NetModel<T>(string name)
            where T : IDisposable
        {
            var modelRef = EntityServer.NewEntity<IModelEntity>(name);
            if (modelRef != null)
            {
                return (T)RemotingServices.Unmarshal(modelRef);
            }
            return default(T);
        }

        #endregion

        /// <summary>
        /// Raised by NewEntity for each entity it successfully creates.
        /// </summary>
        public event EventHandler<NewEntityEventArgs> OnNewEntity;

        /// <summary>
        /// Disposes the define, entity, session and application servers, clears Current so a new
        /// engine may be built, and disconnects this object from remoting. It then unregisters
        /// channels the same way the constructor does.
        /// </summary>
        public virtual void Dispose()
        {
            _defineServer.Dispose();
            _entityServer.Dispose();
            _sessionServer.Dispose();
            _application.Dispose();
            Current = null;
            RemotingServices.Disconnect(this);
            var chs = ChannelServices.RegisteredChannels;
            if (chs != null && chs.Length > 0)
            {
                try
                {
                    foreach (var ch in chs)
                    {
                        ChannelServices.UnregisterChannel(ch);
                        if (ch is HttpChannel)
                        {
                            ((HttpChannel)ch).StopListening(null);
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// A null lifetime service gives this marshaled object an unlimited lease.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    public class NewEntityEventArgs : EventArgs
    {
        public Type Type { get; set; }
        public ObjRef ObjRef
        {
            get;
            set;
        }

        /// <summary>
        /// Unmarshals a proxy on each call; returns default(T) when no reference is set.
        /// </summary>
        public T GetEntity<T>()
        {
            if (ObjRef != null)
            {
                return (T)RemotingServices.Unmarshal(ObjRef);
            }
            return default(T);
        }
    }

    /// <summary>
    /// Keeps only the last Response written; the streaming Write overload and Flush do nothing
    /// here.
    /// </summary>
    public class ContentResponse : Core.Client.IResponse
    {
        public Client.Response Response { get; set; }
        public void Write(Client.Response response)
        {
            this.Response = response;
        }

        public void Write(string callback, DataItem dataItem)
        {

        }

        public void Flush()
        {

        }
    }
}
