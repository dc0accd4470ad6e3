/*
 * Base class for zip strategies: it holds the password and a stop flag and supplies stream
 * extraction, while subclasses supply file zipping, unzipping and testing. Setting Break during
 * extraction stops it before the next entry.
 */
namespace Miletra.Common
{
    using System.IO;
    using ICSharpCode.SharpZipLib.Zip;

    /// <summary>
    /// 压缩策略的基类：密码、中断标志和流解压由此实现，文件的压缩、解压由各策略实现
    /// </summary>
    public abstract class ZipUnZipStrategy : IZipUnZipStrategy
    {
        /// <summary>
        /// zip压缩密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 是否中断zip压缩
        /// </summary>
        public bool Break { get; set; }

        public abstract void Zip(string[] args);

        public abstract void Zip(string FileToZip, string ZipedFile, int CompressionLevel, int BlockSize);

        public abstract void UnZip(string[] args);

        /// <summary>
        /// 把zip流解压到目录extractPath，Break置位时停止
        /// </summary>
        public virtual void UnZip(Stream stream, string extractPath)
        {
            FastZipEvents events = new FastZipEvents();
            events.ProcessFile = delegate(object sender, ICSharpCode.SharpZipLib.Core.ScanEventArgs e) { e.ContinueRunning = !Break; };
            FastZip fastZip = new FastZip(events);
            fastZip.Password = Password;
            // Existing files are always overwritten with no confirm callback and no file or
            // directory filters. True restores entry dates, and the final false leaves the stream
            // open for the caller.
            fastZip.ExtractZip(stream, extractPath, FastZip.Overwrite.Always, null, null, null, true, false);
        }

        public abstract bool zipFileTest(string sZipFile);
    }
}
