namespace CaltaFen.JavaLib.src.util
{

    /// <summary>
    /// Java TordaVo util包的FilesUtil工厂类，用类创建类实例
    /// </summary>
    public class FilesUtilFactory
    {
        /// <summary>
        /// 创建一个FilesUtil实例
        /// </summary>
        /// <returns>FilesUtil实例</returns>
        public static FilesUtil NewFileUtilInstance()
        {
            // Each call returns a new instance, so nothing is shared between callers.
            FilesUtil realInstance = new FilesUtil();
            return realInstance;
        }
    }
}
