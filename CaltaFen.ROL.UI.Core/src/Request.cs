/*
 * Serializable holder for a request's session id. The id is set only by the constructor.
 */
using System;

namespace CaltaFen.ROL.UI.Core
{
    [Serializable]
    public class Request
    {
        public string SessionId { get; private set;}

        public Request(string sessionId)
        {
            SessionId = sessionId;
        }
    }
}
