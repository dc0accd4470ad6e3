/*
 * Gives one administrator, identified by a key fixed at construction, broad rights over a
 * category's resources, and gives no decision for other actors. GetControlData picks AdminAccess
 * for nonzero operations and FullAccess for operation 0. GetCanActResources adds every resource to
 * the allow set only when the administrator asks about operation 0, and leaves the sets unchanged
 * otherwise. The dated overloads drop their dates and use the undated logic.
 */
using System;

using System.Collections.Generic;

namespace com.miletra.authority.impl
{
    /// <summary>
    /// 管理用户的授权规则。
    /// </summary>
    public class AdminOtherResourcePolicy : com.miletra.authority.resources.ResourceCategoryPolicy
    {

        private readonly int _adminId;
        private readonly com.miletra.authority.resources.ResourceCategory _owner;

        /// <param name="adminId">管理用户主关键字</param>
        public AdminOtherResourcePolicy(int adminId, com.miletra.authority.resources.ResourceCategory owner)
        {
            this._adminId = adminId;
            this._owner = owner;
        }


        //返回一个资源所能做的所有操作
        public com.miletra.authority.control.ControlData GetControlData(int actorKey, object resourceKey, int operationId)
        {
            // The resource key is not examined. Example with _adminId 5: actor 7 gets null for any
            // operation; actor 5 with operation 3 gets AdminAccess, and with operation 0 gets
            // FullAccess.
            if (_adminId != actorKey)
            { //不是管理用户
                return null;
            }
            else
            { //是管理用户
                if (operationId != 0)
                {
                    return com.miletra.authority.control.ControlData.AdminAccess;
                }
                return com.miletra.authority.control.ControlData.FullAccess;
            }
        }

        public com.miletra.authority.control.ControlData GetControlData(int actorKey, object resourceKey, int operationId, DateTime date)
        {
            return this.GetControlData(actorKey, resourceKey, operationId);
        }

        public com.miletra.authority.control.ControlData GetControlData(int actorKey, object resourceKey, int operationId, DateTime fromDate, DateTime toDate)
        {
            return this.GetControlData(actorKey, resourceKey, operationId);
        }

        //返回所有可操作并且可见的资源主关键字
        public void GetCanActResources(int actorKey, int operationId, HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey)
        {
            if (_adminId == actorKey)
            {    //管理用户
                // The owner receives the actor key and fills allowResourcesKey with all its
                // resources. forbidResourcesKey is never used, and nonzero operations add nothing.
                if (operationId == 0)
                {    // 可见比较特殊的操作，（非查询，也非管理）对所有用户来说，都是可以使用的
                    this._owner.GetAllResources(actorKey, allowResourcesKey);
                }
            }
        }

        public void GetCanActResources(int actorKey, int operationId, HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey, DateTime date)
        {
            this.GetCanActResources(actorKey, operationId, allowResourcesKey, forbidResourcesKey);
        }

        public void GetCanActResources(int actorKey, int operationId, HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey, DateTime fromDate, DateTime toDate)
        {
            this.GetCanActResources(actorKey, operationId, allowResourcesKey, forbidResourcesKey);
        }
    }
}
