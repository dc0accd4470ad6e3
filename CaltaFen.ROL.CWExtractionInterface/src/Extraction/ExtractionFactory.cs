/*
 * Resolves extraction and penetrate-query implementations at run time through LateBindingManager.
 * Each extraction call yields a new object: the first call takes the bound instance and caches its
 * parameterless constructor, and later calls invoke that constructor. The penetrate-query helper
 * is created once and reused.
 */
using System;
using System.Reflection;
using CaltaFen.Framework.Asm;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.CWExtractionInterface.PenetrateQuery;
namespace CaltaFen.ROL.CWExtractionInterface.Extraction
{
    /// <summary>
    /// 抽取操作工厂类
    /// </summary>
    public class ExtractionFactory
    {
        /// <summary>
        /// 创建引擎操作类
        /// </summary>
        /// <returns></returns>
        public static IExtraction CreateExtractionHelper()
        {
            var constructor = _extractionImplConstructor;
            if (constructor == null)
            {
                //创建DLL外的实现类实例
                var instance = LateBindingManager.NewBindingInstance<IExtraction>();

                //查找构造函数
                constructor = instance.GetType().GetConstructor(Type.EmptyTypes);

                // Without a public parameterless constructor, later calls could not create
                // instances, so this fails at once.
                if (constructor == null)
                {
                    throw new Exception(string.Format("IExtraction的实现类{0}没有提供缺省的构造函数",
                    instance.GetType().FullName));
                }
                _extractionImplConstructor = constructor;
                // The first caller gets the bound instance itself; later calls use the cached
                // constructor.
                return instance;
            }
            else
            {
                //直接调用构造函数返回实例
                return (IExtraction)(constructor.Invoke(null));
            }
        }

        private static volatile ConstructorInfo _extractionImplConstructor;
        /// <summary>
        /// 创建渗透查询操作类
        /// </summary>
        /// <returns></returns>
        public static IPenetrateQuery CreatePenetrateQueryHelper()
        {
            // Created on first request; every later call returns that same shared object.
            if (PenetrateQueryInstance == null)
            {
                PenetrateQueryInstance = LateBindingManager.NewBindingInstance<IPenetrateQuery>();
            }
            return PenetrateQueryInstance;
        }

        private static IPenetrateQuery PenetrateQueryInstance = null;
    }
}
