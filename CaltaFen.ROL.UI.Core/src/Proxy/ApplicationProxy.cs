/*
 * Wraps an application marshal entity, passed in directly or unmarshalled from an ObjRef, and
 * forwards Name, keyed values and Remove to it. Every member checks the disposed flag first and
 * throws ObjectDisposedException once the proxy has been disposed.
 */
using CaltaFen.ROL.UI.Core.Entitys;

namespace CaltaFen.ROL.UI.Core.Proxy
{
    sealed class ApplicationProxy : Proxy<Servers.IApplicationMarshal>, IApplication
    {
        private Servers.IApplicationMarshal _entity;
        private bool _disposed;
        /// <summary>
        /// Unmarshal turns the ObjRef into a proxy for the remote entity, and the other constructor
        /// then stores it.
        /// </summary>
        public ApplicationProxy(System.Runtime.Remoting.ObjRef entityRef)
            : this((Servers.IApplicationMarshal)System.Runtime.Remoting.RemotingServices.Unmarshal(entityRef))
        {

        }

        public ApplicationProxy(Servers.IApplicationMarshal entity)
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
                ((IApplication)_entity)[key] = value;
            }
        }

        public void Remove(string key)
        {
            if (_disposed) ThrowObjectDisposedException();
            _entity.Remove(key);
        }

        protected override Servers.IApplicationMarshal Entity
        {
            get
            {
                if (_disposed) ThrowObjectDisposedException();
                return _entity;
            }
        }

        public override void Dispose()
        {
            // Repeated calls do nothing. The flag is set first so that member access fails from
            // then on, and the wrapped entity is disposed and its reference dropped.
            if (!_disposed)
            {
                _disposed = true;
                var entity = _entity;
                if (entity != null)
                {
                    entity.Dispose();
                    _entity = null;
                }
            }
        }
    }
}
