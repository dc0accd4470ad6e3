/*
 * Wraps a model entity behind IModel and checks the disposed flag before forwarding each call.
 * Domain, Provider and Parent are built lazily from references the entity exposes and cached, so
 * each is unmarshalled once per proxy. Messaging, result actions and authentication do not touch
 * the model entity directly. They go through the cached DomainProxy, which forwards to the domain
 * entity and its session. Dispose releases the entity and every proxy this instance created.
 */
using System;
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Action;
using CaltaFen.ROL.UI.Core.Entitys;
using CaltaFen.ROL.UI.Types;

namespace CaltaFen.ROL.UI.Core.Proxy
{
    internal sealed class ModelProxy : Proxy<IModelEntity>, IModel
    {
        private bool _disposed;
        private IModelEntity _entity;
        private DomainProxy _domainProxy;
        private ProviderProxy _providerProxy;
        private ModelProxy _parent;

        public ModelProxy(ObjRef entityRef) : this((IModelEntity)RemotingServices.Unmarshal(entityRef))
        {
        }

        public ModelProxy(IModelEntity entity)
        {
            _entity = entity;
        }

        public string Name
        {
            get
            {
                if (_disposed) ThrowObjectDisposedException();

                return _entity.Name;
            }
        }

        public IDomain Domain
        {
            get
            {
                // Returns null without throwing after disposal, or when the entity reports no
                // domain reference. In the second case the lookup is tried again on the next read.
                if (_domainProxy == null && !_disposed)
                {
                    ObjRef @ref = _entity.DomainRef;
                    if (@ref != null)
                    {
                        _domainProxy = new DomainProxy(@ref);
                    }
                }
                return _domainProxy;
            }
        }

        public IProvider Provider
        {
            get
            {
                if (_providerProxy == null && !_disposed)
                {
                    ObjRef @ref = _entity.ProviderRef;
                    if (@ref != null)
                    {
                        _providerProxy = new ProviderProxy(@ref);
                    }
                }
                return _providerProxy;
            }
        }

        public void Load()
        {
            if (_disposed) ThrowObjectDisposedException();
            _entity.Load();
        }

        public void UnLoad()
        {
            if (_disposed) ThrowObjectDisposedException();
            _entity.UnLoad();
        }

        public void Action(string name)
        {
            if (_disposed) ThrowObjectDisposedException();
            _entity.Action(name);
        }

        public T Origin<T>()
        {
            if (_disposed) ThrowObjectDisposedException();
            // The double cast lets any T be requested. If the entity does not implement T, the
            // cast throws InvalidCastException. DomainProxy.FindModel<T> calls this with
            // IModelEntity and then type-tests the result.
            return (T)(object)_entity;
        }

        public IModel Parent
        {
            get
            {
                // Each ModelProxy keeps its own parent proxy, so walking Parent up a chain creates
                // one new proxy per level the first time.
                if (_parent == null && !_disposed)
                {
                    ObjRef @ref = _entity.ParentRef;
                    if (@ref != null)
                    {
                        _parent = new ModelProxy(@ref);
                    }
                }
                return _parent;
            }
        }

        public string[] References
        {
            get
            {
                if (_disposed) ThrowObjectDisposedException();
                return _entity.References;
            }
        }

        public void RegMessageListener(string type, MessageListener listener)
        {
            Domain.RegMessageListener(type,listener);
        }

        public void SendMessage(string type, object msg)
        {
            // The model's own name is passed along, so the domain entity sees which model sent the
            // message.
            Domain.SendMessage(type, Name, msg);
        }

        public bool IsPostBack
        {
            get
            {
                if (_disposed) ThrowObjectDisposedException();
                return _entity.IsPostBack;
            }
        }

        public void ResultAction(Action.Action action)
        {
            // Appends the action to the domain's result expressions. When the value is null, it
            // starts as the action converted to string; otherwise the action is concatenated after
            // the current text. Each Domain access returns the same cached proxy.
            Domain.ResultExpressions.Value= Domain.ResultExpressions.Value == null ? (string)action : Domain.ResultExpressions.Value + action;
        }

        public User User
        {
            get
            {
                return Domain.User;
            }
        }

        public void SetAuthUser(string userName)
        {
            Domain.SetAuthUser(userName);
        }

        public void Logout()
        {
            Domain.Logout();
        }

        protected override IModelEntity Entity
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
                // Also disposes the DomainProxy, ProviderProxy and parent proxy this instance
                // created, so objects obtained from those properties become unusable too.
                _disposed = true;
                if (_entity!=null)
                {
                    _entity.Dispose();
                    _entity = null;
                }
                if (_domainProxy!=null)
                {
                    _domainProxy.Dispose();
                    _domainProxy = null;
                }
                if (_providerProxy!=null)
                {
                    _providerProxy.Dispose();
                    _providerProxy = null;
                }
                if (_parent!=null)
                {
                    _parent.Dispose();
                    _parent = null;
                }
            }
        }

    }
}
