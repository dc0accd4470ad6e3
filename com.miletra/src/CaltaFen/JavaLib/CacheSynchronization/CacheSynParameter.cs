namespace CaltaFen.JavaLib.CacheSynchronization
{
    /// <summary>
    /// 缓存同步参数类
    /// </summary>
    public class CacheSynParameter
    {
        /// <summary>
        /// 是否使用分布式缓存同步机制
        /// </summary>
        public static bool IsUseCacheSyn;

        /// <summary>
        /// 分布式缓存同步过程是否记录日志
        /// </summary>
        public static bool IsUseCacheSynLog;

        /// <summary>
        /// 分布式缓存同步日志存储目录
        /// </summary>
        public static string CacheSynErrorLogPath;

        /// <summary>
        /// 获取本机网卡IP地址信息
        /// </summary>
        public static string LocalIp;
    }
}
