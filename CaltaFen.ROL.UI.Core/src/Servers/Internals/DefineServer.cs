using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.UI.Core.Defines;
using Newtonsoft.Json;

namespace CaltaFen.ROL.UI.Core.Servers.Internals
{
    /// <summary>
    /// Keeps the definitions by id. A provider definition not registered yet is built from the
    /// type its id names ("Full.Name, Assembly").
    /// </summary>
    internal class DefineServer
    {
        private readonly Dictionary<string, Define> _defines = new Dictionary<string, Define>();

        public event EventHandler OnSave;

        public Define GetDefine(string id)
        {
            Define define;
            lock (_defines)
            {
                _defines.TryGetValue(id, out define);
            }
            if (define == null)
            {
                Type type = Type.GetType(id, false);
                if (type != null)
                {
                    define = (ProviderDefine)type;
                    Register(define);
                }
            }
            return define;
        }

        public void Register(Define define)
        {
            lock (_defines)
            {
                _defines[define.Id] = define;
            }
        }

        public void UnRegister(string id)
        {
            lock (_defines)
            {
                _defines.Remove(id);
            }
        }

        public void Clear()
        {
            lock (_defines)
            {
                _defines.Clear();
            }
        }

        /// <summary>
        /// Registers the definitions of a JSON array.
        /// </summary>
        public void Load<T>(string jsonData) where T : Define
        {
            foreach (T define in JsonConvert.DeserializeObject<T[]>(jsonData))
            {
                Register(define);
            }
        }

        /// <summary>
        /// The definitions of type T as a JSON array, the form Load reads.
        /// </summary>
        public string Save<T>() where T : Define
        {
            lock (_defines)
            {
                return JsonConvert.SerializeObject(_defines.Values.OfType<T>().ToArray());
            }
        }

        /// <summary>
        /// "json" is the only code written: the form Save gives.
        /// </summary>
        public string GenerationCode<T>(string codeType) where T : Define
        {
            if (string.Equals(codeType, "json", StringComparison.OrdinalIgnoreCase))
            {
                return Save<T>();
            }
            throw new NotSupportedException("No code of type " + codeType);
        }

        /// <summary>
        /// Tells the OnSave handlers to keep the definitions.
        /// </summary>
        public void Save()
        {
            EventHandler handler = OnSave;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
