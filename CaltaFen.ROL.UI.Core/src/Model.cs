/*
 * Model wraps the remote references its entity base holds (domain, provider, parent) in proxies,
 * built on first access and then reused. It runs named actions by reflection. It forwards
 * messages, result scripts, the user and sign-in calls to its domain. Proxy<T> forwards the
 * IEntity members to an Entity that each subclass supplies.
 */
using System;
using System.Collections.Generic;
using System.Web;
using CaltaFen.Nep;
using CaltaFen.ROL.UI.Core.Action;
using CaltaFen.ROL.UI.Core.Entitys;
using CaltaFen.ROL.UI.Core.Proxy;

namespace CaltaFen.ROL.UI.Core
{
    public class Model : ModelEntity, IModel
    {
        /// <summary>
        /// Each proxy stays null while its reference is null, so the getter tries again on every
        /// access until the reference is set.
        /// </summary>
        private Proxy.DomainProxy _domainProxy;
        private Proxy.ProviderProxy _providerProxy;
        private Proxy.ModelProxy _parent;

        public const string ActionDataItem = "action_dataitem";
        public const string ActionResult = "action_result";

        public IDomain Domain
        {
            get
            {
                if (_domainProxy == null)
                {
                    var domainRef = DomainRef;
                    if (domainRef != null)
                    {
                        _domainProxy = new DomainProxy(domainRef);
                    }
                }
                // This is null while DomainRef is null, and the members below that call Domain
                // then throw NullReferenceException.
                return _domainProxy;
            }
        }

        public IProvider Provider
        {
            get
            {
                if (_providerProxy == null)
                {
                    var providerRef = ProviderRef;
                    if (providerRef != null)
                    {
                        _providerProxy = new ProviderProxy(providerRef);
                    }
                }
                return _providerProxy;
            }
        }

        public T Origin<T>()
        {
            // The cast throws InvalidCastException when this model is not a T, so Origin<Model>()
            // returns the model itself.
            return (T)((object)this);
        }

        public IModel Parent
        {
            get
            {
                if (_parent == null)
                {
                    var parentRef = ParentRef;
                    if (parentRef != null)
                    {
                        _parent = new ModelProxy(parentRef);
                    }
                }
                return _parent;
            }
        }

        /// <summary>
        /// Created on the first Action call. Only public void methods with no parameters are
        /// cached. Any other name is looked up again on each call and then ignored without error.
        /// </summary>
        private Dictionary<string, System.Reflection.MethodInfo> _actions;

        public override void Action(string name)
        {
            if (_actions == null)
            {
                _actions = new Dictionary<string, System.Reflection.MethodInfo>();
            }
            System.Reflection.MethodInfo mi;
            _actions.TryGetValue(name, out mi);
            if (mi == null)
            {
                var type = this.GetType();
                mi = type.GetMethod(name);
                if (mi != null && mi.ReturnType == typeof(void) && mi.GetParameters().Length == 0)
                {
                    _actions[name] = mi;
                }
                else
                {
                    mi = null;
                }
            }
            if (mi != null)
            {
                try
                {
                    mi.Invoke(this, null);
                }
                catch (Exception ex)
                {
                    // Invoke wraps the method's own exception in TargetInvocationException, so the
                    // inner exception is thrown to surface what the action raised.
                    throw ex.InnerException ?? ex;
                }
            }
        }

        /// <summary>
        /// This comes from the engine's context for the current request, not from this model's
        /// domain.
        /// </summary>
        protected IContext Context { get { return Engine.Engine.CurrentContext4Request; } }

        public void RegMessageListener(string type, MessageListener listener)
        {
            Domain.RegMessageListener(type, listener);
        }

        public void SendMessage(string type, object msg)
        {
            // The model's Name goes along as the sender, so listeners see which model sent the
            // message.
            Domain.SendMessage(type, Name, msg);
        }

        public void ResultAction(Action.Action action)
        {
            // The first call stores the action's string form. Later calls append to it with
            // nothing added in between. The engine reads the value through the shared StringRef.
            Domain.ResultExpressions.Value = Domain.ResultExpressions.Value == null ? (string)action : Domain.ResultExpressions.Value + action;
        }

        public User User { get { return Domain.User; } }

        public void SetAuthUser(string userName)
        {
            Domain.SetAuthUser(userName);
        }

        public void Logout()
        {
            Domain.Logout();
        }
    }
}

namespace CaltaFen.ROL.UI.Core.Proxy
{
    /// <summary>
    /// Subclasses supply Entity and Dispose. ThrowObjectDisposedException reports the concrete
    /// proxy type's full name.
    /// </summary>
    abstract class Proxy<T> : Entitys.IEntity where T : Entitys.IEntity
    {
        protected abstract T Entity { get; }

        protected void ThrowObjectDisposedException()
        {
            throw new ObjectDisposedException(GetType().FullName);
        }

        public abstract void Dispose();

        public string RemotingAppName { get { return Entity.RemotingAppName; } }

        public int Level { get { return Entity.Level; } }

        public void SetRelated(string key, object data)
        {
            Entity.SetRelated(key, data);
        }

        public object GetRelated(string key)
        {
            return Entity.GetRelated(key);
        }
    }
}
