/*
 * Extracts a zip file into a directory with SharpZipLib's FastZip, passing a null file filter so
 * every entry is extracted.
 */
namespace Miletra.Common
{
    using System.IO;
    using ICSharpCode.SharpZipLib.Zip;

    /// <summary>
    /// zip文件的解压入口
    /// </summary>
    public class ZipUnZipManager
    {
        /// <summary>
        /// 把zip文件zipFile解压到目录targetDirectory（已有文件被覆盖）
        /// </summary>
        public static void UnZip(string zipFile, string targetDirectory)
        {
            new FastZip().ExtractZip(zipFile, targetDirectory, null);
        }
    }
}
