/*
 * Uses the same layered layout as DefineServer, but for entity types. When an EntityMarshal is
 * constructed in this AppDomain, it is the local store. Otherwise a private internal EntityServer
 * sits in front of the out-of-domain marshal. An optional parent comes from UI.EntityServerUrl.
 * Level counts how many servers sit above this one. NewEntity tries the local stores and then the
 * parent, and does not cache parent results.
 */
using System;
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Engine;
using CaltaFen.ROL.UI.Core.Servers.Internals;
using CaltaFen.ROL.UI.Core.Servers.Marshals;

namespace CaltaFen.ROL.UI.Core.Servers.Servers
{
    public class EntityServer : IEntityServer
    {

        private readonly Internals.EntityServer _entityServer;

        private readonly EntityMarshal _entityMarshal;

        public IEntityMarshal Parent { get; private set; }

        public EntityServer()
        {
            string entityServerUrl = Engine.Engine.AppSettings["UI.EntityServerUrl"];
            if (!string.IsNullOrEmpty(entityServerUrl))
            {
                Parent = (IEntityMarshal)Activator.GetObject(typeof(IEntityMarshal), entityServerUrl);
                // Reading Parent.Level is a call on the remote object, so with a URL set the
                // constructor contacts the parent immediately.
                Level = Parent.Level + 1;
            }

            _entityMarshal = new EntityMarshal();
            if (!EntityMarshal.Local)
            {
                _entityServer = new Internals.EntityServer();

                if (Parent == null)
                {
                    Parent= _entityMarshal;                   
                }
                // Recomputed because Parent may have switched to the marshal. Example: with no URL
                // and a marshal whose Level is 0, this server's Level becomes 1.
                Level = Parent.Level + 1;
            }
            else
            {
                // In the local layout, the marshal carries the depth so that servers one level
                // down can read it: 0 with no parent, or the parent's level plus one. This
                // server's own Level keeps the value set above, or 0 when no URL is set.
                _entityMarshal.Level = Parent == null ? 0 : Parent.Level + 1;
            }
        }

        public void Dispose()
        {
            if (EntityMarshal.Local)
            {
                _entityMarshal.Dispose();
            }

            if (_entityServer != null)
            {
                _entityServer.Dispose();
            }
        }

        public void Register<T>(Type entityImplementType, params object[] args)
        {
            if (EntityMarshal.Local)
            {
                _entityMarshal.Register<T>(entityImplementType,args);
            }
            else
            {
                _entityServer.Register<T>(entityImplementType, args);
            }
        }

        public void UnRegister<T>(params object[] args)
        {
            if (EntityMarshal.Local)
            {
                _entityMarshal.UnRegister<T>(args);
            }
            else
            {
                _entityServer.UnRegister<T>(args);
            }
        }

        public ObjRef NewEntity<T>(params object[] args)
        {
            ObjRef ot;

            if (EntityMarshal.Local)
            {
                ot= _entityMarshal.NewEntity<T>(args);
            }
            else
            {
                ot= _entityServer.NewEntity<T>(args) ?? _entityMarshal.NewEntity<T>(args);
            }

            if (ot == null && Parent != null)
            {
                // Parent results are returned as they are and not registered here, so each local
                // miss repeats the parent call.
                ot = Parent.NewEntity<T>(args);
            }
            return ot;
        }

        public int Level { get; set; }
    }
}
