/*
 * Handles file uploads into temporary files under ~/Data/TmpFile. Requests with an id render an
 * upload form and, when posted, pack every posted file into a single <id>.rq token file, which
 * UploadContext later opens and deletes on Dispose. Requests without an id send cached image bytes
 * by Guid, store attachments, send back a stored attachment, or by default store pictures in the
 * TmpImage folder and return their description as JSON. The static constructor empties that folder
 * on first use of the type, and the read-back methods locate files through GetTmpFilePath, which
 * rejects names that resolve outside it.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using Token = com.miletra.io.Token;
using CaltaFen.ROL.UI.Model.Util;
using CaltaFen.ROL.UI.Model.Types;
using CaltaFen.ROL.UI.ResourceManager;
using Image = System.Drawing.Image;
using File = System.IO.File;

namespace CaltaFen.ROL.UI.Model.Service
{
    public class ModelUploadServiceHandler : IHttpHandler
    {
        /// <summary>
        /// Opens the .rq file stored for an upload id; UploadFileStream is null when no such file
        /// exists. Disposing closes the stream and deletes the file, so one context consumes the
        /// upload.
        /// </summary>
        public class UploadContext : IDisposable
        {
            private readonly string _path;
            private readonly Stream _stream;

            public string Id { get; private set; }

            public UploadFileStream UploadFileStream { get; private set; }

            internal UploadContext(string id, HttpContext context)
            {
                Id = id;
                // Path.GetFileName drops any directory part of the id, so "a/b" becomes "b.rq"
                // under TmpFile.
                _path = context.Server.MapPath(string.Format("~/Data/TmpFile/{0}.rq", Path.GetFileName(id)));
                if (File.Exists(_path))
                {
                    _stream = new FileStream(_path, FileMode.Open);
                    UploadFileStream = new UploadFileStream(_stream);
                }
            }

            #region IDisposable Members

            public void Dispose()
            {
                if (_stream != null)
                {
                    _stream.Dispose();
                }
                if (File.Exists(_path))
                {
                    File.Delete(_path);
                }
            }

            #endregion
        }

        #region IHttpHandler Members

        public bool IsReusable { get { return true; } }

        #endregion

        /// <summary>
        /// Runs once, when the type is first used, and reads HttpContext.Current, so it needs a
        /// live request. It deletes every file left in TmpImage, so stored pictures and attachments
        /// do not outlive an application restart.
        /// </summary>
        static ModelUploadServiceHandler()
        {
            TmpImagePath = HttpContext.Current.Server.MapPath("~/Data/TmpFile/TmpImage/");
            TmgImageUrl = ResourceUrlManager.ResolveUrl("~/Data/TmpFile/TmpImage/");
            if (Directory.Exists(TmpImagePath))
            {
                string[] ss = Directory.GetFiles(TmpImagePath);
                foreach (string s in ss)
                {
                    File.Delete(s);
                }
            }
            else
            {
                Directory.CreateDirectory(TmpImagePath);
            }
        }

        private static readonly string TmpImagePath;

        /// <summary>
        /// This is the URL prefix for the TmpImage folder. Picture results return it joined with
        /// the stored file name.
        /// </summary>
        private static readonly string TmgImageUrl;

        /// <summary>
        /// Every "~" in url is replaced, not only a leading one. With application path "/app",
        /// "~/x" becomes "/app/x"; at the site root "/", "~/x" becomes "/x".
        /// </summary>
        public string ResolveUrl(HttpContext context, string url)
        {
            if (context.Request.ApplicationPath == "/")
            {
                return url.Replace("~", "");
            }
            return url.Replace("~", context.Request.ApplicationPath);
        }

        /// <summary>
        /// 上传文件计数器
        /// </summary>
        private static int UploadFileCount = 1;
        /// <summary>
        /// 处理当一个上传文件的请求时
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            string id = context.Request["id"];
            string action = context.Request["Action"];
            // count defaults to 1, and a non-numeric value makes int.Parse throw.
            int count = (context.Request["count"] == null) ? 1 : int.Parse(context.Request["count"]);
            context.Response.AddHeader("Cache-Control", "no-cache");
            if (id != null)
            {
                if (context.Request.HttpMethod == "POST")
                {

                    // Makes sure the configured temp folder exists, defaulting to ~/Data/TmpFile/,
                    // before the .rq file is created.
                    string webUploadPath = context.Server.MapPath(ConfigurationManager.AppSettings["UploadTempPath"] ?? "~/Data/TmpFile/");
                    if (!Directory.Exists(webUploadPath))
                    {
                        Directory.CreateDirectory(webUploadPath);
                    }
                    // FileMode.Create truncates any earlier upload stored under the same id.
                    using (FileStream fileStream = new FileStream(context.Server.MapPath(
                        string.Format("~/Data/TmpFile/{0}.rq", Path.GetFileName(id))), FileMode.Create))
                    {
                        TokenStream stream = new TokenStream(fileStream);
                        byte[] buffer = new byte[1024 * 2];
                        int len;
                        HttpFileCollection files = context.Request.Files;
                        for (int index = 0; index < files.Count; index++)
                        {
                            HttpPostedFile file = files[index];
                            // For each file, the token stream receives the form key, the file
                            // name, the content type and the length as a long, then the raw bytes
                            // in 2 KB chunks. Files follow one another in form order.
                            stream.Write(new Token(files.GetKey(index)));
                            stream.Write(new Token(file.FileName));
                            stream.Write(new Token(file.ContentType));
                            stream.Write(new Token((long)file.ContentLength));
                            Stream inStream = file.InputStream;
                            while ((len = inStream.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                stream.Write(buffer, 0, len);
                            }
                        }
                    }
                    //指回上层页面的上传完毕触发事件。
                    context.Response.Write("<script>if(window.parent._UploadFinish){window.parent._UploadFinish('"
                        + HttpUtility.JavaScriptStringEncode(id) + "');}</script>");
                }

                // Adds count-1 extra inputs named from File_1 upward, so count 3 adds File_1 and
                // File_2. The form template then receives the HTML-encoded id, these inputs,
                // count, and a number from UploadFileCount. That counter is raised atomically, so
                // concurrent requests get distinct values, the first being 2.
                StringBuilder sb = new StringBuilder();
                for (int i = 1; i < count; i++)
                {
                    sb.Append(String.Format("<br /><input type='file' name='File_{0}' />", i));
                }

                //生成上传文件的表单
                context.Response.Write(Resource.UploadFileHtml.Replace("{0}", HttpUtility.HtmlEncode(id))
                    .Replace("{1}", sb.ToString()).Replace("{2}", count.ToString())
                    .Replace("{3}", Interlocked.Increment(ref UploadFileCount).ToString()));
            }
            else
            {
                string guid = context.Request["Guid"];
                if (!string.IsNullOrEmpty(guid))
                {
                    // The Guid check comes first, so a Guid parameter wins over any Action. A
                    // malformed value makes the Guid constructor throw.
                    PostImage(new Guid(guid), context.Response);
                }
                else if (action == "UploadAttachedFile")
                {
                    UploadAttachedFile(context);
                }
                else if (action == "Download")
                {
                    DownloadAttachedFile(context);
                }
                else
                {
                    // Any other request without an id, including one with an unknown Action, is
                    // treated as a picture upload.
                    UploadPictureFiles(context);
                }
            }
        }

        public static UploadContext GetUploadContext(string id, HttpContext context)
        {
            return new UploadContext(id, context);
        }
        /// <summary>
        /// 上传图片文件
        /// </summary>
        /// <param name="context">Http上下文</param>
        private static void UploadPictureFiles(HttpContext context)
        {
            var files = context.Request.Files;
            PictureFile[] pColll = new PictureFile[files.Count];
            for (int index = 0; index < files.Count; index++)
            {
                HttpPostedFile file = files[index];
                // A new GUID prefix keeps equal file names apart. GetPictureFile strips everything
                // up to the first '_' to recover the original name.
                string fileName = Guid.NewGuid() + "_" + Path.GetFileName(file.FileName);

                pColll[index] = new PictureFile();
                pColll[index].FilePath = TmgImageUrl + fileName;
                using (Image img = Image.FromStream(file.InputStream))
                {
                    // Each image is re-encoded in its own format, passed through PictureCompress
                    // with 80, and the result is saved and measured. The returned width and height
                    // are therefore those of the compressed image, and a non-image upload makes
                    // Image.FromStream throw.
                    MemoryStream ms = new MemoryStream();
                    img.Save(ms, img.RawFormat);
                    MemoryStream cms = PictureCompress.GetCompressMemoryStream(ms, img.RawFormat, 80);
                    using (Image oldimg = Image.FromStream(cms))
                    {
                        oldimg.Save(TmpImagePath + fileName);
                        (pColll[index]).Width = oldimg.Width;
                        (pColll[index]).Height = oldimg.Height;
                    }

                }
            }
            context.Response.Write(ModelServiceHandler.JsSerializer.Serialize(pColll));
        }

        private static void PostImage(Guid imageGuid, HttpResponse response)
        {
            byte[] bytes;
            // Whatever TryGetImage outputs is written as the response body.
            ImageBytesCache.TryGetImage(imageGuid, out bytes);
            response.BinaryWrite(bytes);
        }

        /// <summary>
        /// 得到图片文件
        /// </summary>
        /// <param name="fileGuid">图片guid</param>
        /// <returns>返回图片文件对象</returns>
        public static PictureFile GetPictureFile(string fileGuid)
        {
            // Returns null for a null or empty name. Otherwise it reads the whole file into Base64
            // together with its size, image format and creation time, then deletes the file, so
            // each picture can be fetched once.
            if (string.IsNullOrEmpty(fileGuid))
            {
                return null;
            }
            PictureFile pictureFile = new PictureFile();
            string filePath = GetTmpFilePath(fileGuid);

            using (Stream stream = File.OpenRead(filePath))
            {
                var bytes = new byte[stream.Length];
                stream.Read(bytes, 0, bytes.Length);
                pictureFile.FileSize = (int)stream.Length;
                pictureFile.Base64Data = Convert.ToBase64String(bytes);
            }
            FileInfo fileInfo = new FileInfo(filePath);
            using (Image image = Image.FromFile(filePath))
            {
                pictureFile.ImageFormat = image.RawFormat;
                image.Dispose();
            }
            // The name after the first '_' is the original one: "abc_photo.png" gives "photo.png".
            // With no '_', IndexOf returns -1 and the whole string is kept.
            pictureFile.FileName = fileGuid.Substring(fileGuid.IndexOf('_') + 1);
            pictureFile.CreatedTime = fileInfo.CreationTime.ToString();
            File.Delete(filePath);
            return pictureFile;
        }

        private static string GetTmpFilePath(string fileName)
        {
            // A trailing separator is forced onto the base path, so a sibling folder such as
            // TmpImage2 does not pass the prefix test.
            string basePath = Path.GetFullPath(TmpImagePath);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(TmpImagePath + fileName);
            // A name whose full path leaves the folder, such as "..\x", raises
            // FileNotFoundException instead of being opened.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new FileNotFoundException("文件不存在", fileName);
            }
            return fullPath;
        }

        /// <summary>
        /// 上传附件文件
        /// </summary>
        /// <param name="context">Http上下文</param>
        private static void UploadAttachedFile(HttpContext context)
        {
            var files = context.Request.Files;
            FileItem[] pColll = new FileItem[files.Count];
            for (int index = 0; index < files.Count; index++)
            {
                HttpPostedFile file = files[index];
                string name = Path.GetFileName(file.FileName);

                // Attachments are saved under a bare new GUID. The original name and the times
                // travel only in the returned FileItem JSON.
                pColll[index] = new FileItem(Guid.NewGuid().ToString(), name, null);
                pColll[index].CreatedTime = DateTime.Now.ToString();
                pColll[index].ModifiedTime = DateTime.Now.ToString();
                file.SaveAs(TmpImagePath + pColll[index].FileGuid);
            }
            context.Response.Write(ModelServiceHandler.JsSerializer.Serialize(pColll));
        }

        /// <summary>
        /// 得到附件文件
        /// </summary>
        /// <param name="fileGuid">附件guid</param>
        /// <returns>返回附件字节数组</returns>
        public static byte[] GetAttachedFile(string fileGuid)
        {
            if (string.IsNullOrEmpty(fileGuid))
            {
                return null;
            }
            // Unlike GetPictureFile, this leaves the file on disk after reading it.
            byte[] bytes;
            using (Stream stream = File.OpenRead(GetTmpFilePath(fileGuid)))
            {
                bytes = new byte[stream.Length];
                stream.Read(bytes, 0, bytes.Length);
            }
            return bytes;
        }


        /// <summary>
        /// 文件下载
        /// </summary>
        /// <param name="context">Http上下文</param>
        private static void DownloadAttachedFile(HttpContext context)
        {
            // The FileName parameter goes through GetTmpFilePath, so only files inside TmpImage
            // are sent. Each is sent whole from a single buffer.
            string filePath = GetTmpFilePath(context.Request["FileName"]);
            FileStream fs = new FileStream(filePath, FileMode.Open);
            byte[] bytes = new byte[(int)fs.Length];
            string filename = Path.GetFileName(filePath);
            fs.Read(bytes, 0, bytes.Length);
            fs.Close();
            string userAgent = HttpContext.Current.Request.ServerVariables["http_user_agent"].ToLower();
            // Any user agent that does not contain "firefox" gets a URL-encoded UTF-8 file name in
            // Content-Disposition; Firefox gets the name unencoded.
            if (userAgent.IndexOf("firefox") == -1)
            {
                //IE
                filename = System.Web.HttpUtility.UrlEncode(filename, System.Text.Encoding.UTF8);
            }
            HttpContext.Current.Response.ContentType = "application/octet-stream";
            HttpContext.Current.Response.AddHeader("Content-Disposition", "attachment; filename=" + filename);
            HttpContext.Current.Response.BinaryWrite(bytes);
            HttpContext.Current.Response.Flush();
            // Response.End stops further processing of the request once the bytes have been
            // flushed.
            HttpContext.Current.Response.End();
        }
    }
}
