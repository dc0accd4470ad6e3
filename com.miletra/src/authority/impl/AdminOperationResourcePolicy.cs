/*
 * Gives one actor, whose key is fixed at construction, access to every resource of one category
 * for any operation, and gives no answer for anyone else. GetControlData returns
 * ControlData.ActAccess when the actor key matches and null otherwise. GetCanActResources adds
 * every resource of the owner category to the allow set for that actor only. The dated overloads
 * ignore their dates and defer to the undated ones, so the answer never varies with time.
 */
using System;

using System.Collections.Generic;

namespace com.miletra.authority.impl
{
    public class AdminOperationResourcePolicy : com.miletra.authority.resources.ResourceCategoryPolicy
    {

        private readonly int _adminOprationId;
        private readonly com.miletra.authority.resources.ResourceCategory _owner;

        public AdminOperationResourcePolicy(int adminOprationId, com.miletra.authority.resources.ResourceCategory owner)
        {
            this._adminOprationId = adminOprationId;
            this._owner = owner;
        }

        /// <summary>
        /// 授权管理者相应的资源操作
        /// </summary>
        public com.miletra.authority.control.ControlData GetControlData(int actorKey, object resourceKey, int operationId)
        {
            // Neither the resource nor the operation is examined; only the actor key decides.
            // Other actors get null rather than ForbidAccess.
            if (_adminOprationId != actorKey)
            {
                return null;
            }
            else
            {
                return com.miletra.authority.control.ControlData.ActAccess;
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

        public void GetCanActResources(int actorKey, int operationId, HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey)
        {
            if (_adminOprationId == actorKey)
            {
                // The owner is called with 0 rather than actorKey as its first argument.
                // forbidResourcesKey is never touched, and for any other actor both sets are left
                // as passed in.
                _owner.GetAllResources(0, allowResourcesKey);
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
