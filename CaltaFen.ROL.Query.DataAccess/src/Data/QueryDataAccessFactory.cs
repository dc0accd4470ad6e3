/*
 * Hands out the query system's shared data-access manager, created once through late binding on
 * the first call. It can also instantiate a type by name from an assembly file.
 */
using System;
using CaltaFen.Framework.Asm;
using System.Reflection;

namespace CaltaFen.ROL.Query.DataAccess.Data
{
    /// <summary>
    /// 该类为查询系统的访问类
    /// </summary>
    public class QueryDataAccessFactory
    {
        private static IQueryDataAccessManager DefaultInstance;

        /// <summary>
        /// 取得系统查询的数据访问类
        /// 通过后期绑定技术返回
        /// </summary>
        /// <returns>查询的访问类</returns>
        public static IQueryDataAccessManager NewInstance()
        {
            if (DefaultInstance == null)
            {
                DefaultInstance = LateBindingManager.NewBindingInstance<IQueryDataAccessManager>();
            }
            return DefaultInstance;
        }
        public static object CreateObjectByConfig(string dllName, string className)
        {
            // Loads the assembly from the given path; the named type needs a public parameterless
            // constructor for Activator.CreateInstance.
            Assembly assembly = Assembly.LoadFrom(dllName);
            Type instSetting = assembly.GetType(className);
            return Activator.CreateInstance(instSetting);
        }

    }
}
