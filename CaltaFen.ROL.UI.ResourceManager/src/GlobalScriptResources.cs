/*
 * Serves the combined global script from the getter that CompileMode.CurrentMode holds, wrapped as
 * a string response.
 */
using System.Web;

namespace CaltaFen.ROL.UI.ResourceManager
{
    ///<summary>
    /// 全局脚本资源(可选)
    ///</summary>
    internal class GlobalScriptResources : IResourceProvider
    {
        public ResourceResponse GetSource(HttpContext context)
        {
            return new ResourceResponse.StringResponse(CompileMode.CurrentMode.GetGlobalScript());
        }
    }
}
