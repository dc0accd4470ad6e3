using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Entitys;

namespace CaltaFen.ROL.UI.Core.Servers.Internals
{
    /// <summary>
    /// Keeps which class implements each entity interface (for models, each model type) and
    /// creates them. The provider and session entities are known from the start; a class asked
    /// for by itself is created as it is.
    /// </summary>
    internal class EntityServer
    {
        private readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();

        public EntityServer()
        {
            Register<IProviderEntity>(typeof(ProviderEntity));
        }

        private static string Key<T>(object[] args)
        {
            string key = typeof(T).FullName;
            if (args != null)
            {
                foreach (object arg in args)
                {
                    key += "|" + arg;
                }
            }
            return key;
        }

        public void Register<T>(Type entityImplementType, params object[] args)
        {
            lock (_types)
            {
                _types[Key<T>(args)] = entityImplementType;
            }
        }

        public void UnRegister<T>(params object[] args)
        {
            lock (_types)
            {
                _types.Remove(Key<T>(args));
            }
        }

        /// <summary>
        /// Null when nothing is registered under T and the args.
        /// </summary>
        public ObjRef NewEntity<T>(params object[] args)
        {
            Type type;
            lock (_types)
            {
                _types.TryGetValue(Key<T>(args), out type);
            }
            if (type == null && (args == null || args.Length == 0) && !typeof(T).IsAbstract && typeof(Entity).IsAssignableFrom(typeof(T)))
            {
                type = typeof(T);
            }
            if (type == null)
            {
                return null;
            }
            var entity = (Entity)Activator.CreateInstance(type);
            var modelEntity = entity as ModelEntity;
            if (modelEntity != null && args != null && args.Length > 0)
            {
                modelEntity.ModelType = Convert.ToString(args[0]);
            }
            return entity.ObjRef;
        }

        public void Dispose()
        {
            lock (_types)
            {
                _types.Clear();
            }
        }
    }
}
