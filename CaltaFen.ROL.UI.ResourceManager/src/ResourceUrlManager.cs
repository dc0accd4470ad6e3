/*
 * Builds browser-ready URLs for the resource handler and for user controls. GetResourceUrl formats
 * name and type into the query string that ResourceService parses. ResolveControlUrl rewrites a
 * control path into a UserControl.aspx request. Both end in ResolveUrl, which swaps the ~ root
 * marker for the current request's application path.
 */
using System;
using System.Text;
using System.Web;

namespace CaltaFen.ROL.UI.ResourceManager
{
    /// <summary>
    /// 构建url的工具类.
    /// </summary>
    public static class ResourceUrlManager
    {
        /// <summary>
        /// ResourceService访问路径
        /// </summary>
        private const string ResourceUrl = "~/ResourceService.axd";

        /// <summary>
        /// 取得脚本资源路径
        /// </summary>
        public static string GetScriptResourceUrl(HttpContext context, string resourceName)
        {

            return GetResourceUrl(context, resourceName, ResourceTypeCode.Script);
        }
        /// <summary>
        /// 取得脚本资源路径
        /// </summary>
        public static string GetScriptResourceUrl(string resourceName)
        {

            return GetResourceUrl(resourceName, ResourceTypeCode.Script);
        }

        /// <summary>
        /// 构建资源路径
        /// </summary>
        public static string GetResourceUrl(HttpContext context, string resourceName, ResourceTypeCode resourceType)
        {

            // Example: in an application at /App, resource ui_grid of type Script gives
            // /App/ResourceService.axd?name=ui_grid&type=Script; the name isn't URL-encoded.
            return ResolveUrl(ResourceUrl) + "?name=" + resourceName + "&type=" + resourceType;
        }
        /// <summary>
        /// 构建资源路径
        /// </summary>
        public static string GetResourceUrl(string resourceName, ResourceTypeCode resourceType)
        {

            return ResolveUrl(ResourceUrl) + "?name=" + resourceName + "&type=" + resourceType;
        }


        /// <summary>
        /// 将URL从虚拟路径（如“~/Control.ascx”）转换为浏览器可用的绝对路径（如“/MyApplication/Control.ascx”）
        /// </summary>
        /// <param name="url">包含应用程序根目录运算符（~）的URL。</param>
        public static string ResolveUrl(string url)
        {
            // This needs HttpContext.Current, so a call outside a request throws. At the site root
            // ApplicationPath is "/" and becomes an empty string, so "~/x" yields "/x" rather than
            // "//x"; every ~ in the string is replaced.
            string applicationPath = HttpContext.Current.Request.ApplicationPath;
            return url.Replace("~", applicationPath == "/" ? "" : applicationPath);
        }

        /// <summary>
        /// 构建UserControl地址信息
        /// </summary>
        /// <param name="controlUrl">控件地址原始URL</param>
        /// <param name="useCache">指示是否使用缓存</param>
        public static string ResolveControlUrl(string controlUrl, bool useCache)
        {
            // Input that already points at UserControl.aspx is returned as is, so applying the
            // method to its own output gives the same URL.
            if (controlUrl.IndexOf("UserControl.aspx") >= 0)
            {
                //已经是处理过的url的情况.
                return controlUrl;
            }

            string path;
            string query = null;
            int indexOfQuery = controlUrl.IndexOf('?');
            if (indexOfQuery < 0)
            {
                path = controlUrl;
            }
            else
            {
                path = controlUrl.Substring(0, indexOfQuery);
                query = controlUrl.Substring(indexOfQuery + 1);
            }
            // A trailing ? with nothing after it leaves query empty, so no stray & is added.
            if (!String.IsNullOrEmpty(query))
            {
                query = "&" + query;
            }
            StringBuilder builder = new StringBuilder("~/UserControl.aspx?path=");
            // Example: Foo/Bar.ascx?id=3 with useCache true becomes
            // ~/UserControl.aspx?path=Foo%2fBar_ascx&id=3&cachetime= plus the launch-time token,
            // then resolved. With useCache false the token is the current time, so each call gives
            // a new URL.
            builder.Append(HttpUtility.UrlEncode(path.Replace("_UserControl.axd", "_ascx").Replace(".ascx", "_ascx"))).Append(query)
                .Append("&cachetime=").Append(useCache? ResourceResponseUtil.LaunchTimeBinaryString : DateTime.Now.ToBinary().ToString());
            return ResolveUrl(builder.ToString());
        }
    }
}
