/*
 * Hands out DAOs and disposes them through one static IDAOManager that must be set first; Obsolete
 * with error set to true makes any use of the class a compile error.
 */
using System;

namespace CaltaFen.Framework
{
    /// <summary>
    /// DAO管理器(支持泛型来管理DAO实例实现这个类现在已经没有多少意义了)
    /// </summary>
    [Obsolete("不再支持", true)]
    public class DAOManager
    {
        public static IDAOManager DefaultDAOManager;

        /// <summary>
        /// 获取DAO
        /// </summary>
        /// <returns></returns>
        public static IDAO GetDAO()
        {
            return DefaultDAOManager.GetDAO();
        }

        /// <summary>
        /// 释构:释构不安全?一个DAO可能会被多个线程同时释构
        /// </summary>
        public static void Dispose()
        {
            if (DefaultDAOManager != null)
            {
                DefaultDAOManager.Dispose();
            }
        }
    }
}
