/*
 * Serves theme files from an App_Themes folder with public caching tied to the launch time. A
 * request whose If-Modified-Since matches the launch time gets 304. Otherwise the URL is mapped to
 * a file and refused with 404 if it lies outside the themes root. If the file is missing in the
 * current theme, it is looked up again in BaseTheme.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;
using CaltaFen.ROL.UI.ResourceManager;

namespace CaltaFen.ROL.UI.Model.Service
{
    public class ThemeResourceHandler : IHttpHandler
    {
        public const string BaseTheme = "BaseTheme";
        #region IHttpHandler Members

        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;
            string modified = request.Headers[ResourceResponseUtil.IfModifiedSinceHeaderKey];
            if (ResourceResponseUtil.EqualsLastModifiedTime(modified))
            {
                response.StatusCode = 304;
            }
            else
            {
                string path = null;
                string themesRoot;
                // When App_ThemesRelativePath is set and the URL is under /App_Themes/, both the
                // root and the file path are built from the physical application path plus that
                // setting. Otherwise both come from MapPath.
                if(!string.IsNullOrEmpty(ConfigurationManager.AppSettings["App_ThemesRelativePath"])
                    && request.Url.AbsolutePath.StartsWith("/App_Themes/"))
                {
                    themesRoot = Path.GetFullPath(HttpContext.Current.Request.PhysicalApplicationPath + ConfigurationManager.AppSettings["App_ThemesRelativePath"] +
                            "/App_Themes/");
                    path = Path.GetFullPath(HttpContext.Current.Request.PhysicalApplicationPath + ConfigurationManager.AppSettings["App_ThemesRelativePath"] +
                            HttpUtility.UrlDecode(request.Url.AbsolutePath));
                }
                else
                {
                    themesRoot = Path.GetFullPath(context.Server.MapPath("~/App_Themes") + "/");
                    path = Path.GetFullPath(context.Server.MapPath(HttpUtility.UrlDecode(request.Url.AbsolutePath)));
                }
                if (!path.StartsWith(themesRoot, StringComparison.OrdinalIgnoreCase))
                {
                    response.StatusCode = 404;
                    return;
                }
                if (!File.Exists(path)){
                    var theme = ThemeSetting.CurrentTheme.Name;
                    // Every occurrence of the current theme name in the path is replaced: with
                    // theme Blue, .../App_Themes/Blue/a.css becomes
                    // .../App_Themes/BaseTheme/a.css. If that file is missing too, nothing is
                    // written.
                    path = path.Replace(theme, BaseTheme);
                }
                if (File.Exists(path))
                {
                    // Only an exact lowercase "css" extension counts as CSS; every other file is
                    // sent with the image content type.
                    bool isCss = (path.Substring(path.LastIndexOf('.') + 1))=="css";
                    if (isCss)
                    {
                        response.ContentType = "text/css;";
                    }
                    else
                    {
                        response.ContentType = "image;";
                    }
                    response.Cache.SetCacheability(HttpCacheability.Public);
                    response.CacheControl = "Public";
                    // Last-Modified is set to the launch time, which is the value the 304 check
                    // above compares against.
                    response.Cache.SetLastModified(ResourceResponseUtil.LaunchTime);
                    response.WriteFile(path);
                    response.Flush();
                }
            }
        }

        #endregion
    }
}
