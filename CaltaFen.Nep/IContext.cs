using System;
using CaltaFen.Nep.DA;
using CaltaFen.Nep.Logging;

namespace CaltaFen.Nep
{
    /// <summary>
    /// What a request or job runs in: its data access, session and user.
    /// </summary>
    public interface IContext
    {
        IDao Dao { get; }

        IContextSession Session { get; }

        string UserName { get; }

        /// <summary>
        /// Records an exception the caller has handled, so it is not lost.
        /// </summary>
        void MarkException(Exception ex);

        /// <summary>
        /// Writes a log entry through this context's data access.
        /// </summary>
        void LogInsideTransaction(ILogInfo logInfo);
    }
}
