/*
 * Builds one shared QueryDefinitionCache and registers four resource categories that all point at
 * it: three template kinds sharing QueryModalResourceCategory, told apart by their key and by the
 * indexes 0, 1 and 2, plus one QueryCaliberResourceCategory. The cache is held both in the static
 * field and on the ROL instance's QueryCache, and each category is registered only when its key is
 * not already present. QueryCache and GetAuthQueryController build it on first use under a lock.
 * QueryCaches builds it from AppUtils.CurrentContext, ResetCacheAndAuthority always rebuilds it,
 * and ClearCache drops it so the next access rebuilds. IntegrateRegist repeats the registration
 * against a supplied integration instead of Integration.Default.
 */
using com.miletra.authority;
using com.miletra.authority.impl;
using com.miletra.authority.resources;
using CaltaFen.Framework;
using CaltaFen.Nep;
using CaltaFen.Nep.Extensions;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query.DataAccess.Authority;

namespace CaltaFen.ROL.Query.DataAccess.Cache
{
    /// <summary>
    /// 查询相关数据定义缓存工厂类
    /// </summary>
    public class QueryCacheFactory : IResIntegrateRegist
    {
        /// <summary>
        /// Shared by every caller; null means not built yet, and it is replaced by each
        /// InitAuthority or IntegrateRegist run.
        /// </summary>
        protected static QueryDefinitionCache _cache = null;

        /// <summary>
        /// 获取缓存锁对象
        /// </summary>
        private static readonly object LockObj = new object();

        /// <summary>
        /// 权限上下文
        /// </summary>
        /// <param name="context">nep上下文</param>
        /// <returns></returns>
        public static IRunTimeQueryController GetAuthQueryController(IContext context)
        {
            // Called only so the cache and categories exist before the controller is created; its
            // return value is not used.
            QueryCache(context);
            return new RunTimeQueryWithAuthController(context);
        }

        public static QueryDefinitionCache QueryCache(IContext context)
        {
            // The outer check skips locking once the cache exists; the inner check stops a second
            // thread that also saw null from building it again.
            if (_cache == null)
            {
                lock (LockObj)
                {
                    if (_cache == null)
                    {
                        InitAuthority(context);
                    }
                }
            }

            return _cache;
        }

        /// <summary>
        /// 初始化权限类型
        /// </summary>
        /// <param name="context"></param>
        public static void ResetCacheAndAuthority(IContext context)
        {
            // Unlike QueryCache this rebuilds even when a cache already exists.
            InitAuthority(context);
        }

        public static void ClearCache()
        {
            // Only the static reference is dropped; the next QueryCache or QueryCaches access
            // rebuilds it.
            _cache = null;
        }

        public static QueryDefinitionCache QueryCaches
        {
            get
            {
                // With no cache and no current context this returns null.
                if (_cache == null && AppUtils.CurrentContext != null)
                {
                    InitAuthority(AppUtils.CurrentContext);
                }

                return _cache;
            }
        }

        /// <summary>
        /// 注册系统模块资源类型
        /// </summary>
        private static void InitAuthority(IContext context)
        {
            // The cache is created first so every category built below is constructed with it.
            _cache = new QueryDefinitionCache();

            context.GetRolContext().Instance.QueryCache = _cache;

            //查询模板
            var rolcontext = context.GetRolContext();

            ROLInstance iinstance = rolcontext.Instance;

            QueryDefinitionCache icache = (QueryDefinitionCache)iinstance.QueryCache;

            // The final argument (0 here, 1 and 2 below) separates the three template kinds that
            // share this class.
            QueryModalResourceCategory queryModalCategory = new QueryModalResourceCategory(icache, iinstance.CacheLevel, "sys_querymodals", "查询模板", 0);

            // When the key is already registered, the category just built is discarded, so
            // repeated calls do not register duplicates.
            if (Integration.Default.getResourceCategory("sys_querymodals") == null)
            {
                Integration.Default.register(queryModalCategory);
            }

            //自定义录入
            QueryModalResourceCategory customQueryModalCategory = new QueryModalResourceCategory(icache, iinstance.CacheLevel, "sys_customdatainputmodals", "自定义录入模板", 1);

            if (Integration.Default.getResourceCategory("sys_customdatainputmodals") == null)
            {
                Integration.Default.register(customQueryModalCategory);
            }

            //数据报告
            QueryModalResourceCategory reportModalCategory = new QueryModalResourceCategory(icache, iinstance.CacheLevel, "sys_reportmodals", "数据报告模板", 2);
            if (Integration.Default.getResourceCategory("sys_reportmodals") == null)
            {
                Integration.Default.register(reportModalCategory);
            }

            //口径
            QueryCaliberResourceCategory queryCaliberCategory = new QueryCaliberResourceCategory(icache, iinstance.CacheLevel, "sys_querycalibers", "口径");

            if (Integration.Default.getResourceCategory("sys_querycalibers") == null)
            {
                Integration.Default.register(queryCaliberCategory);
            }
        }

        /// <summary>
        /// 系统权限最上层种类类型,这里需要写成不依赖于ROL.Auth的
        /// </summary>
        /// <param name="integration">权限集成对象</param>
        /// <param name="context">NEP上下文</param>
        public void IntegrateRegist(AuthorityIntegration integration, IContext context)
        {
            ROLContext rolcontext = context.GetRolContext();
            // Same steps as InitAuthority, but each category is looked up and registered on the
            // integration passed in.
            _cache = new QueryDefinitionCache();

            rolcontext.Instance.QueryCache = _cache;
            ROLInstance iinstance = rolcontext.Instance;

            QueryDefinitionCache icache = (QueryDefinitionCache)iinstance.QueryCache;

            QueryModalResourceCategory queryModalCategory = new QueryModalResourceCategory(icache, iinstance.CacheLevel, "sys_querymodals", "查询模板", 0);
            if (integration.getResourceCategory("sys_querymodals") == null)
            {
                integration.register(queryModalCategory);
            }

            //自定义录入
            QueryModalResourceCategory customQueryModalCategory = new QueryModalResourceCategory(icache, iinstance.CacheLevel, "sys_customdatainputmodals", "自定义录入模板", 1);
            if (integration.getResourceCategory("sys_customdatainputmodals") == null)
            {
                integration.register(customQueryModalCategory);
            }

            //数据报告
            QueryModalResourceCategory reportModalCategory = new QueryModalResourceCategory(icache, iinstance.CacheLevel, "sys_reportmodals", "数据报告模板", 2);
            if (integration.getResourceCategory("sys_reportmodals") == null)
            {
                integration.register(reportModalCategory);
            }

            //口径
            QueryCaliberResourceCategory queryCaliberCategory = new QueryCaliberResourceCategory(icache, iinstance.CacheLevel, "sys_querycalibers", "口径");
            if (integration.getResourceCategory("sys_querycalibers") == null)
            {
                integration.register(queryCaliberCategory);
            }

        }
    }
}
