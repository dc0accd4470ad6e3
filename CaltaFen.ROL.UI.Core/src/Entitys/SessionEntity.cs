/*
 * Stores session values under an id that is fixed at construction. Every read, write and removal
 * locks the dictionary, so several threads sharing a session can use it together. Session adds
 * ISession on top without changing behaviour.
 */
using System.Collections.Generic;
using CaltaFen.ROL.UI.Core.Engine;

namespace CaltaFen.ROL.UI.Core.Entitys
{
    public class SessionEntity : Entity<ISessionEntity>, ISessionEntity
    {
        private readonly Dictionary<string, object> _sessions;
        private readonly string _id;
        public SessionEntity(string id)
        {
            _sessions = new Dictionary<string, object>();
            _id = id;
        }

        public object this[string key]
        {
            get
            {
                // A missing key leaves val null, so the getter returns null.
                object val = null;
                lock (_sessions)
                {
                    _sessions.TryGetValue(key, out val);
                }
                return val;
            }
            set
            {
                lock (_sessions)
                {
                    // Assigning replaces any earlier value stored under the same key.
                    _sessions[key] = value;
                }
            }
        }

        public void Remove(string key)
        {
            lock (_sessions)
            {
                // Removing a key that isn't present has no effect.
                _sessions.Remove(key);
            }
        }

        public string Id
        {
            get { return _id; }
        }
    }
}

namespace CaltaFen.ROL.UI.Core.Engine
{
    class Session : Entitys.SessionEntity, ISession
    {
        public Session(string id)
            : base(id)
        {
        }
    }
}
