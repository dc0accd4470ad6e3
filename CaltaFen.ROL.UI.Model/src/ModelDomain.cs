/*
 * Holds the models of one page domain for one request. Put records each definition with the
 * provider the client sent. Load restores each model from session or application state by its
 * scope, or creates it, then fills in its properties. It then runs OnInit on every model before
 * any OnLoad, and raises DomainLoad. Listeners registered during the request receive SendMessage
 * calls by message type. Dispose runs OnDestroy and DomainDispose, stores each model back under
 * its scope's key, and clears the listeners, so the calls go Put, Load, then Dispose.
 */
using System;
using System.Collections.Generic;
using System.Web;
using CaltaFen.Nep;
using CaltaFen.ROL.UI.Model.Util;
using CaltaFen.ROL.UI.Model.WrappedTypes;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// The models of one client page (domain) for one request: it finds or creates each model in
    /// its scope, hands it the provider the client sent, loads and disposes them.
    /// </summary>
    public class ModelDomain : IModelDomainScheduling
    {
        /// <summary>
        /// Prefix for every session and application key this class writes.
        /// </summary>
        private const string SessionKeyPrefix = "CaltaFen.ROL.UI.Model:";

        /// <summary>
        /// Keeps definitions in Put order with their raw providers. Duplicate names are not
        /// rejected.
        /// </summary>
        private readonly List<KeyValuePair<ModelDefine, object>> _defines = new List<KeyValuePair<ModelDefine, object>>();
        /// <summary>
        /// Loaded models keyed by name. A repeated define name leaves only the last model loaded
        /// for it.
        /// </summary>
        private readonly Dictionary<string, Model> _models = new Dictionary<string, Model>();
        private readonly List<DataSetLoadAction> _dataSetLoadActions = new List<DataSetLoadAction>();
        /// <summary>
        /// Listeners grouped by message type. Each list holds MessageListener&lt;T&gt; delegates
        /// for that T.
        /// </summary>
        private readonly Dictionary<Type, List<Delegate>> _listeners = new Dictionary<Type, List<Delegate>>();

        internal Ref<string> _beforeScript;
        internal Ref<string> _afterScript;
        internal Ref<string> _todoScript;
        internal Ref<string> _statusScript;

        public ModelDomain(string id, IContext context)
        {
            Id = id;
            Context = context;
        }

        public string Id { get; private set; }

        public IContext Context { get; private set; }

        public Dictionary<string, object> UserState { get; set; }

        public ClientTypeCode ClientType { get; set; }

        public event OnLoad DomainLoad;

        public event OnDispose DomainDispose;

        public IEnumerable<DataSetLoadAction> DataSetLoadActions
        {
            get { return _dataSetLoadActions; }
        }

        /// <summary>
        /// Adds a model to the domain with the provider the client holds for it.
        /// </summary>
        public void Put(ModelDefine define, object provider)
        {
            _defines.Add(new KeyValuePair<ModelDefine, object>(define, provider));
        }

        public ModelDefine Find(string name)
        {
            foreach (var item in _defines)
            {
                // The first definition with the name wins. Null is returned when none matches.
                if (item.Key.Name == name)
                {
                    return item.Key;
                }
            }
            return null;
        }

        public T GetModel<T>(ModelDefine define) where T : Model
        {
            Model model;
            _models.TryGetValue(define.Name, out model);
            // Null when the model is not loaded or is not a T.
            return model as T;
        }

        /// <summary>
        /// Asks the data set to send its data again with this response.
        /// </summary>
        public void AddReloadDataSet(DataSetLoadAction action)
        {
            foreach (DataSetLoadAction one in _dataSetLoadActions)
            {
                // An action already listed (by ==) is not added a second time.
                if (one == action)
                {
                    return;
                }
            }
            _dataSetLoadActions.Add(action);
        }

        public void Load(HttpContext context, bool isPostBack)
        {
            foreach (var item in _defines)
            {
                ModelDefine define = item.Key;
                Model model = Restore(context, define);
                model.Name = define.Name;
                model.Scope = define.Scope;
                model.Domain = this;
                model.HttpContext = context;
                model.IsPostBack = define.IsPostBack;
                // The client's raw provider value is turned into the model type's provider object.
                model.Provider = ClientTypeRegistory.ToProvider(define.ModelType, item.Value);
                _models[define.Name] = model;
            }
            // Every model gets OnInit before any gets OnLoad, so OnLoad can rely on all models of
            // the domain being initialised.
            foreach (Model model in _models.Values)
            {
                model.OnInit(context);
            }
            foreach (Model model in _models.Values)
            {
                model.OnLoad(context);
            }
            if (DomainLoad != null)
            {
                DomainLoad(context, isPostBack);
            }
        }

        public void Dispose(HttpContext context)
        {
            // OnDestroy and DomainDispose run before Store, so whatever they change on a model is
            // what gets kept.
            foreach (Model model in _models.Values)
            {
                model.OnDestroy();
            }
            if (DomainDispose != null)
            {
                DomainDispose(context);
            }
            foreach (Model model in _models.Values)
            {
                Store(context, model);
                // The stored instance keeps no reference to this request's HttpContext.
                model.HttpContext = null;
            }
            // Handlers registered during this request stop receiving messages.
            _listeners.Clear();
        }

        internal IMessageHandler<T> Register<T>(MessageListener<T> listener)
        {
            List<Delegate> list;
            // A type's list is created when its first listener registers.
            if (!_listeners.TryGetValue(typeof(T), out list))
            {
                list = new List<Delegate>();
                _listeners.Add(typeof(T), list);
            }
            list.Add(listener);
            return new MessageHandler<T>(this, listener);
        }

        /// <summary>
        /// Hands the message to the models of this domain that listen for its type.
        /// </summary>
        public void SendMessage<T>(object sender, T msg)
        {
            List<Delegate> list;
            if (_listeners.TryGetValue(typeof(T), out list))
            {
                // Iterating a copy lets a listener register or unregister during dispatch without
                // breaking the loop.
                foreach (MessageListener<T> listener in list.ToArray())
                {
                    listener(sender, msg);
                }
            }
        }

        private sealed class MessageHandler<T> : IMessageHandler<T>
        {
            private readonly ModelDomain _domain;

            internal MessageHandler(ModelDomain domain, MessageListener<T> listener)
            {
                _domain = domain;
                Listener = listener;
            }

            public Type MessageType { get { return typeof(T); } }

            public MessageListener<T> Listener { get; private set; }

            public void UnRegister()
            {
                List<Delegate> list;
                if (_domain._listeners.TryGetValue(typeof(T), out list))
                {
                    // Removes the first matching delegate from that type's list.
                    list.Remove(Listener);
                }
            }
        }

        private string StoreKey(ModelDefine define)
        {
            // With Id "p1" and name "m": PrivateRelated gives "CaltaFen.ROL.UI.Model:p1.m", while
            // Session and Application give "CaltaFen.ROL.UI.Model:m". Private gives null and is
            // never stored.
            switch (define.Scope)
            {
                case Model.ScopeCode.PrivateRelated:
                    return SessionKeyPrefix + Id + "." + define.Name;
                case Model.ScopeCode.Session:
                case Model.ScopeCode.Application:
                    return SessionKeyPrefix + define.Name;
                default:
                    return null;
            }
        }

        private Model Restore(HttpContext context, ModelDefine define)
        {
            string key = StoreKey(define);
            object stored = null;
            if (key != null && context != null)
            {
                // Application scope reads application state. Other keyed scopes read the session,
                // when there is one.
                if (define.Scope == Model.ScopeCode.Application)
                {
                    stored = context.Application[key];
                }
                else if (context.Session != null)
                {
                    stored = context.Session[key];
                }
            }
            Model model = stored as Model;
            // A stored instance is reused only when its exact type matches. Otherwise a new one is
            // built with the parameterless constructor, which may be non-public (models declare
            // protected constructors).
            if (model == null || model.GetType() != define.ModelType)
            {
                model = (Model)Activator.CreateInstance(define.ModelType, true);
            }
            return model;
        }

        private void Store(HttpContext context, Model model)
        {
            ModelDefine define = Find(model.Name);
            string key = StoreKey(define);
            // Private-scope models, or requests without a context, are not kept.
            if (key == null || context == null)
            {
                return;
            }
            if (define.Scope == Model.ScopeCode.Application)
            {
                context.Application[key] = model;
            }
            else if (context.Session != null)
            {
                context.Session[key] = model;
            }
        }
    }
}
