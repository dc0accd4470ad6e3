/*
 * In-process, string-keyed store of application-wide values. Every read, write and remove locks
 * the dictionary, so concurrent callers are serialized.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Core.Servers.Internals
{
    internal class ApplicationServer
    {
        private readonly Dictionary<string, object> _datas;

        public ApplicationServer()
        {
            _datas=new Dictionary<string, object>();
        }

        public object this[string key]
        {
            get
            {
                object obj;
                lock (_datas)
                {
                    // A missing key leaves obj null, so reads never throw for unknown keys, and a
                    // stored null looks the same as an absent key.
                    _datas.TryGetValue(key, out obj);
                }
                return obj;
            }
            set
            {
                lock (_datas)
                {
                    _datas[key] = value;
                }
            }
        }

        public void Remove(string key)
        {
            lock (_datas)
            {
                // Removing an absent key is a no-op.
                _datas.Remove(key);
            }
        }

        public void Dispose()
        {
        }
    }
}
