/*
 * Wraps a domain entity, possibly unmarshalled from an ObjRef, behind IDomain, and forwards most
 * members to it after a disposed check. Session, Application and model proxies are built lazily
 * from ObjRefs that the entity hands out, then cached in fields so repeated calls reuse one proxy.
 * FindModel by name fills a name cache. FindModel<T> walks the model names through that same path
 * and keeps a type cache on top. Authentication state lives in the session under one key and is
 * read back by User. Dispose releases the entity and every cached proxy, after which the guarded
 * members throw.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Entitys;
using CaltaFen.ROL.UI.Types;

namespace CaltaFen.ROL.UI.Core.Proxy
{
    internal sealed class DomainProxy : Proxy<IDomainEntity>, IDomain
    {
        private bool _disposed;
        private IDomainEntity _entity;
        private SessionProxy _session;
        private IApplication _application;
        /// <summary>
        /// Name cache filled by FindModel. It holds only hits, so a name the entity does not know
        /// is asked for again on every call.
        /// </summary>
        private readonly Dictionary<string, ModelProxy> _modelProxys = new Dictionary<string, ModelProxy>();
        /// <summary>
        /// Type cache filled by FindModel&lt;T&gt;. Its values are the same ModelProxy objects that
        /// are stored in _modelProxys.
        /// </summary>
        private readonly Dictionary<Type, IModel> _modelsFromType = new Dictionary<Type, IModel>();

        /// <summary>
        /// Unmarshals the reference into a proxy of the entity and hands it to the other
        /// constructor. A reference that is not an IDomainEntity fails the cast here.
        /// </summary>
        public DomainProxy(ObjRef entityRef) : this((IDomainEntity)RemotingServices.Unmarshal(entityRef))
        {
        }

        public DomainProxy(IDomainEntity entity)
        {
            _entity = entity;
        }

        public Request Request
        {
            get
            {
                if (_disposed) ThrowObjectDisposedException();
                return _entity.Request;
            }
        }

        public ISession Session
        {
            get
            {
                // Unlike most members this does not throw after disposal. It returns the cached
                // field, which Dispose has set to null, so a disposed proxy yields null. A null
                // SessionRef also leaves the field null, and the lookup is tried again on the next
                // read.
                if (_session == null && !_disposed)
                {
                    ObjRef @ref = _entity.SessionRef;
                    if (@ref != null)
                    {
                        _session = new SessionProxy(@ref);
                    }
                }
                return _session;
            }
        }

        public IApplication Application
        {
            get
            {
                // Follows the same lazy pattern as Session. It gives null after disposal, or while
                // the entity has no application reference.
                if (_application == null && !_disposed)
                {
                    ObjRef @ref = _entity.ApplicationRef;
                    if (@ref != null)
                    {
                        _application = (IApplication)RemotingServices.Unmarshal(@ref);
                    }
                }
                return _application;
            }
        }

        public string Name
        {
            get 
            {
                if (_disposed) ThrowObjectDisposedException();
                return _entity.Name; 
            }
        }

        public bool IsPostBack
        {
            get
            {
                if (_disposed) ThrowObjectDisposedException();
                return _entity.IsPostBack;
            }
        }

        public IModel FindModel(string name)
        {
            if (_disposed) ThrowObjectDisposedException();
            
            ModelProxy modelProxy;
            // On a miss, TryGetValue leaves modelProxy null, which sends the lookup on to the
            // entity.
            _modelProxys.TryGetValue(name, out modelProxy);

            if (modelProxy!=null)
            {
                return modelProxy;
            }

            ObjRef objRef = _entity.FindModelRef(name);
            if (objRef!=null)
            {
                modelProxy = new ModelProxy(objRef);
                // Cached so later calls with the same name return this same proxy instead of
                // unmarshalling again.
                _modelProxys[name] = modelProxy;
                return modelProxy;
            }
            return null;
        }

        public IModel FindModel<T>()
        {
            if (_disposed)
            {
                ThrowObjectDisposedException();
            }

            var type = typeof(T);
            IModel model;
            // On a hit, the cached proxy is returned at the end. On a miss, the loop below
            // searches by name.
            _modelsFromType.TryGetValue(type, out model);
            if (model==null)
            {
                string[] names = _entity.GetModelNames();
                foreach (var name in names)
                {
                    var proxy = FindModel(name);
                    // Origin hands back the underlying model entity. The first model in
                    // GetModelNames order whose entity is a T wins and is cached by type. If none
                    // matches, model is still null, so null is returned and the search runs again
                    // on the next call.
                    if (proxy.Origin<IModelEntity>() is T)
                    {
                        _modelsFromType[type] = proxy;
                        return proxy;
                    }
                }
            }

            return model;

        }

        public IProvider FindProvider(string name)
        {
            // Goes through the name cache, so the provider comes from the cached ModelProxy, which
            // creates and keeps its own ProviderProxy.
            var model = FindModel(name);
            if (model==null)
            {
                return null;
            }
            return model.Provider;
        }

        public object GetUserData(string name)
        {
            if (_disposed) ThrowObjectDisposedException();
            return _entity.GetUserData(name);
        }

        public void SetUserData(string name, object value)
        {
            if (_disposed) ThrowObjectDisposedException();
            _entity.SetUserData(name,value);
        }

        public StringRef ResultExpressions
        {
            get 
            {
                if (_disposed) ThrowObjectDisposedException();
                return _entity.ResultExpressions;
            }
        }

        public string[] GetModelNames()
        {
            if (_disposed) ThrowObjectDisposedException();
            return _entity.GetModelNames();
        }

        public void RegMessageListener(string type, MessageListener listener)
        {
            if (_disposed) ThrowObjectDisposedException();
            // Only the listener's ObjRef is passed to the entity, not the listener object itself.
            _entity.RegMessageListenerRef(type,listener.ObjRef);
        }

        public void SendMessage(string type, string modelName, object msg)
        {
            if (_disposed) ThrowObjectDisposedException();
            _entity.SendMessage(type,modelName,msg);
        }

        public string IPAddress
        {
            get
            {
                // Read from the remoting call context rather than from the entity, so no disposed
                // check is involved. Gives an empty string when no caller address was placed in
                // the context.
                return System.Runtime.Remoting.Messaging.CallContext.GetData("ClientIPAddress") == null ? string.Empty : System.Runtime.Remoting.Messaging.CallContext.GetData("ClientIPAddress").ToString();
            }
        }

        public void SetAuthUser(string userName)
        {
            // SetAuthUser, Logout and User all share the session key "__user_auth__", so whatever
            // is stored here is what User returns.
            Session["__user_auth__"] = new User(userName, true);

        }

        public void Logout()
        {
            Session["__user_auth__"] = User.UnauthenticatedAnonymous;

        }

        public User User
        {
            get
            {
                // The cast runs before ??, so a missing value gives the anonymous user, while a
                // non-User value stored under the key throws InvalidCastException.
                return (User)Session["__user_auth__"] ?? User.UnauthenticatedAnonymous;
            }
        }

        protected override IDomainEntity Entity
        {
            get
            {
                if (_disposed) ThrowObjectDisposedException();
                return _entity;
            }
        }

        public override void Dispose()
        {
            if (!_disposed)
            {
                // Set first, so the guarded members throw from here on and a second Dispose call
                // does nothing.
                _disposed = true;
                if (_entity!=null)
                {
                    _entity.Dispose();
                    _entity = null;
                }
                if (_session!=null)
                {
                    _session.Dispose();
                    _session = null;
                }
                if (_application!=null)
                {
                    _application.Dispose();
                    _application = null;
                }
                foreach (var item in _modelProxys)
                {
                    var proxy = item.Value;
                    if (proxy!=null)
                    {
                        proxy.Dispose();
                    }
                }
                _modelProxys.Clear();
                // These values are the same proxies already disposed in the loop above.
                // ModelProxy.Dispose returns at once when it is called again.
                foreach (var item in _modelsFromType)
                {
                    var model = item.Value;
                    if (model!=null)
                    {
                        model.Dispose();
                    }
                }
                _modelsFromType.Clear();
            }
        }

    }
}
