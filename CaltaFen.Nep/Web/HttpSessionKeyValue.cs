/*
 * Adapts an ASP.NET session to the Nep session interface by forwarding each call to it, so the
 * values and the id stay in the ASP.NET session.
 */
using System.Web.SessionState;

namespace CaltaFen.Nep.Web
{
    /// <summary>
    /// The ASP.NET session seen as a Nep session.
    /// </summary>
    public class HttpSessionKeyValue : IContextSession
    {
        private readonly HttpSessionState _session;

        public HttpSessionKeyValue(HttpSessionState session)
        {
            _session = session;
        }

        public string SessionId { get { return _session.SessionID; } }

        public object this[string key]
        {
            get { return _session[key]; }
            set { _session[key] = value; }
        }

        public bool ContainsKey(string key)
        {
            // A key whose stored value is null counts as absent, since the session indexer gives
            // null both for that and for a missing key.
            return _session[key] != null;
        }

        public void Remove(string key)
        {
            _session.Remove(key);
        }

        public void Abandon()
        {
            _session.Abandon();
        }
    }
}
