/*
 * Base handler that gzips the response when the client accepts it and then always runs
 * ProcessHttpContext. It never answers with a 304.
 */
using System.Web;
namespace CaltaFen.ROL.UI.ResourceManager.HttpHandlers
{
    /// <summary>
    /// 搞一个基类,用于解决处理器的压缩问题.
    /// </summary>
    public abstract class GzipCompressHandler : IHttpHandler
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
        /// 处理请求,支持压缩
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // The filter must be in place before the subclass writes any output.
            ResourceResponseUtil.CompressResponse(context);
            this.ProcessHttpContext(context);
        }
        #endregion
       
    }
}
