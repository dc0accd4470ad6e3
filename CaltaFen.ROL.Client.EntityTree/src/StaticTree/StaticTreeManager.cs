/*
 * Picks the static tree implementation: a request with no version tree gets a NoVersionStaticTree,
 * and any other request gets a VersionStaticTree that is given the shared static Time.
 */
using System;

namespace CaltaFen.ROL.Client.EntityTree.StaticTree
{
    /// <summary>
    /// 静态树工厂管理
    /// </summary>
    public static class StaticTreeManager
    {
        public static DateTime Time { get; set; }
        /// <summary>
        /// 获取静态树实例
        /// </summary>
        /// <param name="isVersionTree">是否支持版本树</param>
        /// <param name="control">控件，需要生成树的控件AxJQGridView或TreeView</param>
        /// <returns>静态树接口</returns>
        public static IStaticTree NewInstance(bool isVersionTree, object control)
        {
            if (isVersionTree == false)
            {
                return new NoVersionStaticTree(control);
            }
            var instance = new VersionStaticTree(control);
            // Time is copied at creation, so later changes to StaticTreeManager.Time do not reach
            // instances already made.
            instance.Time = Time;
            return instance;
        }
    }
}
