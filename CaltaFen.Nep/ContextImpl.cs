using System;
using System.Diagnostics;
using System.Threading;
using CaltaFen.Nep.Async;
using CaltaFen.Nep.DA;
using CaltaFen.Nep.Logging;

namespace CaltaFen.Nep
{
    /// <summary>
    /// The context a request or job runs in.
    /// </summary>
    public class ContextImpl : IContext, IAsyncHandler
    {
        public ContextImpl(IDao dao, IContextSession session, string userName)
        {
            Dao = dao;
            Session = session;
            UserName = userName;
        }

        public IDao Dao { get; private set; }

        public IContextSession Session { get; private set; }

        public string UserName { get; private set; }

        public void MarkException(Exception ex)
        {
            Trace.TraceError("{0} {1}: {2}", DateTime.Now, UserName, ex);
        }

        public void LogInsideTransaction(ILogInfo logInfo)
        {
            logInfo.Write(this);
        }

        /// <summary>
        /// Runs the action on a pool thread, in a context of its own over the same data access,
        /// session and user; that context is current on the thread while the action runs.
        /// </summary>
        public void AsyncDo(Action<IContext> action)
        {
            ContextImpl context = new ContextImpl(Dao, Session, UserName);
            ThreadPool.QueueUserWorkItem(state =>
            {
                AppUtils.CurrentContext = context;
                try
                {
                    action(context);
                }
                catch (Exception ex)
                {
                    context.MarkException(ex);
                }
                finally
                {
                    AppUtils.CurrentContext = null;
                }
            });
        }
    }
}
