/*
 * Wraps a session entity behind ISession with a string-keyed indexer, Remove and Id, each
 * forwarded after a disposed check. DomainProxy stores the authenticated user through this
 * indexer. Dispose releases the entity once and turns later guarded calls into exceptions.
 */
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Entitys;

namespace CaltaFen.ROL.UI.Core.Proxy
{
    internal sealed class SessionProxy : Proxy<ISessionEntity>, ISession
    {
        private ISessionEntity _entity;
        private bool _disposed;

        public SessionProxy(ObjRef entityRef) : this((ISessionEntity)RemotingServices.Unmarshal(entityRef))
        {
        }

        public SessionProxy(ISessionEntity entity)
        {
            _entity = entity;
        }

        /// <summary>
        /// Nothing is cached here, so each get and set is a call on the entity, and values live
        /// only there.
        /// </summary>
        public object this[string key]
        {
            get
            {
                if (_disposed) ThrowObjectDisposedException();                
                return _entity[key];
            }
            set
            {
                if (_disposed) ThrowObjectDisposedException();
                _entity[key]=value;
            }
        }

        public void Remove(string key)
        {
            if (_disposed) ThrowObjectDisposedException();
            _entity.Remove(key);
        }

        public string Id
        {
            get
            {
                if (_disposed) ThrowObjectDisposedException();                                
                return  _entity.Id;
            }
        }

        protected override ISessionEntity Entity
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
                // The flag is set first, so a repeated call skips the release.
                _disposed = true;
                if (_entity!=null)
                {
                    _entity.Dispose();
                    _entity = null;
                }
            }
        }
    }
}
