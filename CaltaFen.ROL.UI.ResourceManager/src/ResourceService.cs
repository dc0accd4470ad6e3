/*
 * Defines the resource type codes and the HTTP handler that serves resources by query string. A
 * request first goes through CachedAndGzipedHandler, which may gzip the response or answer with
 * 304. Only then does it reach ProcessHttpContext, which reads name and type, asks ResourceManager
 * for a registered provider's response and writes it.
 */
using System;
using System.Web;
using CaltaFen.ROL.UI.ResourceManager.HttpHandlers;

namespace CaltaFen.ROL.UI.ResourceManager
{
    /// <summary>
    /// 代表资源类型。
    /// </summary>
    public enum ResourceTypeCode
    {
        /// <summary>
        /// 脚本资源
        /// </summary>
        Script,
        /// <summary>
        /// 图片资源
        /// </summary>
        Image,
        /// <summary>
        /// 未定义的资源
        /// </summary>
        None
    }
    public class ResourceService : CachedAndGzipedHandler
    {

        #region IHttpHandler 成员

        /// <summary>
        /// 允许服务重用
        /// </summary>
        public override bool IsReusable
        {
            get
            {
                // No instance fields hold request data, so one handler instance may serve many
                // requests.
                return true;
            }
        }
        protected override void ProcessHttpContext(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;

            var resourceName = request.QueryString["name"];
            var typeString = request.QueryString["type"];

            // A request lacking either parameter gets an empty body.
            if (resourceName != null && typeString != null)
            {

                // type must be a member name such as Script, as ResourceUrlManager builds it;
                // Enum.Parse here is case-sensitive and throws on any other value.
                var resourceType = (ResourceTypeCode)Enum.Parse(typeof(ResourceTypeCode), typeString);
                ResourceResponse resourceResponse;
                // Image has no case, so such requests write nothing.
                switch (resourceType)
                {
                    case ResourceTypeCode.Script:
                        {
                            response.ContentType = "text/javascript; charset=utf-8; ";
                            if (ResourceManager.TryGetResourceResponse(resourceName, context, out resourceResponse))
                            {
                                // A provider that writes to the response itself returns null.
                                if (resourceResponse != null)
                                {
                                    resourceResponse.Write(response);
                                }
                            }
                            else
                            {
                                // An unregistered name is looked up directly in the embedded
                                // Resource table, e.g. name=ui_grid returns that script; GetString
                                // yields null for a key that isn't there.
                                response.Write(Resource.ResourceManager.GetString(resourceName));
                            }
                            break;
                        }
                    case ResourceTypeCode.None:
                        {
                            // Unlike Script, None sets no content type and has no table fallback,
                            // so an unregistered name produces an empty body.
                            if (ResourceManager.TryGetResourceResponse(resourceName, context, out resourceResponse))
                            {
                                resourceResponse.Write(response);
                            }
                            break;
                        }
                }

            }


        }
        #endregion
    }
}
