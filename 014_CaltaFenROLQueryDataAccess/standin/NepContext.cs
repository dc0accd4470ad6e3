// Stand-in, inside this assembly only, for 005's session context: CaltaFen.Nep.Context and the
// GetRolContext extension (005_CaltaFenFramework/src/NepContext.cs), ROLContext and
// IResIntegrateRegist. 005 keeps those files out of its build until 006's authority model is in
// it (they now miss only com.miletra.authority.impl.FreeJudgerImpl). It gives the members 014
// reads, the way ROLContext does: the session id, the user id from ROLUserInfo, the shared
// ROLInstance, and authority tickets made by Integration.Default and kept per context.
// Remove this file (and its line in the csproj) when 005 builds these files.
using System.Collections.Generic;
using com.miletra.authority;
using com.miletra.authority.impl;
using CaltaFen.Nep;

namespace CaltaFen.Framework
{
    internal class ROLContext
    {
        internal static readonly ROLInstance DefaultInstance = new ROLInstance();

        private readonly Dictionary<string, AuthorityTicket> _authTickets = new Dictionary<string, AuthorityTicket>();
        private ROLUserInfo _userInfo;

        internal ROLContext(string sessionId, string userName)
        {
            Instance = DefaultInstance;
            SessionID = sessionId;
            UserName = userName;
        }

        public ROLInstance Instance { get; private set; }
        public string SessionID { get; private set; }
        public string UserName { get; private set; }

        public int UserID
        {
            get
            {
                if (_userInfo == null && !string.IsNullOrEmpty(UserName))
                    _userInfo = ROLUserInfo.QueryUserInfo(UserName);
                return _userInfo != null ? _userInfo.ID : 0;
            }
        }

        public AuthorityTicket GetAuthorityTicket(string resourceCategoryKey)
        {
            AuthorityTicket ticket;
            if (!_authTickets.TryGetValue(resourceCategoryKey, out ticket) || ticket == null)
            {
                ticket = Integration.Default.createTicket(UserID, resourceCategoryKey);
                _authTickets[resourceCategoryKey] = ticket;
            }
            return ticket;
        }
    }

    internal interface IResIntegrateRegist
    {
        void IntegrateRegist(AuthorityIntegration integration, IContext context);
    }
}

namespace CaltaFen.Nep
{
    using CaltaFen.Framework;

    internal static class Context
    {
        private const string SessionKey = "ROL_Context";

        internal static ROLContext GetRolContext(IContext context)
        {
            IContextSession session = context.Session;
            ROLContext rolContext = session == null ? null : session[SessionKey] as ROLContext;
            if (rolContext == null || rolContext.UserName != context.UserName)
            {
                rolContext = new ROLContext(session == null ? null : session.SessionId, context.UserName);
                if (session != null)
                    session[SessionKey] = rolContext;
            }
            return rolContext;
        }
    }
}

namespace CaltaFen.Nep.Extensions
{
    using CaltaFen.Framework;

    internal static class ContextExtensions
    {
        internal static ROLContext GetRolContext(this IContext context)
        {
            return Context.GetRolContext(context);
        }
    }
}
