// Stand-in for Debian's xsp4 web server (mono-xsp4 4.2): on this mono (6.8) xsp4 cannot start, its
// server classes need the Mono.Security TLS types that mono 6 removed. This serves one ASP.NET
// application from a folder over plain HTTP on localhost, through System.Web's own hosting
// (ApplicationHost, HttpRuntime), as xsp4 does.
//   mono XspHost.exe --port 8080 --root path/to/site
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web.Hosting;

namespace XspHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 8080;
            string root = ".";
            // Arguments are read in pairs and only --port and --root are known. Other xsp4 options
            // such as --address or --applications are ignored, and a lone flag shifts the pairs
            // after it.
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[i + 1]);
                else if (args[i] == "--root")
                    root = args[i + 1];
            }
            root = Path.GetFullPath(root);

            // The application's domain loads the host class from the site's bin folder.
            string bin = Path.Combine(root, "bin");
            Directory.CreateDirectory(bin);
            string self = typeof(Program).Assembly.Location;
            string copy = Path.Combine(bin, Path.GetFileName(self));
            if (!File.Exists(copy) || File.GetLastWriteTimeUtc(copy) < File.GetLastWriteTimeUtc(self))
                File.Copy(self, copy, true);

            AppHost host = CreateHost(root, port);
            object sync = new object();

            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on http://localhost:{0}/ (root {1})", port, root);
            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(state =>
                {
                    var exchange = new Exchange((HttpListenerContext)state);
                    try
                    {
                        AppHost current = host;
                        try
                        {
                            current.Process(exchange);
                        }
                        catch (AppDomainUnloadedException)
                        {
                            // ASP.NET unloads the application when its bin or web.config changes:
                            // start it again, as xsp4 does, and run the request there.
                            lock (sync)
                            {
                                if (host == current)
                                    host = CreateHost(root, port);
                                current = host;
                            }
                            current.Process(exchange);
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex);
                        exchange.Fail();
                    }
                }, context);
            }
            return 0;
        }

        private static AppHost CreateHost(string root, int port)
        {
            var host = (AppHost)ApplicationHost.CreateApplicationHost(typeof(AppHost), "/", root);
            host.Configure(root, port);
            return host;
        }
    }

    /// <summary>
    /// One request and its response, reached from the application's domain.
    /// </summary>
    public sealed class Exchange : MarshalByRefObject
    {
        private readonly HttpListenerContext _context;

        public Exchange(HttpListenerContext context)
        {
            _context = context;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public string Method { get { return _context.Request.HttpMethod; } }

        public string RawUrl { get { return _context.Request.RawUrl; } }

        public string RemoteAddress { get { return _context.Request.RemoteEndPoint.Address.ToString(); } }

        public string[][] Headers
        {
            get
            {
                var headers = _context.Request.Headers;
                var result = new string[headers.Count][];
                for (int i = 0; i < headers.Count; i++)
                    result[i] = new[] { headers.GetKey(i), headers.Get(i) };
                return result;
            }
        }

        public byte[] ReadBody()
        {
            if (!_context.Request.HasEntityBody)
                return new byte[0];
            using (var memory = new MemoryStream())
            {
                _context.Request.InputStream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        public void Send(int status, string description, string[][] headers, byte[] body)
        {
            HttpListenerResponse response = _context.Response;
            response.StatusCode = status;
            response.StatusDescription = description;
            foreach (string[] header in headers)
            {
                string name = header[0];
                if (name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)
                    || name.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase)
                    || name.Equals("Connection", StringComparison.OrdinalIgnoreCase)
                    || name.Equals("Keep-Alive", StringComparison.OrdinalIgnoreCase))
                    continue;
                if (name.Equals("Content-Type", StringComparison.OrdinalIgnoreCase))
                    response.ContentType = header[1];
                else
                    response.AppendHeader(name, header[1]);
            }
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        public void Fail()
        {
            try
            {
                _context.Response.StatusCode = 500;
                _context.Response.Close();
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Lives in the application's domain and hands each request to HttpRuntime.
    /// </summary>
    public sealed class AppHost : MarshalByRefObject
    {
        private string _root;
        private int _port;

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Configure(string root, int port)
        {
            _root = root;
            _port = port;
        }

        public void Process(Exchange exchange)
        {
            var request = new WorkerRequest(exchange, _root, _port);
            System.Web.HttpRuntime.ProcessRequest(request);
            request.Completed.WaitOne();
        }
    }
}
