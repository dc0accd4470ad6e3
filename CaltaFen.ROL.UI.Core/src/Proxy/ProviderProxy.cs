/*
 * Wraps a provider entity behind IProvider and exposes its id, a string-keyed indexer and
 * Contains, each guarded by the disposed flag. Dispose releases the entity once, and after that
 * the guarded members throw.
 */
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Entitys;

namespace CaltaFen.ROL.UI.Core.Proxy
{
    internal sealed class ProviderProxy : Proxy<IProviderEntity>, IProvider
    {
        private IProviderEntity _entity;
        private bool _disposed;

        public ProviderProxy(ObjRef entityRef) : this((IProviderEntity)RemotingServices.Unmarshal(entityRef))
        {
        }

        public ProviderProxy(IProviderEntity entity)
        {
            _entity = entity;
        }

        public string Id
        {
            get 
            {
                if (_disposed) ThrowObjectDisposedException();
                return _entity.Id; 
            }
        }

        /// <summary>
        /// Reads and writes go straight to the entity. No values are cached here, so every access
        /// is a call on the entity.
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

        public bool Contains(string key)
        {
            if (_disposed) ThrowObjectDisposedException();                       
            return _entity.Contains(key);
        }

        protected override IProviderEntity Entity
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
                // Setting the flag before releasing the entity makes repeated Dispose calls
                // no-ops.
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
