using System;
using System.Drawing;
using System.IO;

namespace CaltaFen.ROL.ResourceManager
{
    /// <summary>
    /// 客户端主题资源：按文件名取当前主题的图片。
    /// 图片放在程序目录的 App_Themes\&lt;主题名&gt;\ 下，当前主题没有的取 App_Themes\BaseTheme\ 下的。
    /// </summary>
    public static class ResourceManage
    {
        private const string BaseTheme = "BaseTheme";

        /// <summary>
        /// 当前主题名，为空时用基础主题
        /// </summary>
        public static string ThemeName { get; set; }

        /// <summary>
        /// 取主题图片；当前主题和基础主题都没有该文件时返回 null
        /// </summary>
        public static Image GetImage(string fileName)
        {
            string themes = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Themes");
            string path = Path.Combine(Path.Combine(themes, string.IsNullOrEmpty(ThemeName) ? BaseTheme : ThemeName), fileName);
            if (!File.Exists(path))
            {
                path = Path.Combine(Path.Combine(themes, BaseTheme), fileName);
                if (!File.Exists(path))
                {
                    return null;
                }
            }
            // Read into memory so the file is not kept locked by the image.
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(path)))
            {
                return new Bitmap(Image.FromStream(stream));
            }
        }
    }
}
