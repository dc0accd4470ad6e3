/*
 * Contract for registering objects under a GUID string and getting receivers back by type or GUID.
 */
using System;

namespace CaltaFen.JavaLib.CacheSynchronization
{
    public interface ICacheSyncRegister
    {
        void Register(object obj, string strguid);
        void UnRegister(string strguid);
        object GetReceiver(Type receiverType);
        object GetReceiver(string strguid);
    }
}
