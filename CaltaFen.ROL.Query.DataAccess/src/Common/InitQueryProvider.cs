/*
 * Starts a background task the first time this type is used. The task waits six seconds, then sets
 * up the default authority integration and the query cache, ignoring any exception.
 */
using System.Threading;
using CaltaFen.Nep;
using CaltaFen.Nep.Async;
using CaltaFen.ROL.Authority;
using CaltaFen.ROL.Query.DataAccess.Cache;

namespace CaltaFen.ROL.Query.DataAccess.Common
{
    public class InitQueryProvider
    {
        /// <summary>
        /// A static constructor runs once per application domain, on first access to
        /// InitQueryProvider.
        /// </summary>
        static InitQueryProvider()
        {
            ((IAsyncHandler)AppUtils.CurrentContext).AsyncDo(StartInit);
        }

        public static void StartInit(IContext context)
        {
            Thread.Sleep(6000);
            try
            {
                ROLAuthorityIntegration.InitDefaultIntegration();
                QueryCacheFactory.QueryCache(context);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
