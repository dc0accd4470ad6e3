using System;
using System.Collections.Generic;
using com.miletra.authority.control;

namespace com.miletra.authority.resources
{
    /// <summary>
    /// 资源类别的访问控制策略接口。
    /// <br>
    /// 所有资源类别的控制策略接口都必须派生自ResourceCategoryPolicy接口。
    /// </br>
    /// </summary>
    public interface ResourceCategoryPolicy
    {
        /// <summary>
        /// 获取指定的参与方在指定的操作上对指定资源的控制信息（不考虑任何继承关系下）。
        /// </summary>
        /// <param name="actorKey">
        /// 要检测的参与方
        /// </param>
        /// <param name="resourceKey">
        /// 要检测的资源
        /// </param>
        /// <param name="operationId">
        /// 要检测的操作
        /// </param>
        /// <returns>
        /// 返回检测的结果
        /// </returns>

        ControlData GetControlData(int actorKey, object resourceKey,
      int operationId);
        /// <summary>
        /// 在有效的日期范围内检测权限
        /// </summary>
        /// <param name="actorKey">
        /// 要检测的参与方
        /// </param>
        /// <param name="resourceKey">
        /// 要检测的资源
        /// </param>
        /// <param name="operationId">
        /// 要检测的操作
        /// </param>
        /// <param name="date">
        /// 要检测的日期
        /// </param>
        /// <returns>
        /// 返回检测的结果
        /// </returns>
        ControlData GetControlData(int actorKey, object resourceKey,
      int operationId, DateTime date);
        /**
         * 获取指定的参与方在指定的操作上对指定资源的控制信息（不考虑任何继承关系下）。
         *
         * @param actorKey 要检测的参与方。
         * @param resourceKey 要检测的资源。
         * @param operationId 要检测的操作。
         * @param fromDate 过滤的起始日期
         * @param toDate 过滤的截止日期
         * @return 返回检测的结果。
         * @see #getControlData(int, Object, int)
         * @see #getControlData(int, Object, int, Date)
         */
        ControlData GetControlData(int actorKey, object resourceKey,
      int operationId, DateTime fromDate, DateTime toDate);
        /// <summary>
        /// 取得某个参与方对某个操作有权限的资源。
        /// </summary>
        /// <param name="actorKey">
        /// 要检测的参与方
        /// </param>
        /// <param name="operationId">
        /// 要测试的操作
        /// </param>
        /// <param name="allowResourcesKey">
        /// 对某个操作有权限的资源。
        /// </param>
        /// <param name="forbidResourcesKey">
        /// 对某个操作无权限的资源。
        /// </param>
        void GetCanActResources(int actorKey, int operationId,
         HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey);
        /// <summary>
        /// 取得某个参与方对某个操作有权限的资源。
        /// </summary>
        /// <param name="actorKey">
        /// 要检测的参与方
        /// </param>
        /// <param name="operationId">
        /// 要测试的操作
        /// </param>
        /// <param name="allowResourcesKey">
        /// 对某个操作有权限的资源。
        /// </param>
        /// <param name="forbidResourcesKey">
        /// 对某个操作无权限的资源。
        /// </param>
        /// <param name="date">
        /// 要检测的日期
        /// </param>
        void GetCanActResources(int actorKey, int operationId, HashSet<object> allowResourcesKey,
        HashSet<object> forbidResourcesKey, DateTime date);
        /// <summary>
        /// 取得某个参与方对某个操作有权限的资源。
        /// </summary>
        /// <param name="actorKey">
        /// 要检测的参与方
        /// </param>
        /// <param name="operationId">
        /// 要测试的操作
        /// </param>
        /// <param name="allowResourcesKey">
        /// 对某个操作有权限的资源。
        /// </param>
        /// <param name="forbidResourcesKey">
        /// 对某个操作无权限的资源。
        /// </param>
        /// <param name="fromDate">
        /// 起始日期。
        /// </param>
        /// <param name="toDate">
        /// 截止日期
        /// </param>
        void GetCanActResources(int actorKey, int operationId,
         HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey,
          DateTime fromDate, DateTime toDate);
    }
}
