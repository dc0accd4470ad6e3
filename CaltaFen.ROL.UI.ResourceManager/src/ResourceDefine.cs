/*
 * Declares one named resource as a repeatable assembly-level attribute, together with the
 * IResourceProvider that produces it, its type, and whether its response may be cached. The
 * constructor instantiates the provider at once, and ResourceManager.Register files each attribute
 * under ResourceName. Equality and hashing use only that name, so a definition compares equal to
 * its name string.
 */
using CaltaFen.Framework.Asm;
using System;

namespace CaltaFen.ROL.UI.ResourceManager
{
    /// <summary>
    /// StreamHandle资源定义
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = true)]
    public class ResourceDefine : ExtensionAttribute
    {
        /// <summary>
        /// 资源提供类型: Assembly嵌入资源且只支持Stream形式类型
        /// </summary>
        internal IResourceProvider ResourceProvider { get; private set; }

        /// <summary>
        /// 自定义资源名称
        /// </summary>
        public string ResourceName { get; private set; }

        /// <summary>
        /// 资源类型.
        /// </summary>
        public ResourceTypeCode ResourceType { get; set; }

        /// <summary>
        /// Read by ResourceManager: when true, the first provider result is kept and reused for
        /// every later request of this name; when false, the provider runs on each request.
        /// </summary>
        public bool Cache { get; set; }
        /// <summary>
        /// 资源定义
        /// </summary>
        /// <param name="range">资源范围</param>
        /// <param name="providerType">资源提供类</param>
        public ResourceDefine(ScriptResourceClassification range, Type providerType)
            : this(range.ToString(), providerType)
        {

        }
        /// <summary>
        /// 资源定义
        /// </summary>
        /// <param name="resourceName">资源名称</param>
        /// <param name="providerType">资源提供类</param>
        public ResourceDefine(string resourceName, Type providerType)
        {
            // Provider types that don't implement IResourceProvider are rejected before
            // instantiation, so the cast below cannot fail. Activator.CreateInstance still needs a
            // public parameterless constructor.
            if (!typeof(IResourceProvider).IsAssignableFrom(providerType))
            {
                throw new Exception(providerType.Name + " not implements " + typeof(IResourceProvider).Name);
            }
            this.ResourceName = resourceName;
            this.ResourceProvider = (IResourceProvider)Activator.CreateInstance(providerType);
            // Defaults are a script resource with caching on; the four-argument constructor then
            // overrides both.
            this.ResourceType = ResourceTypeCode.Script;
            this.Cache = true;
        }

        public ResourceDefine(string resourceName, Type providerType, ResourceTypeCode resourceType, bool cache)
            : this(resourceName, providerType)
        {
            this.ResourceType = resourceType;
            this.Cache = cache;
        }
        /// <summary>
        /// 用于判断与另一个对象是否相同的重载
        /// </summary>
        /// <param name="obj">对象</param>
        public override bool Equals(object obj)
        {
            if (obj is ResourceDefine)
            {
                // Names are compared with ordinal, case-sensitive equality, e.g. a definition
                // named Global equals the string Global but not global.
                return ResourceName.Equals(((ResourceDefine)obj).ResourceName);
            }
            if (obj is string)
            {
                return ResourceName.Equals(obj);
            }
            return false;
        }
        /// <summary>
        /// 用作特定类型的哈希函数
        /// </summary>
        public override int GetHashCode()
        {
            return ResourceName.GetHashCode();
        }
    }
}
