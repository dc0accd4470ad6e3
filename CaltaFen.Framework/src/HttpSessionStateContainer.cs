using System;
using System.Collections.Generic;
using System.Web.SessionState;
using CaltaFen.Nep;

namespace CaltaFen.Framework
{
    /// <summary>
    /// Keeps the session states put into it, by session id, so work done outside a request can
    /// reach them. States are held weakly: an ended session is not kept alive.
    /// </summary>
    internal abstract class HttpSessionStateContainer
    {
        private readonly Dictionary<string, WeakReference> _states = new Dictionary<string, WeakReference>();

        protected void PutSessionState(HttpSessionState httpSessionState)
        {
            Put(httpSessionState.SessionID, httpSessionState);
        }

        protected void PutSessionState(IKeyValue session, string sessionId)
        {
            Put(sessionId, session);
        }

        private void Put(string sessionId, object state)
        {
            lock (_states)
            {
                _states[sessionId] = new WeakReference(state);
            }
        }

        /// <summary>
        /// The states still alive; those that are gone are dropped.
        /// </summary>
        protected List<object> GetSessionStates()
        {
            var states = new List<object>();
            lock (_states)
            {
                foreach (var pair in new List<KeyValuePair<string, WeakReference>>(_states))
                {
                    object state = pair.Value.Target;
                    if (state == null)
                        _states.Remove(pair.Key);
                    else
                        states.Add(state);
                }
            }
            return states;
        }

        /// <summary>
        /// The state of that session, or null.
        /// </summary>
        protected object GetSessionStates(string sessionId)
        {
            lock (_states)
            {
                WeakReference reference;
                return sessionId != null && _states.TryGetValue(sessionId, out reference) ? reference.Target : null;
            }
        }
    }
}
