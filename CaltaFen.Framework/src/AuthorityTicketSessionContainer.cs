/*
 * Keeps one shared container of sessions whose authority tickets can be cleared from outside the
 * request that owns them. PutSession admits a session, either an ASP.NET HttpSessionState or an
 * IKeyValue store, only when it already holds a ROL_AuthTickets entry, and hands it to the
 * inherited PutSessionState. ClearAuthorityTicket then walks the stored states, either all of them
 * or the one for a session ID, and empties each ticket dictionary in place.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using CaltaFen.Nep;
using com.miletra.authority;

namespace CaltaFen.Framework
{
    internal class AuthorityTicketSessionContainer : HttpSessionStateContainer
    {
        /// <summary>
        /// Private so that Instance is the one container; the static field below builds it when the
        /// type initializes.
        /// </summary>
        private AuthorityTicketSessionContainer() { }

        public static AuthorityTicketSessionContainer Instance
        {
            get
            {
                return _instance;
            }
        }

        private static readonly AuthorityTicketSessionContainer _instance = new AuthorityTicketSessionContainer();

        public void PutSession(IKeyValue session, string sessionId)
        {
            // Sessions without a ticket dictionary are not stored, so the clear methods only meet
            // states that had one when they were added.
            if (session == null || session["ROL_AuthTickets"] == null)
            {
                return;
            }
            PutSessionState(session, sessionId);
        }

        #region HttpSessionStateContainer 成员

        public void PutSession(HttpSessionState httpSessionState)
        {
            if (httpSessionState == null || httpSessionState["ROL_AuthTickets"] == null)
            {
                return;
            }
            PutSessionState(httpSessionState);
        }

        public void ClearAuthorityTicket()
        {
            // Each stored state is tested as HttpSessionState first and then as IKeyValue; a state
            // of any other kind is skipped.
            var states = GetSessionStates();
            foreach (var state in states)
            {
                var httpSessionState = state as HttpSessionState;
                if (httpSessionState != null)
                {
                    var authTickets = (Dictionary<string, AuthorityTicket>)httpSessionState["ROL_AuthTickets"];
                    if (authTickets != null)
                    {
                        // Clearing in place keeps the same dictionary object in the session, so
                        // code already holding it sees it empty; the cast throws if the entry is
                        // some other type.
                        authTickets.Clear();
                    }
                }
                else
                {
                    var keyValue = state as IKeyValue;
                    if (keyValue != null)
                    {
                        var authTickets = (Dictionary<string, AuthorityTicket>)keyValue["ROL_AuthTickets"];
                        if (authTickets != null)
                        {
                            authTickets.Clear();
                        }
                    }
                }
            }
        }

        public void ClearAuthorityTicket(string sessionID)
        {
            // Looks up a single state by ID; if the lookup yields no state, both type tests fail
            // and nothing is cleared.
            var state = GetSessionStates(sessionID);
            var httpSessionState = state as HttpSessionState;
            if (httpSessionState != null)
            {
                var authTickets = (Dictionary<string, AuthorityTicket>)httpSessionState["ROL_AuthTickets"];
                if (authTickets != null)
                {
                    authTickets.Clear();
                    return;
                }
            }
            else
            {
                var keyValue = state as IKeyValue;
                if (keyValue != null)
                {
                    var authTickets = (Dictionary<string, AuthorityTicket>)keyValue["ROL_AuthTickets"];
                    if (authTickets != null)
                    {
                        authTickets.Clear();
                    }
                }
            }
        }

        #endregion
    }
}
