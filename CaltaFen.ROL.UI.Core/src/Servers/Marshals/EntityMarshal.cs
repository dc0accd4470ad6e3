/*
 * Remotable front for one static EntityServer that all instances in the AppDomain share; it
 * forwards entity type registration and creation to that server. Each instance carries its own
 * Level, which Servers.EntityServer sets from its parent's Level.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using CaltaFen.ROL.UI.Core.Servers.Internals;

namespace CaltaFen.ROL.UI.Core.Servers.Marshals
{
    public class EntityMarshal : MarshalByRefObject, IEntityMarshal
    {
        private static readonly EntityServer EntityServer = new EntityServer();

        /// <summary>
        /// 是否是本地服务
        /// </summary>
        public static bool Local { get; private set; }

        static EntityMarshal()
        {
            Local = false;
        }

        public EntityMarshal()
        {
            Local = true;
        }

        public void Dispose()
        {
            // Disposes the static shared server, which affects every instance in this AppDomain.
            EntityServer.Dispose();
        }

        /// <summary>
        /// 注册Entity对象
        /// </summary>
        /// <typeparam name="T">Entity的类型接口</typeparam>
        /// <param name="entityImplementType">Entity的类型实现</param>
        /// <param name="args">T为泛型类的泛型类型</param>
        public void Register<T>(Type entityImplementType, params object[] args)
        {
            EntityServer.Register<T>(entityImplementType, args);            
        }

        public void UnRegister<T>(params object[] args)
        {
            EntityServer.UnRegister<T>(args);
        }

        public ObjRef NewEntity<T>(params object[] args)
        {
            // Returns a reference to the new entity rather than the object itself.
            // Servers.EntityServer moves on to other stores when this comes back null.
            return EntityServer.NewEntity<T>(args);
        }

        public int Level { get; set; }
    }
}
