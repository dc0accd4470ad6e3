namespace ICSharpCode.SharpZipLib.Zip
{
    /// <summary>
    /// 删除文件提供过滤.
    /// </summary>
    /// <param name="fileName">文件名.</param>
    /// <returns>删除文件.</returns>
    public delegate bool DeleteFilterFile(string fileName);
}
