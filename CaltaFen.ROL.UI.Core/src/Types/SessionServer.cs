using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Entitys;

namespace CaltaFen.ROL.UI.Core.Servers.Servers
{
    /// <summary>
    /// Keeps a session entity for each session id; with the appSetting UI.SessionServerUrl it
    /// asks the session server there instead.
    /// </summary>
    public class SessionServer : ISessionServer
    {
        private readonly Dictionary<string, SessionEntity> _sessions = new Dictionary<string, SessionEntity>();

        public ISessionServer Parent { get; private set; }

        public SessionServer()
        {
            string sessionServerUrl = Engine.Engine.AppSettings[Config.SessionServerUrlKey];
            if (!string.IsNullOrEmpty(sessionServerUrl))
            {
                Parent = (ISessionServer)Activator.GetObject(typeof(ISessionServer), sessionServerUrl);
            }
        }

        /// <summary>
        /// A session that was disposed (abandoned) is replaced by a new one under the same id.
        /// </summary>
        public ObjRef GetSessionRef(string sessionId)
        {
            if (Parent != null)
            {
                return Parent.GetSessionRef(sessionId);
            }
            lock (_sessions)
            {
                SessionEntity session;
                if (!_sessions.TryGetValue(sessionId, out session) || RemotingServices.GetObjectUri(session) == null)
                {
                    session = new Engine.Session(sessionId);
                    _sessions[sessionId] = session;
                }
                return session.ObjRef;
            }
        }

        public void Dispose()
        {
            lock (_sessions)
            {
                foreach (SessionEntity session in _sessions.Values)
                {
                    session.Dispose();
                }
                _sessions.Clear();
            }
        }
    }
}
