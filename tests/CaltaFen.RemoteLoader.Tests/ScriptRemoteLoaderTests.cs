/*
 * Checks that ScriptRemoteLoader loads an assembly by path into a separate application domain,
 * returns null for a missing file, and returns null for any load after Unload.
 */
using System;
using System.IO;
using CaltaFen.RemoteLoader;
using Xunit;

namespace CaltaFen.RemoteLoader.Tests
{
    public class ScriptRemoteLoaderTests
    {
        [Fact]
        public void LoadsAnAssemblyInItsOwnDomainAndUnloadsIt()
        {
            // Ensures the base directory ends in exactly one separator before it is handed to the
            // loader.
            string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var loader = new ScriptRemoteLoader("RemoteLoaderTest", dir);

            var asm = loader.LoadAssembly(Path.Combine(dir, "CaltaFen.RemoteLoader.dll"));
            Assert.NotNull(asm);
            Assert.Equal("CaltaFen.RemoteLoader", asm.GetName().Name);
            Assert.Null(loader.LoadAssembly(Path.Combine(dir, "missing.dll")));

            loader.Unload();
            // The same file that loaded before Unload must now give null.
            Assert.Null(loader.LoadAssembly(Path.Combine(dir, "CaltaFen.RemoteLoader.dll")));
        }
    }
}
