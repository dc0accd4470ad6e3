// Example for CaltaFen.RemoteLoader (009): loads the assemblies given into a separate domain through
// ScriptRemoteLoader, prints their types and unloads the domain.
// Usage: mono RemoteLoaderExample.exe <assembly path>...
using System;
using System.IO;
using System.Reflection;
using CaltaFen.RemoteLoader;

namespace RemoteLoaderExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: RemoteLoaderExample <assembly path>...");
                return 1;
            }
            // The loader finds its own dll in the folder given, which must end with a separator.
            string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            ScriptRemoteLoader loader = new ScriptRemoteLoader("RemoteLoaderExample", dir);
            foreach (string path in args)
            {
                Assembly assembly = loader.LoadAssembly(Path.GetFullPath(path));
                if (assembly == null)
                {
                    Console.WriteLine("cannot load {0}", path);
                    continue;
                }
                Console.WriteLine("{0}", assembly.FullName);
                foreach (Type type in assembly.GetExportedTypes())
                    Console.WriteLine("  {0}", type.FullName);
            }
            loader.Unload();
            Console.WriteLine("domain unloaded");
            return 0;
        }
    }
}
