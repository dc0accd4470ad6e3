/*
 * Serves as a SOAP 1.1 test endpoint. The constructor probes a free port with a port-0
 * TcpListener, starts an HttpListener on that prefix and begins a background serving thread. That
 * thread handles one request at a time: it reads the body as UTF-8, passes the unquoted SOAPAction
 * and the body to the handler, and wraps the reply in an envelope. Dispose closes the listener,
 * which ends the serving loop.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CaltaFen.ROL.Client.WebService.Tests
{
    /// <summary>
    /// A small SOAP 1.1 listener on 127.0.0.1 at a free port. Each request's SOAPAction and body go
    /// to the handler, whose reply body is sent back inside a SOAP envelope.
    /// </summary>
    internal sealed class SoapListener : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Func<string, string, string> handler;
        /// <summary>
        /// A background thread does not keep the process alive if the loop never exits.
        /// </summary>
        private readonly Thread thread;

        public SoapListener(Func<string, string, string> handler)
        {
            this.handler = handler;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end in a slash, and callers append service paths to
            // BaseUrl.
            BaseUrl = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public string BaseUrl { get; private set; }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once the listener is closed, and returning ends the thread.
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                string request;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    request = reader.ReadToEnd();
                // The handler runs on this thread, not the test's; a missing SOAPAction header
                // becomes "", and the surrounding quotes are trimmed.
                string body = handler((ctx.Request.Headers["SOAPAction"] ?? "").Trim('"'), request);
                byte[] bytes = Encoding.UTF8.GetBytes(
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                    "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                    "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
                    "<soap:Body>" + body + "</soap:Body></soap:Envelope>");
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                // The length comes from the UTF-8 bytes rather than the string, because non-ASCII
                // characters take more than one byte.
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
