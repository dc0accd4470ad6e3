/*
 * Keeps a registry, guarded by one private lock, that maps string keys to weakly held receiver
 * objects, so registering an object does not keep it alive. Register and UnRegister add and drop
 * entries, and the two GetReceiver overloads look one up either by a key or by a type's FullName.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.JavaLib.CacheSynchronization {
    public class DefaultCacheSyncRegister : ICacheSyncRegister {
        private readonly object _lockObj = new object();
        /// <summary>
        /// Values are WeakReference, so Target becomes null once the registered object has been
        /// garbage-collected; callers must handle a null receiver.
        /// </summary>
        private readonly System.Collections.Generic.IDictionary<string, WeakReference> _typeObjMapper = new Dictionary<string, WeakReference>();

        public void Register(object obj, string strguid) {
            lock (_lockObj) {
                // Removing first lets a second registration under the same key replace the earlier
                // object instead of throwing from Add.
                if (_typeObjMapper.ContainsKey(strguid)) {
                    _typeObjMapper.Remove(strguid);
                }
                _typeObjMapper.Add(strguid, new WeakReference(obj));
            }
        }

        public void UnRegister(string strguid) {
            lock (_lockObj) {
                if (_typeObjMapper.ContainsKey(strguid)) {
                    _typeObjMapper.Remove(strguid);
                }
            }
        }

        public object GetReceiver(Type receiverType) {
            object obj;
            lock (_lockObj) {
                // The nested call takes the same lock again, which Monitor allows because it is
                // reentrant; the object must have been registered under the type's exact FullName
                // string.
                obj = GetReceiver(receiverType.FullName);
            }
            return obj;
        }

        public object GetReceiver(string strguid) {
            object obj;
            lock (_lockObj) {
                // An unregistered key throws KeyNotFoundException from the indexer, while a
                // registered but collected object yields null.
                obj = _typeObjMapper[strguid].Target;
            }
            return obj;
        }
    }
}
