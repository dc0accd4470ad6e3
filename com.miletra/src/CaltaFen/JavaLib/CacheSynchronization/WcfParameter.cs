using System;

namespace CaltaFen.JavaLib.CacheSynchronization
{
    /// <summary>
    /// WCF服务参数类
    /// </summary>
    [Serializable]
    public class WcfParameter
    {
        /// <summary>
        /// 方法信息
        /// </summary>
        public SyncMethodInfo MethodInfo;

        /// <summary>
        /// 参数
        /// </summary>
        public object[] Objs;
        
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="methodInfo"></param>
        /// <param name="objs"></param>
        public WcfParameter(SyncMethodInfo methodInfo, object[] objs)
        {
            // Both fields keep the caller's references, and the array is not copied. Serialization
            // needs every argument to be serializable.
            MethodInfo = methodInfo;
            Objs = objs;
        }
    }
}
