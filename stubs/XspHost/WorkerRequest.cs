// Part of the xsp4 stand-in (see Program.cs): one request as System.Web's HttpWorkerRequest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;

namespace XspHost
{
    internal sealed class WorkerRequest : HttpWorkerRequest
    {
        private readonly Exchange _exchange;
        private readonly string _root;
        private readonly int _port;
        private readonly string _method;
        private readonly string _rawUrl;
        private readonly string _path;
        private readonly string _query;
        private readonly string _remote;
        private readonly string[][] _headers;
        private readonly byte[] _body;

        private int _status = 200;
        private string _statusDescription = "OK";
        private readonly List<string[]> _responseHeaders = new List<string[]>();
        private readonly MemoryStream _responseBody = new MemoryStream();
        private bool _sent;

        internal readonly ManualResetEvent Completed = new ManualResetEvent(false);

        internal WorkerRequest(Exchange exchange, string root, int port)
        {
            _exchange = exchange;
            _root = root;
            _port = port;
            _method = exchange.Method;
            _rawUrl = exchange.RawUrl;
            _remote = exchange.RemoteAddress;
            _headers = exchange.Headers;
            _body = exchange.ReadBody();
            int q = _rawUrl.IndexOf('?');
            _path = HttpUtility.UrlDecode(q < 0 ? _rawUrl : _rawUrl.Substring(0, q));
            _query = q < 0 ? string.Empty : _rawUrl.Substring(q + 1);
        }

        public override string GetUriPath() { return _path; }
        public override string GetQueryString() { return _query; }
        public override byte[] GetQueryStringRawBytes() { return Encoding.UTF8.GetBytes(_query); }
        public override string GetRawUrl() { return _rawUrl; }
        public override string GetHttpVerbName() { return _method; }
        // HTTP/1.0, so that System.Web doesn't chunk a flushed reply: Exchange.Send sends the whole body with its length.
        public override string GetHttpVersion() { return "HTTP/1.0"; }
        public override string GetRemoteAddress() { return _remote; }
        /// <summary>
        /// Always 0 here, whatever port the client actually used.
        /// </summary>
        public override int GetRemotePort() { return 0; }
        /// <summary>
        /// Local address and server name are fixed values, not read from the connection or the
        /// request.
        /// </summary>
        public override string GetLocalAddress() { return "127.0.0.1"; }
        public override int GetLocalPort() { return _port; }
        public override string GetServerName() { return "localhost"; }
        public override string GetProtocol() { return "http"; }
        public override string GetAppPath() { return "/"; }
        public override string GetAppPathTranslated() { return _root + Path.DirectorySeparatorChar; }
        public override string GetFilePath() { return _path; }
        public override string GetFilePathTranslated() { return MapPath(_path); }
        public override string GetPathInfo() { return string.Empty; }

        public override string MapPath(string virtualPath)
        {
            string relative = (virtualPath ?? "/").TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(_root, relative);
        }

        private string Header(string name)
        {
            foreach (string[] header in _headers)
            {
                if (string.Equals(header[0], name, StringComparison.OrdinalIgnoreCase))
                    return header[1];
            }
            return null;
        }

        public override string GetKnownRequestHeader(int index)
        {
            return Header(GetKnownRequestHeaderName(index));
        }

        public override string GetUnknownRequestHeader(string name)
        {
            return Header(name);
        }

        public override string[][] GetUnknownRequestHeaders()
        {
            var result = new List<string[]>();
            foreach (string[] header in _headers)
            {
                if (GetKnownRequestHeaderIndex(header[0]) < 0)
                    result.Add(header);
            }
            return result.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() { return _body; }
        public override int GetPreloadedEntityBodyLength() { return _body.Length; }
        public override int GetTotalEntityBodyLength() { return _body.Length; }
        public override bool IsEntireEntityBodyIsPreloaded() { return true; }
        /// <summary>
        /// Always 0: the constructor already read the whole body and reports it as fully preloaded,
        /// so there is never more to read.
        /// </summary>
        public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            _status = statusCode;
            _statusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            _responseHeaders.Add(new[] { GetKnownResponseHeaderName(index), value });
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            _responseHeaders.Add(new[] { name, value });
        }

        public override void SendResponseFromMemory(byte[] data, int length)
        {
            _responseBody.Write(data, 0, length);
        }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var file = File.OpenRead(filename))
            {
                file.Seek(offset, SeekOrigin.Begin);
                var buffer = new byte[length < 0 ? file.Length - offset : length];
                int read = file.Read(buffer, 0, buffer.Length);
                _responseBody.Write(buffer, 0, read);
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Empty: output stays in memory and goes out in one piece only at EndOfRequest, so nothing
        /// reaches the client while the page is still running.
        /// </summary>
        public override void FlushResponse(bool finalFlush)
        {
        }

        public override void EndOfRequest()
        {
            if (!_sent)
            {
                _sent = true;
                try
                {
                    _exchange.Send(_status, _statusDescription, _responseHeaders.ToArray(), _responseBody.ToArray());
                }
                finally
                {
                    Completed.Set();
                }
            }
        }
    }
}
