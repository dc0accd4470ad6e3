using System;
using System.Collections.Generic;
using System.Web;
using CaltaFen.Nep.DA;

namespace CaltaFen.Nep
{
    /// <summary>
    /// Gives the context of the running request (kept in HttpContext.Items) or, outside a
    /// request, of the running thread. It is null until one is set.
    /// </summary>
    public static class AppUtils
    {
        private const string ItemKey = "CaltaFen.Nep.CurrentContext";

        [ThreadStatic]
        private static IContext _threadContext;

        public static IContext CurrentContext
        {
            get
            {
                HttpContext http = HttpContext.Current;
                if (http != null)
                    return http.Items[ItemKey] as IContext;
                return _threadContext;
            }
            set
            {
                HttpContext http = HttpContext.Current;
                if (http != null)
                    http.Items[ItemKey] = value;
                else
                    _threadContext = value;
            }
        }

        private static readonly Dictionary<string, RequestSession> Sessions = new Dictionary<string, RequestSession>();

        /// <summary>
        /// Runs the action in a context of its own over the configured database, whose session
        /// belongs to the given one: the same session id finds the same values again, until the
        /// owner's session is abandoned or times out. The context is current while the action runs.
        /// </summary>
        public static void DoRequest<T>(ISessionX session, Action<IContext, T> action, T arg)
        {
            RequestSession contextSession = RequestSession.Of(session);
            HttpContext http = HttpContext.Current;
            string userName = http == null || http.User == null ? null : http.User.Identity.Name;
            IContext previous = CurrentContext;
            CurrentContext = new ContextImpl(new Dao(Dao.DefaultConnectionName), contextSession, userName);
            try
            {
                action(CurrentContext, arg);
            }
            finally
            {
                CurrentContext = previous;
            }
        }

        /// <summary>
        /// The values kept for a session of someone else's; abandoning it abandons that session too.
        /// </summary>
        private sealed class RequestSession : KeyValueSession
        {
            private ISessionX _owner;
            private DateTime _lastAccess;
            private bool _abandoned;

            private RequestSession(string sessionId) : base(sessionId)
            {
            }

            internal static RequestSession Of(ISessionX owner)
            {
                DateTime now = DateTime.Now;
                List<RequestSession> expired = new List<RequestSession>();
                RequestSession session;
                lock (Sessions)
                {
                    foreach (RequestSession kept in Sessions.Values)
                    {
                        if (kept._owner.Timeout >= 0 && now - kept._lastAccess > TimeSpan.FromMinutes(kept._owner.Timeout))
                            expired.Add(kept);
                    }
                    foreach (RequestSession kept in expired)
                        Sessions.Remove(kept.SessionId);
                    if (!Sessions.TryGetValue(owner.SessionId, out session))
                    {
                        session = new RequestSession(owner.SessionId);
                        Sessions[owner.SessionId] = session;
                    }
                    session._owner = owner;
                    session._lastAccess = now;
                }
                foreach (RequestSession kept in expired)
                    kept.Abandon();
                return session;
            }

            public override void Abandon()
            {
                lock (Sessions)
                {
                    if (_abandoned)
                        return;
                    _abandoned = true;
                    RequestSession kept;
                    if (Sessions.TryGetValue(SessionId, out kept) && kept == this)
                        Sessions.Remove(SessionId);
                }
                base.Abandon();
                _owner.Abandon();
            }
        }
    }
}
