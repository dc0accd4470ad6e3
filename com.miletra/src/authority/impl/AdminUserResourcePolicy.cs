/*
 * Decides access to user records, where each resource key is itself a user key, for one
 * administrator fixed at construction. The administrator's own record is treated apart: the
 * administrator may act on it only for operations 0 and 1, and every other actor is forbidden it.
 * On other records the administrator gets FullAccess and other actors get no decision (null).
 * GetCanActResources lists the category for the administrator only. The dated overloads throw
 * AuthorityException, because this category supports no date versions.
 */
using System;

using System.Collections.Generic;

namespace com.miletra.authority.impl
{
    public class AdminUserResourcePolicy : com.miletra.authority.resources.ResourceCategoryPolicy
    {

        private readonly int _adminId;
        private readonly com.miletra.authority.resources.ResourceCategory _owner;

        /// <summary>
        /// 新建一个管理用户资源授权规则
        /// </summary>
        /// <param name="adminId">管理用户主关键字</param>
        /// <param name="owner">所有的资源类别</param>
        public AdminUserResourcePolicy(int adminId, com.miletra.authority.resources.ResourceCategory owner)
        {
            this._adminId = adminId;
            this._owner = owner;
        }

        public com.miletra.authority.control.ControlData GetControlData(int actorKey, object resourceKey, int operationId)
        {
            bool isAdmin = _adminId == actorKey;
            // The resource key must convert to an int, or Convert throws before any decision is
            // made; a null key converts to 0.
            int saveUserKey = System.Convert.ToInt32(resourceKey);

            // Example with _adminId 5: resource 5 with actor 5 and operation 1 gives ActAccess,
            // and with operation 2 gives ForbidAccess; resource 5 with actor 7 gives ForbidAccess;
            // resource 9 with actor 5 gives FullAccess; resource 9 with actor 7 gives null.
            if (_adminId == saveUserKey)
            { //保存的用户的管理用户
                if (isAdmin)
                {    //当前用户是管理用户
                    if (operationId == 0 
                        || operationId == 1)
                    {
                        return com.miletra.authority.control.ControlData.ActAccess;
                    }
                    else
                    {
                        return com.miletra.authority.control.ControlData.ForbidAccess;
                    }
                }
                else
                {    //当前用户不是管理用户
                    return com.miletra.authority.control.ControlData.ForbidAccess;
                }
            }
            else
            { //保存的用户不是管理用户
                if (isAdmin)
                {    //当前用户是管理用户
                    return com.miletra.authority.control.ControlData.FullAccess;
                }
                else
                {    //当前用户不是管理用户
                    return null;
                }
            }
        }

        public com.miletra.authority.control.ControlData GetControlData(int actorKey, object resourceKey, int operationId, DateTime date)
        {
            // Any dated call fails with the category title in the message; it does not fall back
            // to the undated check.
            throw new AuthorityException("资源【" + _owner.Title + "】不支持日期版本");
        }

        public com.miletra.authority.control.ControlData GetControlData(int actorKey, object resourceKey, int operationId, DateTime fromDate, DateTime toDate)
        {
            throw new AuthorityException("资源【" + _owner.Title + "】不支持日期版本");
        }

        public void GetCanActResources(int actorKey, int operationId, HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey)
        {
            // Other actors leave both sets exactly as passed in, and forbidResourcesKey is never
            // used.
            if (_adminId == actorKey)
            {    //管理用户
                this._owner.GetAllResources(actorKey, allowResourcesKey);
                // Every operation except 0 and 1 drops the administrator's own key, matching
                // GetControlData, which forbids it everything but 0 and 1.
                if (operationId != 0 && operationId != 1)
                {
                    allowResourcesKey.Remove(_adminId);
                }
            }
        }

        public void GetCanActResources(int actorKey, int operationId, HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey, DateTime date)
        {
            throw new AuthorityException("资源【" + _owner.Title + "】不支持日期版本");
        }

        public void GetCanActResources(int actorKey, int operationId, HashSet<object> allowResourcesKey, HashSet<object> forbidResourcesKey, DateTime fromDate, DateTime toDate)
        {
            throw new AuthorityException("资源【" + _owner.Title + "】不支持日期版本");
        }
    }
}
