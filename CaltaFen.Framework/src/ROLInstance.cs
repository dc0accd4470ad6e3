namespace CaltaFen.Framework
{
    using System;
    using System.Collections;

    /// <summary>
    /// 实例类
    /// </summary>
    public class ROLInstance
    {
        /// <summary>
        /// Keyed by the type's full name, so two types with the same full name from different
        /// assemblies share one slot.
        /// </summary>
        private readonly Hashtable _objCache = new Hashtable();

        /// <summary>
        /// Returns default(T) for a missing reference type, but throws NullReferenceException for a
        /// missing value type.
        /// </summary>
        public T Get<T>()
        {
            return (T)_objCache[typeof(T).FullName];
        }

        public void Put<T>(T obj)
        {
            _objCache[typeof(T).FullName] = obj;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 客户
        /// </summary>
        public string Customer { get; set; }

        /// <summary>
        /// 编译后本地对象缓存
        /// </summary>
        public object CompiledCache { get; set; }

        /// <summary>
        /// 编译后对象缓存所加载的错误
        /// </summary>
        public System.Exception CacheError { get; set; }

        /// <summary>
        /// 公式缓存
        /// </summary>
        public object FormulaCache { get; set; }

        /// <summary>
        /// 实体缓存
        /// </summary>
        public object EntityCache { get; set; }

        /// <summary>
        /// 数据管理器
        /// </summary>
        public object DataManager { get; set; }

        /// <summary>
        /// 查询缓存
        /// </summary>
        public object QueryCache { get; set; }

        /// <summary>
        /// 缓存级别
        /// </summary>
        public int CacheLevel { get; set; }

        /// <summary>
        /// 报表样式方案库缓存
        /// </summary>
        public object LayoutSchemeCache { get; set; }

        /// <summary>
        /// 权限管理器
        /// </summary>
        public object CfsAuth { get; set; }

        /// <summary>
        /// Like the other caches here, shared by every context that uses this instance.
        /// </summary>
        public object ScriptCache { get; set; }
    }
}
