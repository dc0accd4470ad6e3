/*
 * Keeps a provider's values in a per-instance key-value store where reading a missing key yields
 * null instead of throwing.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Core.Entitys
{
    public class ProviderEntity : Entity<IProviderEntity>, IProviderEntity
    {
        public object this[string key]
        {
            get
            {
                object val;
                _values.TryGetValue(key, out val);
                return val;
            }
            set
            {
                // Assigning overwrites any existing value, and a null key throws from the
                // dictionary.
                _values[key] = value;
            }
        }

        /// <summary>
        /// Use this to tell a stored null apart from an absent key.
        /// </summary>
        public bool Contains(string key)
        {
            return _values.ContainsKey(key);
        }

        public string Id { get; set; }

        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
    }
}
