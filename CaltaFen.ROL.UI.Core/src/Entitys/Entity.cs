/*
 * Base for remotable entities. It keeps the Type used to build its remote reference and copies
 * Level from the current engine's entity server when constructed. It also holds named related
 * objects that it disposes along with itself. Entity<T> only supplies typeof(T) as that Type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Engine;

namespace CaltaFen.ROL.UI.Core.Entitys
{
    public class Entity : MarshalByRefObject, IEntity
    {
        private readonly Type _type;
        readonly Dictionary<string, object> _relateds;

        public Entity(Type type)
        {
            _relateds = new Dictionary<string, object>();

            _type = type;
            // Without a current engine or entity server, Level stays 0.
            if (Engine.Engine.Current != null && Engine.Engine.Current.EntityServer != null)
            {
                Level = Engine.Engine.Current.EntityServer.Level;
            }
        }

        /// <summary>
        /// If CreateObjRef throws, RemotingServices.Marshal registers this object with remoting and
        /// returns its reference instead.
        /// </summary>
        public ObjRef ObjRef
        {
            get
            {
                try
                {
                    return CreateObjRef(_type);
                }
                catch (Exception)
                {
                    return RemotingServices.Marshal(this);
                }
            }
        }

        /// <summary>
        /// Disposes every IDisposable related value under the lock, then clears the map. Disconnect
        /// afterwards stops remote calls from reaching this object.
        /// </summary>
        public virtual void Dispose()
        {
            List<string> keys;
            lock (_relateds)
            {
                keys = new List<string>();
                keys.AddRange(_relateds.Keys);
                foreach (string key in keys)
                {
                    object data = _relateds[key];
                    if (data is IDisposable)
                    {
                        (data as IDisposable).Dispose();
                    }
                }
                _relateds.Clear();
            }

            RemotingServices.Disconnect(this);
        }

        public string RemotingAppName
        {
            get
            {
                return RemotingConfiguration.ApplicationName;
            }
        }

        public int Level { get; set; }

        /// <summary>
        /// A null value removes the key, so GetRelated then returns null, as for a key never set.
        /// </summary>
        public void SetRelated(string key, object data)
        {
            if (data == null)
            {
                lock (_relateds)
                {
                    _relateds.Remove(key);
                }
            }
            else
            {
                lock (_relateds)
                {
                    _relateds[key] = data;
                }
            }
        }
        public object GetRelated(string key)
        {
            object value;
            _relateds.TryGetValue(key, out value);
            return value;
        }
    }

    public class Entity<T> : Entity
    {
        public Entity() : base(typeof(T)) { }
    }
}
