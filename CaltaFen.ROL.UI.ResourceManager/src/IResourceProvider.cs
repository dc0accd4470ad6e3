using System.Web;

namespace CaltaFen.ROL.UI.ResourceManager
{
    /// <summary>
    /// 处理自定义资源的请求
    /// </summary>
    public interface IResourceProvider
    {
        /// <summary>
        /// 获取资源的响应体,该对象被认为应该缓存在Hash表中.
        /// </summary>
        /// <param name="context">Http上下文对象</param>
        ResourceResponse GetSource(HttpContext context);
    }

}
