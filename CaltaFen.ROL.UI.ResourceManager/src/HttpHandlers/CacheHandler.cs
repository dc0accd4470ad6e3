/*
 * Base handler that answers conditional GETs itself: when the browser's If-Modified-Since matches
 * the launch time, it sends a 304 and never calls ProcessHttpContext.
 */
using System.Web;

namespace CaltaFen.ROL.UI.ResourceManager.HttpHandlers
{
    /// <summary>
    /// 支持缓存的扩展.
    /// </summary>
    public abstract class CacheHandler : IHttpHandler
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
        /// 处理请求,支持静态资源缓存
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // Cache headers are set inside this call whether or not it matches, so a full response
            // also carries them.
            if (!ResourceResponseUtil.TryGetCacheFromBrowse(context))
            {
                this.ProcessHttpContext(context);
            }
        }
        #endregion

    }
}
