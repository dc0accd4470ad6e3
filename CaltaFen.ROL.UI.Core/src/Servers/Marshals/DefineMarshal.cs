/*
 * Remotable front for one static DefineServer that every instance in the AppDomain shares. Each
 * member forwards to it, so definitions registered through any instance are visible through all of
 * them. The static Local flag records whether an instance was constructed in this AppDomain.
 * Servers.DefineServer reads that flag to choose its store.
 */
using System;
using System.Runtime.Remoting.Lifetime;
using CaltaFen.ROL.UI.Core.Defines;
using CaltaFen.ROL.UI.Core.Servers.Internals;

namespace CaltaFen.ROL.UI.Core.Servers.Marshals
{
    public class DefineMarshal : MarshalByRefObject, IDefineMarshal
    {
        private static readonly DefineServer DefineServer = new DefineServer();

        public static bool Local { get; private set; }

        static DefineMarshal()
        {
            Local = false;
        }
        public DefineMarshal()
        {
            Local = true;
        }

        public Define GetDefine(string id)
        {
            return DefineServer.GetDefine(id);
        }

        public void Register(Define define)
        {
            DefineServer.Register(define);
        }

        public void UnRegister(string id)
        {
            DefineServer.UnRegister(id);
        }

        public void Clear()
        {
           DefineServer.Clear();
        }

        public void Load<T>(string jsonData) where T : Define
        {
             DefineServer.Load<T>(jsonData);
        }

        public string Save<T>() where T : Define
        {
           return DefineServer.Save<T>();
        }

        public string GenerationCode<T>(string codeType) where T : Define
        {
            return DefineServer.GenerationCode<T>(codeType);
        }

        public void Save()
        {
            DefineServer.Save();
        }

        public EventHandler OnSave
        {
            // Only adds handlers. There is no getter and no way to remove a handler through this
            // property.
            set { DefineServer.OnSave += value; }
        }


        public void Dispose()
        {
            // Disposes the shared static server, which affects every instance in the AppDomain.
            DefineServer.Dispose();
        }

        public override object InitializeLifetimeService()
        {
            // A null lease means the remoting lifetime service never expires this object while its
            // domain is alive.
            return null;
        }
    }
}
