/*
 * Keeps a registry of ResourceDefine attributes by name and a cache of the responses their
 * providers produce. Register fills the definition table as attributes are handed to it.
 * TryGetResourceResponse looks a name up and returns a cached response under a read lock, or else
 * calls the provider and, for cacheable definitions, stores the result under a write lock.
 * ResourceService writes whatever it returns.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Web;
using CaltaFen.Framework.Asm;

namespace CaltaFen.ROL.UI.ResourceManager
{
    /// <summary>
    /// 脚本资源提供类型.
    /// </summary>
    [ExtensionTarget(typeof(ResourceDefine))]
    internal sealed class ResourceManager : ExtensionPoint
    {
        /// <summary>
        /// 用于缓存的静态资源
        /// </summary>
        private static readonly Dictionary<string, ResourceResponse> _name2Responses = new Dictionary<string, ResourceResponse>(4);
        /// <summary>
        /// 用于缓存的静态资源定义
        /// </summary>
        private static readonly Dictionary<string, ResourceDefine> _name2ResourceDefines = new Dictionary<string, ResourceDefine>(4);
        /// <summary>
        /// 请求响应对的同步操作锁
        /// </summary>
        private static readonly ReaderWriterLockSlim _name2ResponsesLock = new ReaderWriterLockSlim();

        /// <summary>
        /// 根据指定的资源名和Http上下文来构建ResourceResponse
        /// </summary>
        /// <param name="resourceName">资源名称</param>
        /// <param name="context">Http上下文</param>
        /// <param name="response">输出ResourceResponse</param>
        /// <returns>如果资源名称所对应的资源响应类型存在返回true,否则返回false</returns>
        internal static bool TryGetResourceResponse(string resourceName, HttpContext context, out ResourceResponse response)
        {
            response = null;
            ResourceDefine resourceDefine;
            // An unknown name returns false with response null, which lets ResourceService fall
            // back to the embedded Resource table.
            if (_name2ResourceDefines.TryGetValue(resourceName, out resourceDefine))
            {
                _name2ResponsesLock.EnterReadLock();
                try
                {
                    if (_name2Responses.TryGetValue(resourceName, out response))
                    {
                        return true;
                    }
                }
                finally
                {
                    _name2ResponsesLock.ExitReadLock();
                }

                // The provider runs outside any lock, so two first requests for the same name may
                // both call it; the indexer assignment below lets the later one overwrite the
                // earlier instead of throwing.
                var provider = resourceDefine.ResourceProvider;
                response = provider.GetSource(context);
                // When Cache is true, a null result is stored like any other, so later calls
                // return true with a null response.
                if (resourceDefine.Cache)
                {
                    _name2ResponsesLock.EnterWriteLock();
                    try
                    {
                        _name2Responses[resourceDefine.ResourceName] = response;
                    }
                    finally
                    {
                        _name2ResponsesLock.ExitWriteLock();
                    }
                }
                // True means the name is registered, not that response is non-null.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 添加ResourceDefine
        /// </summary>
        /// <param name="assembly">扩展程序集</param>
        /// <param name="attribute">ResourceDefine特性</param>
        public override void Register(Assembly assembly, ExtensionAttribute attribute)
        {
            ResourceDefine point = (ResourceDefine)attribute;
            // Dictionary.Add throws ArgumentException when a second definition uses the same
            // ResourceName.
            _name2ResourceDefines.Add(point.ResourceName, point);
        }
        /// <summary>
        /// 移除ResourceDefine
        /// </summary>
        /// <param name="assembly">扩展程序集</param>
        /// <param name="attribute">ResourceDefine特性</param>
        public override void UnRegister(Assembly assembly, ExtensionAttribute attribute)
        {
            // Definitions can't be removed once registered; any unregistration attempt throws.
            throw new System.NotSupportedException();
        }

    }
}
