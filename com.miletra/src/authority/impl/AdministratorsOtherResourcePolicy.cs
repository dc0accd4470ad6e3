/*
 * Makes access decisions for the members of one fixed role. Each query loads that role's linked
 * users from the integration's actor manager and checks whether the actor is among them.
 * Control-data lookups return null for non-members, FullAccess for operation 0 and AdminAccess for
 * any other operation. Resource-set lookups add every resource of the owning category to the
 * allowed set, but only for members asking about operation 0. Overloads that take a version date
 * or a date range ignore the dates and delegate to the base forms.
 */
using System;
using System.Collections.Generic;
using com.miletra.authority.control;
using com.miletra.authority.resources;

namespace com.miletra.authority.impl
{
    /// <summary>
    /// Composite key of operation, version date and resource key. Two keys are equal only when all
    /// three parts match, and the hash sums the three parts so that equal keys hash alike.
    /// </summary>
    class CacheKey3
    {
        public int OperationID;
        public DateTime VersionDate;
        public object ResourceKey;
        public override bool Equals(object o)
        {
            // The as-cast yields null for null or for any object that is not a CacheKey3, so such
            // comparisons return false.
            CacheKey3 o2 = o as CacheKey3;
            if (o2 == null)
            {
                return false;
            }

            return OperationID == o2.OperationID &&
                VersionDate.Equals(o2.VersionDate) &&
                ResourceKey.Equals(o2.ResourceKey);
        }

        public override int GetHashCode()
        {
            return ResourceKey.GetHashCode() + VersionDate.GetHashCode() + OperationID;
        }
    }
    /// <summary>
    /// 超级管理员所拥有的权限
    /// </summary>
    public class AdministratorsOtherResourcePolicy : ResourceCategoryPolicy
    {
        /// <summary>
        /// 管理员角色Key
        /// </summary>
        private readonly int _administratorRoleKey;

        /// <summary>
        /// Category whose full resource list is handed out by GetCanActResources.
        /// </summary>
        private readonly ResourceCategory _owner;
        /// <summary>
        /// 构造函数
        /// </summary>
        public AdministratorsOtherResourcePolicy(ResourceCategory owner)
        {
            // Fixed role key whose linked users this policy treats as administrators.
            _administratorRoleKey = 2;
            _owner = owner;
        }

        /// <summary>
        /// 获取控制数据
        /// </summary>
        /// <param name="actorKey">操作者代码</param>
        /// <param name="resourceKey">资源代码</param>
        /// <param name="operationID">操作ID</param>
        /// <returns>资源的权限列表项</returns>
        public ControlData GetControlData(int actorKey, object resourceKey, int operationID)
        {
            // A fresh list is filled on every call, so membership reflects the actor manager at
            // call time and nothing is cached here.
            List<int> alladmins = new List<int>();
            Integration.Default.ActorManager.getRoleLinkedUsersKey(_administratorRoleKey, alladmins);
            if (!alladmins.Contains(actorKey))
            {
                // Null means this policy gives no decision for a non-member.
                return null;
            }

            // For example, a member asking about operation 3 gets AdminAccess, while the same
            // member asking about operation 0 gets FullAccess.
            if (operationID != 0)
            {
                return ControlData.AdminAccess;
            }

            return ControlData.FullAccess;
        }

        /// <summary>
        /// 取得能操作指定权限的资源集
        /// </summary>
        /// <param name="actorKey">操作者Key</param>
        /// <param name="operationID">操作ID</param>
        /// <param name="allowResourcesKey">允许资源Key集合</param>
        /// <param name="forbidResourcesKey">禁止资源key集合</param>
        public void GetCanActResources(int actorKey, int operationID, HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey)
        {
            List<int> alladmins = new List<int>();
            Integration.Default.ActorManager.getRoleLinkedUsersKey(_administratorRoleKey, alladmins);
            // For non-members or nonzero operations, neither set is changed, and
            // forbidResourcesKey is never written by this policy.
            if (alladmins.Contains(actorKey) && operationID == 0)  //超级管理员具有对所有资源的完全权限
            {
                 _owner.GetAllResources(actorKey,allowResourcesKey);
                return;
            }
        }

        /// <summary>
        /// 获取控制数据
        /// </summary>
        /// <param name="actorKey">操作者代码</param>
        /// <param name="resourceKey">资源代码</param>
        /// <param name="operationID">操作ID</param>
        /// <param name="versionDate">版本号</param>
        /// <returns>资源的权限列表项</returns>
        public ControlData GetControlData(int actorKey, object resourceKey, int operationID, DateTime versionDate)
        {
            // The version date plays no part in the decision.
            return GetControlData(actorKey, resourceKey, operationID);
        }

        /// <summary>
        /// 取得能操作指定权限的资源集
        /// </summary>
        /// <param name="actorKey">操作者Key</param>
        /// <param name="operationID">操作ID</param>
        /// <param name="allowResourcesKey">允许资源Key集合</param>
        /// <param name="forbidResourcesKey">禁止资源key集合</param>
        /// <param name="versionDate">版本号</param>
        public void GetCanActResources(int actorKey, int operationID, HashSet<object> allowResourcesKey,
            HashSet<object> forbidResourcesKey, DateTime versionDate)
        {
            GetCanActResources(actorKey, operationID, allowResourcesKey, forbidResourcesKey);
        }

        public ControlData GetControlData(int actorKey, object resourceKey, int operationID, DateTime fromDate, DateTime toDate)
        {
            // The date range is ignored, so the result equals the three-argument overload's.
            return GetControlData(actorKey, resourceKey, operationID);
        }

        public void GetCanActResources(int actorKey, int operationID, HashSet<object> allowResourcesKey,
            HashSet<object> forbidResourcesKey, DateTime fromDate, DateTime toDate)
        {
            // The date range is ignored, so the allowed set is filled exactly as in the
            // four-argument overload.
            GetCanActResources(actorKey, operationID, allowResourcesKey, forbidResourcesKey);
        }
    }
}
