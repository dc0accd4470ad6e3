using System.IO;

namespace Miletra.Common
{
    /// <summary>
    /// 压缩接口
    /// </summary>
    public interface IZipUnZipStrategy
    {
        #region 属性
        /// <summary>
        /// zip压缩密码
        /// </summary>
        string Password { get; set; }
        
        /// <summary>
        /// 是否中断zip压缩
        /// </summary>
        bool Break { get; set; }
        #endregion
        #region 处理方法
        /// <summary>
        /// 多文件压缩
        /// </summary>
        /// <param name="args">文件列表</param>
        void Zip(string[] args);
        /// <summary>
        /// 压缩方法
        /// </summary>
        /// <param name="FileToZip">文件</param>
        /// <param name="ZipedFile">压缩后的文件</param>
        /// <param name="CompressionLevel">压缩等级</param>
        /// <param name="BlockSize">块大小</param>
        void Zip(string FileToZip, string ZipedFile, int CompressionLevel, int BlockSize);

        /// <summary>
        /// 解压缩多文件
        /// </summary>
        /// <param name="args">文件列表</param>
        void UnZip(string[] args);
        /// <summary>
        /// 解压缩流
        /// </summary>
        /// <param name="stream">输入流</param>
        /// <param name="extractPath">解压目录</param>
        void UnZip(Stream stream, string extractPath);

        /// <summary>
        /// 压缩文件测试
        /// </summary>
        /// <param name="sZipFile">压缩文件</param>
        /// <returns>true正确</returns>
        bool zipFileTest(string sZipFile);
        #endregion
    }
}
