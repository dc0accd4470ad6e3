using System;

namespace com.miletra.authority.resources
{
    /// <summary>
    /// 资源变动监听器的接口。
    /// </summary>
    public interface ResourceChangeListener
    {
        /// <summary>
        /// 发生资源创建事件时被调用。
        /// </summary>
        /// <param name="resItem">
        /// 创建的资源项
        /// </param>
        /// <param name="isGroup">
        /// 是否是资源组
        /// </param>
        void resourceCreated(IResItem resItem, bool isGroup);
        /// <summary>
        /// 发生资源修改事件时被调用。
        /// </summary>
        /// <param name="resItem">
        /// 修改的资源项
        /// </param>
        /// <param name="isGroup">
        /// 是否是资源组
        /// </param>
        void resourceModified(IResItem resItem, bool isGroup);
        /// <summary>
        /// 发生资源删除事件时被调用。
        /// </summary>
        /// <param name="resItemKey">
        /// 删除的资源项标识
        /// </param>
        /// <param name="isGroup">
        /// 是否是资源组
        /// </param>
        void resourceDeleted(Object resItemKey, bool isGroup);

        /// <summary>
        /// 发生资源连接对象内部属性发生变化时被调用
        /// </summary>
        /// <param name="resourceKey">资源对象</param>
        /// <param name="resGroupKey">资源组标识</param>
        void resourceLinkCreated(Object resourceKey, Object resGroupKey);

        /// <summary>
        /// Counterpart of resourceLinkCreated, taking the same pair of keys.
        /// </summary>
        void resourceLinkDeleted(Object resourceKey, Object resGroupKey);

        /// <summary>
        /// Lets a listener drop per-user cached data when that user's links change.
        /// </summary>
        void clearUserCaches(int userKey);
    }
}
