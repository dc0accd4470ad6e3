/*
 * Serves a fixed bundle of embedded scripts over HTTP with conditional GET support. The
 * constructor fixes one modification time per instance; GetSource compares it with the client's
 * If-Modified-Since header and either writes every script or answers 304.
 */
using System;
using System.Web;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.ResourceManager
{
    /// <summary>
    /// 资源服务,输出项目中的资源脚本
    /// </summary>
    public class GlobalScriptModelResources : IResourceProvider
    {
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public readonly DateTime LastModifyTime;
        public GlobalScriptModelResources()
        {
            DateTime now = DateTime.Now;
            // Truncated to whole seconds because HTTP dates carry no fractions: 10:00:00.750
            // becomes 10:00:00, so an echoed header can compare equal and yield 304.
            LastModifyTime = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }

        /// <summary>
        /// 获取资源脚本内容
        /// </summary>
        /// <param name="context">HttpContext</param>
        /// <returns>资源脚本内容</returns>
        public ResourceResponse GetSource(HttpContext context)
        {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;

            string since = request.Headers["If-Modified-Since"];
            if (!string.IsNullOrEmpty(since))
            {
                // Drops any suffix after ';', e.g. "Mon, ... GMT; length=500" becomes "Mon, ...
                // GMT", before parsing.
                int end = since.IndexOf(";");
                if (end > 0)
                {
                    since = since.Substring(0, end);
                }
            }

            response.Cache.SetLastModified(LastModifyTime);
            // A missing header sends the body; otherwise the body is sent only when this
            // instance's time is strictly later.
            if (since == null || LastModifyTime.CompareTo(DateTime.Parse(since)) > 0)
            {
                IEnumerable<string> scripts = GetScripts();
                foreach (string script in scripts)
                {
                    response.Write(script);
                    response.Write("\r\n");
                }
            }
            else
            {
                response.StatusCode = 304;
            }

            // The output is already written to the response, so null is returned.
            return null;
        }

        /// <summary>
        /// The yield order sets the order in which the scripts are written out.
        /// </summary>
        private static IEnumerable<string> GetScripts()
        {
            yield return Resource.WebDataSetControl;
            yield return Resource.WebFormControl;
            yield return Resource.WebMenuControl;
            yield return Resource.WebTabControl;
            yield return Resource.WebTreeControl;
            yield return Resource.WebWindowManager;
            yield return Resource.WebPanelControl;
            yield return Resource.WebListControl;
            yield return Resource.WebChartControl;
            yield return Resource.WebPanelContainerControl;
            yield return Resource.TreeControl;
        }
    }
}
