/*
 * Loads assemblies into a separate AppDomain that shadow-copies its files, so they can later be
 * unloaded together. ScriptRemoteLoader creates that domain, builds a ScriptRemoteObject inside it
 * and calls it through the proxy returned by Unwrap. LoadAssembly forwards paths to that proxy,
 * and Unload clears the proxy before tearing the domain down.
 */
namespace CaltaFen.RemoteLoader
{
    using System;
    using System.Security;
    using System.Security.Permissions;
    using System.Security.Policy;
    using System.Reflection;
    using System.IO;
    using MethodInfo = System.Reflection.MethodInfo;
    public class ScriptRemoteObject : MarshalByRefObject
    {
        private byte[] loadFile(string filename)
        {
            using (System.IO.FileStream fs = new FileStream(filename, System.IO.FileMode.Open))
            {
                byte[] buffer = new byte[(int)fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                fs.Close();
                return buffer;
            }
        }
        private Assembly _assembly;
        public Assembly LoadAssembly(string fullName)
        {
            try
            {
                // Any load failure yields null instead of an exception, and it also replaces the
                // previously stored assembly.
                _assembly = Assembly.LoadFrom(fullName);
            }
            catch (Exception)
            {
                _assembly = null;
            }

            return _assembly;
        }
    }

    //加载Assembly的封装.
    public class ScriptRemoteLoader
    {
        public ScriptRemoteLoader(string domainName, string dllpath)
        {
            //need AppDomainSetup to setup DLL reload
            AppDomainSetup setup = new AppDomainSetup();
            setup.ShadowCopyFiles = "true";
            this._appDomain = AppDomain.CreateDomain(domainName, null, setup);
            this._appDomain.SetShadowCopyFiles();
            // dllpath is joined by plain concatenation, so it must end with a separator: "C:\bin\"
            // gives "C:\bin\CaltaFen.RemoteLoader.dll".
            var objectHandle = this._appDomain.CreateInstanceFrom(dllpath+"CaltaFen.RemoteLoader.dll", typeof(ScriptRemoteObject).FullName);
            this._remoteLoader = (ScriptRemoteObject)objectHandle.Unwrap();
        }

        public Assembly LoadAssembly(string fullName)
        {
            // After Unload clears the proxy, further calls return null instead of reaching the
            // unloaded domain.
            if (this._remoteLoader == null)
            {
                return null;
            }
            return this._remoteLoader.LoadAssembly(fullName);
        }

        public void Unload()
        {
            this._remoteLoader = null;
            AppDomain.Unload(this._appDomain);
            this._appDomain = null;
        }
        private AppDomain _appDomain;

        private ScriptRemoteObject _remoteLoader;
    }

}
