/*
 * Base handler that combines both behaviours. It installs gzip when the client accepts it, then
 * answers a matching conditional GET with 304, and only otherwise runs ProcessHttpContext.
 */
using System.Web;

namespace CaltaFen.ROL.UI.ResourceManager.HttpHandlers
{
    /// <summary>
    /// 搞一个基类,该类的处理过程能够压缩和缓存.
    /// </summary>
    public abstract class CachedAndGzipedHandler : IHttpHandler
    {
        #region IHttpHandler 成员

        /// <summary>
        /// 是否允许服务重用
        /// </summary>
        public abstract bool IsReusable { get; }

        /// <summary>
        /// 处理Http上下文
        /// </summary>
        /// <param name="context">上下文</param>
        protected abstract void ProcessHttpContext(HttpContext context);
        /// <summary>
        /// 处理请求,支持静态资源压缩和缓存
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // Compression is set up first so that the body a subclass writes later passes through
            // the gzip filter.
            ResourceResponseUtil.CompressResponse(context);
            if (!ResourceResponseUtil.TryGetCacheFromBrowse(context))
            {
                this.ProcessHttpContext(context);
            }
        }
        #endregion

    }
}
