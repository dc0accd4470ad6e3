/*
 * Supplies the HTTP helpers shared by the resource handlers: conditional-GET handling keyed to a
 * single launch time, gzip compression, and loading script files from disk. The launch time is
 * fixed once per process in the static constructor. Every resource therefore counts as unchanged
 * until the application restarts, when the new time stops matching browsers' If-Modified-Since
 * values. ResourceUrlManager uses the binary form of the same time as a URL token.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Web;

namespace CaltaFen.ROL.UI.ResourceManager
{
    /// <summary>
    /// 用于处理响应结果的工具类
    /// <remarks>
    /// 管理静态资源的最后更新时间,设置适当的输出缓存.
    /// 判断压缩
    /// </remarks>
    /// </summary>
    public static class ResourceResponseUtil
    {
        /// <summary>
        /// ScriptResource脚本资源发行时间的Binary字符串
        /// </summary>
        private readonly static string launchTimeBinaryString;

        /// <summary>
        /// If-Modified-Since Http标头名称
        /// </summary>
        public readonly static string IfModifiedSinceHeaderKey = "If-Modified-Since";

        /// <summary>
        /// ScriptResource脚本资源发行时间
        /// </summary>
        public readonly static DateTime LaunchTime;

        /// <summary>
        /// ScriptResource脚本资源发行时间字符串
        /// </summary>
        public readonly static string LaunchTimeString;

        /// <summary>
        /// 发行的时间所对应的基础类型的二进制序列化形式组成的字符串
        /// </summary>
        public static string LaunchTimeBinaryString
        {
            get
            {
                return launchTimeBinaryString;
            }
        }

        static ResourceResponseUtil()
        {
            try
            {
                DateTime launchTime = DateTime.UtcNow;
                // ToBinary packs the UTC DateTime into a long, and its decimal text stays fixed
                // for the process's lifetime.
                launchTimeBinaryString = launchTime.ToBinary().ToString();
                LaunchTime = launchTime;

                var type = typeof(HttpUtility);
                // Reflects into a non-public HttpUtility helper so the string is formatted as
                // ASP.NET formats HTTP dates and can match If-Modified-Since headers. When the
                // method isn't found, the RFC 1123 "R" format is used instead.
                var methodInfo = type.GetMethod("FormatHttpDateTimeUtc", BindingFlags.Static | BindingFlags.NonPublic);
                if (methodInfo != null)
                {
                    LaunchTimeString = (string)methodInfo.Invoke(null, new object[] { LaunchTime });
                }
                else
                {
                    //使用备用方案
                    LaunchTimeString = LaunchTime.ToString("R");
                }

            }
            catch (Exception)
            {
                // LaunchTime is assigned before the reflection call, so this fallback formats the
                // real launch time.
                LaunchTimeString = LaunchTime.ToString("R");
            }

        }
        /// <summary>
        /// 判读搜索引擎发送的请求头Last-Modified时间是否等效(针对脚本发行时间)
        /// </summary>
        /// <param name="lastModifiedTime">请求头Last-Modified时间</param>
        public static bool EqualsLastModifiedTime(string lastModifiedTime)
        {
            return String.Equals(lastModifiedTime, LaunchTimeString);
        }

        /// <summary>
        /// 对Http上下文的响应过程压缩.
        /// </summary>
        /// <param name="context">Http上下文</param>
        public static void CompressResponse(HttpContext context)
        {
            var acceptEncoding = context.Request.Headers.Get("Accept-Encoding");
            // Contains is a case-sensitive substring test, so a header such as "gzip, deflate"
            // qualifies.
            if (acceptEncoding != null && acceptEncoding.Contains("gzip"))
            {
                HttpResponse response = context.Response;
                // Wrapping the existing filter compresses everything written afterwards, so this
                // must run before any body output.
                response.Filter = new GZipStream(response.Filter, CompressionMode.Compress);
                response.AppendHeader("Content-Encoding", "gzip");
            }
        }

        /// <summary>
        /// 判断本地缓存中是否存在当前请求的缓存
        /// </summary>
        /// <param name="context">Http上下文</param>
        public static bool TryGetCacheFromBrowse(HttpContext context)
        {
            string lastModifiedTime = context.Request.Headers[IfModifiedSinceHeaderKey];
            HttpResponse response = context.Response;
            // These headers are set on every call, match or not, so both 304 and full responses
            // carry Last-Modified and a public expiry one year from now.
            response.Cache.SetLastModified(LaunchTime);
            response.Cache.SetCacheability(HttpCacheability.Public);
            response.Cache.SetExpires(DateTime.Now.AddYears(1));
            // An exact ordinal comparison: a browser echoing an earlier Last-Modified matches only
            // while this process's LaunchTimeString is unchanged. An absent header is null and
            // never matches.
            if (string.Equals(lastModifiedTime, LaunchTimeString))
            {
                // Only the status is set; returning true tells the caller to skip writing a body.
                response.StatusCode = 304;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 根据文件信息构建资源
        /// </summary>
        /// <param name="files">需要根据Assembly资源中的全局脚本代码构建</param>
        /// <returns>构建的资源</returns>
        internal static string BuildResource(string[] files)
        {
            // The path is relative to the application base directory and steps up one folder into
            // the JavaScriptCode source folder.
            string pathFile = AppDomain.CurrentDomain.BaseDirectory + "../1界面框架/CaltaFen.ROL.UI.ResourceManager/Resources/JavaScriptCode/";
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < files.Length; i++)
            {
                // Files are opened read-only with FileShare.Read, so others may read them at the
                // same time; a missing file throws and aborts the whole build.
                using (Stream stream = System.IO.File.Open(pathFile + files[i], FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    //在Web程序中文件一般都是UTF-8编码格式存储的，但是页面编码，就有可能是GB2312编码格式。
                    using (StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding("gb2312")))
                    {
                        // Each file is decoded as GB2312 and appended directly after the previous
                        // one, with no separator.
                        stringBuilder.Append(streamReader.ReadToEnd());
                    }
                }
            }
            return stringBuilder.ToString();
        }
    }
}
