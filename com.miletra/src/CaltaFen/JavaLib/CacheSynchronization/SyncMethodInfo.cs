/*
 * Defines a serializable, read-only message naming which method to invoke on which registered
 * receiver: the receiver key in StrGuid, the method name, and the reflection binding flags.
 */
using System;
using System.Reflection;

namespace CaltaFen.JavaLib.CacheSynchronization {
    /*
     缓存同步信息封装类
     一个缓存同步消息中需包含：
     1.接收者标识：StrGuid
     2.方法名：MehthodName
     3.绑定标志：BindingFlags
     */

    [Serializable]
    public class SyncMethodInfo {
        public SyncMethodInfo(String strguid, String methodName, BindingFlags bindingFlags) {
            this.StrGuid = strguid;
            this.MehthodName = methodName;
            this.BindingFlags = bindingFlags;
        }

        /// <summary>
        /// When flags are omitted, BindingFlags.InvokeMethod is used; the first argument is stored
        /// as StrGuid.
        /// </summary>
        public SyncMethodInfo(String declaredType, String methodName)
            : this(declaredType, methodName, System.Reflection.BindingFlags.InvokeMethod) {
        }

        public string StrGuid { get; private set; }

        public string MehthodName { get; private set; }

        public BindingFlags BindingFlags { get; private set; }
    }
}
