/*
 * Copies the web site into a temporary folder and serves it under mono on a free loopback port for
 * real HTTP requests, then kills the server and deletes the folder when disposed. The constructor
 * copies web.config and the output's assemblies, picks a port, launches XspHost.exe and waits for
 * its first output line. Url and WriteFile then address that port and that folder. SiteCollection
 * shares one instance across the tests in the "site" collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace CaltaFen.ROL.UI.Model.Tests
{
    /// <summary>
    /// The site (web/web.config and the assemblies, with this test assembly's models) served on a
    /// free localhost port by the xsp4 stand-in, for the tests' real HTTP requests.
    /// </summary>
    public sealed class Site : IDisposable
    {
        private readonly Process _server;
        private readonly string _root;

        public Site()
        {
            string output = AppDomain.CurrentDomain.BaseDirectory;
            // A new GUID for each instance keeps the folders of separate sites apart.
            _root = Path.Combine(Path.GetTempPath(), "rol-site-" + Guid.NewGuid().ToString("N"));
            string bin = Path.Combine(_root, "bin");
            Directory.CreateDirectory(bin);
            File.Copy(Path.Combine(output, "site", "web.config"), Path.Combine(_root, "web.config"));
            foreach (string file in Directory.GetFiles(output, "*.dll"))
            {
                string name = Path.GetFileName(file);
                // Test-runner assemblies are skipped; every other DLL in the output goes into bin.
                if (name.StartsWith("xunit", StringComparison.OrdinalIgnoreCase) || name.StartsWith("Microsoft.TestPlatform")
                    || name.StartsWith("Microsoft.VisualStudio") || name.StartsWith("testhost"))
                    continue;
                File.Copy(file, Path.Combine(bin, name));
            }

            // Binding to port 0 lets the operating system choose a free port, and the listener is
            // stopped straight away so the server can bind that port itself.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _server = Process.Start(new ProcessStartInfo("mono",
                string.Format("\"{0}\" --port {1} --root \"{2}\"", Path.Combine(output, "XspHost.exe"), Port, _root))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // Blocks until the server writes its first line. If output ends or the line does not
            // start with Listening, the constructor throws with the server's error output
            // attached.
            string line = _server.StandardOutput.ReadLine();
            if (line == null || !line.StartsWith("Listening"))
                throw new Exception("the site did not start: " + line + _server.StandardError.ReadToEnd());
        }

        public int Port { get; private set; }

        public string Url(string path)
        {
            return "http://localhost:" + Port + "/" + path;
        }

        public void WriteFile(string path, string content)
        {
            // Turns forward slashes into the platform's separator and creates any missing folders,
            // so a test can write a file at any depth under the root.
            string file = Path.Combine(_root, path.Replace('/', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
        }

        public void Dispose()
        {
            // An InvalidOperationException from a server that has already exited is ignored, and
            // WaitForExit allows up to 5 seconds for the process to end.
            try
            {
                _server.Kill();
                _server.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
            try
            {
                // An IOException while deleting leaves the folder behind instead of failing
                // disposal.
                Directory.Delete(_root, true);
            }
            catch (IOException)
            {
            }
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
