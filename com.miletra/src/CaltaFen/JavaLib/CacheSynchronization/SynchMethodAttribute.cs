/*
 * Defines a method-level attribute that names a type and one of its methods, checking at
 * construction that the type has a public method of that name. Equality compares the type
 * reference and the method name.
 */
using System;
using System.Reflection;

namespace CaltaFen.JavaLib.CacheSynchronization {
    /*
     处理某个类的某个方法，消息中包含方法名。
     形式如下：
     [SynchMethod(typeof(CacheSyncTest), "ChangeCacheInfo")]
     public void Method1(){}
     */
    [AttributeUsage(AttributeTargets.Method)]
    public class SynchMethodAttribute : Attribute, IEquatable<SynchMethodAttribute> {
        /// <summary>
        /// Leaves InstanceType and Method null.
        /// </summary>
        public SynchMethodAttribute() {
        }

        public SynchMethodAttribute(Type instanceType, String methodName) {
            this.InstanceType = instanceType;
            // Type.GetMethod(string) finds public methods only and throws AmbiguousMatchException
            // when the name is overloaded, so the named method must be public and unique by name.
            MethodInfo method = instanceType.GetMethod(methodName);
            if (method == null) {
                throw new SynchronizationException(string.Format("给定类型：‘{0}’中未实现方法：‘{1}’", instanceType.FullName,
                    methodName));
            }
            this.Method = methodName;
        }

        public Type InstanceType { get; private set; }

        public string Method { get; private set; }

        public bool Equals(SynchMethodAttribute other) {
            if (other == null) {
                return false;
            } else {
                return other.InstanceType == this.InstanceType && other.Method == this.Method;
            }
        }
    }
}
