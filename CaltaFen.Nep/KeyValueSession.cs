/*
 * Keeps session values in a private dictionary in memory. Reading a missing key gives null, and
 * Abandon empties the store but keeps the session id.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.Nep
{
    /// <summary>
    /// Session held in memory, for a context that runs outside an HTTP request.
    /// </summary>
    [Serializable]
    public class KeyValueSession : IContextSession
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public KeyValueSession(string sessionId)
        {
            SessionId = sessionId;
        }

        public string SessionId { get; private set; }

        public object this[string key]
        {
            get
            {
                object value;
                // TryGetValue leaves value null when the key is absent, so the getter gives null
                // rather than throwing for a missing key; a null key still throws.
                _values.TryGetValue(key, out value);
                return value;
            }
            set { _values[key] = value; }
        }

        public bool ContainsKey(string key)
        {
            return _values.ContainsKey(key);
        }

        public void Remove(string key)
        {
            _values.Remove(key);
        }

        public virtual void Abandon()
        {
            _values.Clear();
        }
    }
}
