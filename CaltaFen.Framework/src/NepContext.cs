// CaltaFen.Nep's link from a context to the ROL session context. It returns 005's ROLContext,
// so it lives in this assembly: CaltaFen.Nep cannot reference CaltaFen.Framework, which uses it.
using CaltaFen.Framework;

namespace CaltaFen.Nep
{
    public static class Context
    {
        private const string SessionKey = "ROL_Context";

        /// <summary>
        /// The ROLContext of the context's session and user, made on first use and kept in the
        /// session; a context without a session gets a new one each time.
        /// </summary>
        public static ROLContext GetRolContext(IContext context)
        {
            IContextSession session = context.Session;
            ROLContext rolContext = session == null ? null : session[SessionKey] as ROLContext;
            if (rolContext == null || rolContext.UserName != context.UserName)
            {
                rolContext = ROLContext.NewInstance(session == null ? null : session.SessionId, context.UserName, false);
                if (session != null)
                    session[SessionKey] = rolContext;
            }
            return rolContext;
        }
    }
}

namespace CaltaFen.Nep.Extensions
{
    public static class ContextExtensions
    {
        public static ROLContext GetRolContext(this IContext context)
        {
            return Context.GetRolContext(context);
        }
    }
}
