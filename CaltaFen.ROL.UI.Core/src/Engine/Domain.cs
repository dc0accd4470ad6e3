/*
 * Engine-side domain that turns model names into remote references held by DomainEntity and wraps
 * them in cached ModelProxy objects. Load loads every registered model after the models it
 * references and records that order in _loads; UnLoad and Dispose walk it in reverse. Action runs
 * expression strings, and NewAction turns "model.action" text into an IAction that calls the
 * model. Session and Application proxies are built lazily, and the current User lives in the
 * session under Config.UserAuthKey.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Proxy;
using CaltaFen.ROL.UI.Expressions;
using CaltaFen.ROL.UI.Types;
using CaltaFen.ROL.UI.Core.Entitys;
using System.Runtime.Remoting.Messaging;

namespace CaltaFen.ROL.UI.Core.Engine
{
    public class Domain : DomainEntity, IDomain, IActionFactory
    {
        /// <summary>
        /// Cached session proxy, built on the first read of Session that finds SessionRef set.
        /// While SessionRef is null, Session returns null and tries again on the next read.
        /// </summary>
        private SessionProxy _session;
        /// <summary>
        /// Models in the order their Load calls completed, so referenced models come before the
        /// models that use them. It is null until Load runs and again after Dispose.
        /// </summary>
        private List<IModel> _loads;

        public ISession Session
        {
            get
            {
                if (_session == null)
                {
                    ObjRef sessionRef = SessionRef;
                    if (sessionRef != null)
                    {
                        _session = new SessionProxy(sessionRef);
                    }
                }
                return _session;
            }
        }

        /// <summary>
        /// Holds one ModelProxy per model name, so repeated FindModel calls return the same proxy.
        /// Once a name is cached, a later PutModelRef for it does not change what FindModel
        /// returns.
        /// </summary>
        private readonly Dictionary<String, ModelProxy> _modelProxys = new Dictionary<String, ModelProxy>();
        /// <summary>
        /// Caches FindModel&lt;T&gt; results per requested type; only successful lookups are
        /// stored.
        /// </summary>
        private readonly Dictionary<Type, IModel> _modelsFromType = new Dictionary<Type, IModel>();

        /// <summary>
        /// Loads depth-first. Example: A references B and B references A. Loading A marks A and
        /// recurses into B, which marks B and skips A as already marked. B loads, then A, so _loads
        /// becomes [B, A]. Reference names that FindModel cannot resolve are ignored.
        /// </summary>
        private void LoadModel(IModel model, ref Dictionary<String, IModel> models)
        {
            String[] names = model.References;
            String mn = model.Name;
            // Recorded before its references, so a cycle of references ends here.
            models[mn] = model;
            if (names != null && names.Length > 0)
            {
                foreach (String name in names)
                {
                    // Recursion only happens for references not yet in models, so each is loaded
                    // first and only once. A self-reference is skipped.
                    if (name != mn && !models.ContainsKey(name))
                    {
                        IModel m = FindModel(name);
                        if (m != null)
                        {
                            LoadModel(m, ref models);
                        }
                    }
                }
            }

            // Load runs before the model is added, so if it throws, the model is left out of
            // _loads.
            model.Load();

            _loads.Add(model);
        }

        /// <summary>
        /// Each call starts a fresh _loads list and visited set. It then loads every registered
        /// name not already reached through an earlier model's references.
        /// </summary>
        public void Load()
        {
            Dictionary<String, IModel> models = new Dictionary<String, IModel>();
            _loads = new List<IModel>();
            foreach (String name in _modelsRef.Keys)
            {
                if (!models.ContainsKey(name))
                {
                    IModel model = this.FindModel(name);
                    if (model != null)
                    {
                        LoadModel(model, ref models);
                    }
                }
            }
        }
        /// <summary>
        /// Unloads in reverse load order, so each model unloads before the models it referenced.
        /// _loads is kept, so a later Dispose still reaches every model.
        /// </summary>
        public void UnLoad()
        {
            if (_loads != null)
            {
                int length = _loads.Count;
                for (int n = length - 1; n >= 0; n--)
                {
                    _loads[n].UnLoad();
                }
            }
        }
        /// <summary>
        /// Disposes models in reverse load order and drops the list. DomainEntity then clears the
        /// model references and disposes the message listeners.
        /// </summary>
        public override void Dispose()
        {
            if (_loads != null)
            {
                int length = _loads.Count;
                for (int n = length - 1; n >= 0; n--)
                {
                    _loads[n].Dispose();
                }
            }
            _loads = null;
            base.Dispose();
        }

        /// <summary>
        /// Runs the expression string through ExpressionRunner. This domain fills both further
        /// arguments; it implements both IDomain and IActionFactory.
        /// </summary>
        public void Action(String expressions)
        {
            ExpressionRunner.Run(expressions, this, this);
        }

        /// <summary>
        /// Returns the cached proxy if there is one. Otherwise it wraps the registered remote
        /// reference in a new proxy and caches it. An unregistered name gives null and caches
        /// nothing, so a later registration is still found.
        /// </summary>
        public IModel FindModel(String name)
        {
            ModelProxy model;
            _modelProxys.TryGetValue(name, out model);
            if (model != null)
            {
                return model;
            }
            ObjRef modelRef = FindModelRef(name);
            if (modelRef != null)
            {
                model = new ModelProxy(modelRef);
                _modelProxys[name] = model;
                return model;
            }
            return null;
        }

        private ApplicationProxy _applicationProxy;
        /// <summary>
        /// Built on the first read once ApplicationRef is set; until then it is null.
        /// </summary>
        public IApplication Application
        {
            get
            {
                if (_applicationProxy == null && ApplicationRef != null)
                {
                    _applicationProxy = new ApplicationProxy(ApplicationRef);
                }
                return _applicationProxy;
            }
        }

        /// <summary>
        /// Scans names in GetModelNames order and returns the first model whose origin entity is a
        /// T, caching it for that type. With no match it returns null and scans again on the next
        /// call.
        /// </summary>
        public IModel FindModel<T>()
        {
            Type type = typeof(T);
            IModel model;
            _modelsFromType.TryGetValue(type, out model);
            if (model == null)
            {
                var names = GetModelNames();
                foreach (String name in names)
                {
                    IModel m = FindModel(name);
                    if (m.Origin<IModelEntity>() is T)
                    {
                        _modelsFromType[type] = m;
                        return m;
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// Null when the model is unknown; otherwise the model's own Provider.
        /// </summary>
        public IProvider FindProvider(String name)
        {
            IModel m = FindModel(name);
            if (m == null)
            {
                return null;
            }
            return m.Provider;
        }

        /// <summary>
        /// Only the listener's remote reference is passed on. DomainEntity unmarshals it into a
        /// proxy and appends it to the list for the type.
        /// </summary>
        public void RegMessageListener(String type, MessageListener listener)
        {
            RegMessageListenerRef(type, listener.ObjRef);
        }

        /// <summary>
        /// Reads "ClientIPAddress" from the remoting call context of the current call; empty string
        /// when it is not set.
        /// </summary>
        public string IPAddress
        {
            get { 
                string ip= CallContext.GetData("ClientIPAddress")==null?string.Empty: CallContext.GetData("ClientIPAddress").ToString();
                return ip; 
            }
        }

        public void SetAuthUser(string userName)
        {
            this.Session[Config.UserAuthKey] = new User(userName, true);
        }

        /// <summary>
        /// Stores the anonymous user rather than removing the entry, so User reads back the same
        /// anonymous value.
        /// </summary>
        public void Logout()
        {
            this.Session[Config.UserAuthKey] = User.UnauthenticatedAnonymous;
        }

        public User User
        {
            get
            {
                // A missing entry falls back to the anonymous user. The cast requires that only
                // User values are stored under this key.
                return (User)this.Session[Config.UserAuthKey] ?? User.UnauthenticatedAnonymous;
            }
        }

        /// <summary>
        /// Adapts a model action to IAction. Action forwards the stored action name to the model
        /// and ignores the context; the other callbacks do nothing.
        /// </summary>
        private class ModelAction : IAction
        {
            readonly IModel _model;
            readonly String _action;

            public ModelAction(IModel model, String action)
            {
                _model = model;
                _action = action;
            }

            #region IAction Members

            public void Action(IContext context)
            {
                this._model.Action(this._action);
            }

            public void Termination(IContext context)
            {
            }

            public void Finish(IContext context)
            {
            }

            public void Error(IContext context, Exception exception)
            {
            }

            public IBetween NextBetween { get; set; }

            #endregion
        }

        /// <summary>
        /// Trims the text and splits it at the last dot. Example: " Order.Detail.save " gives model
        /// "Order.Detail" and action "save". Null, empty or dot-free input, or an unknown model,
        /// yields null. A trailing dot gives an empty action name.
        /// </summary>
        public IAction NewAction(String expression)
        {
            String name = expression==null?null:expression.Trim();
            if (String.IsNullOrEmpty(name))
            {
                return null;
            }
            int i = name.LastIndexOf('.');
            if (i < 0)
            {
                return null;
            }
            String modelName = name.Substring(0, i);
            IModel model = this.FindModel(modelName);
            if (model != null)
            {
                return new ModelAction(model, name.Substring(i + 1));
            }
            return null;
        }
    }
}
