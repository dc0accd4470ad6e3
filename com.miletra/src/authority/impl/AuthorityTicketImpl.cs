/*
 * Binds one operator to one resource category and answers permission checks for that operator.
 * Each check finds the category's judger through `Integration.Default` at call time and passes it
 * the stored operator key. `GetAllResourceCount` instead asks the registered `ResourceCategory`
 * for all resources the operator can see and counts them.
 */
using System;
using System.Collections.Generic;
using com.miletra.authority.resources;

namespace com.miletra.authority.impl
{
    /// <summary>
    /// 一个操作员在一个资源种类上的授权票据：每次检查都交给全局 Integration 中该资源种类的判断机。
    /// </summary>
    public class AuthorityTicketImpl : AuthorityTicket
    {
        /// <summary>
        /// Fixed for the ticket's lifetime; callers never pass an operator to the checks.
        /// </summary>
        private readonly int operatorKey;
        private readonly string resourceCategoryKey;

        public AuthorityTicketImpl(int operatorKey, string resourceCategoryKey)
        {
            this.operatorKey = operatorKey;
            this.resourceCategoryKey = resourceCategoryKey;
        }

        private AuthorityJudger Judger
        {
            get
            {
                // The lookup runs on every check and is not kept. A category registered after the
                // ticket was created is therefore found, and an unregistered one throws on each
                // call.
                AuthorityJudger judger = Integration.Default.GetJudger(resourceCategoryKey);
                if (judger == null)
                {
                    throw new AuthorityException("资源类别" + resourceCategoryKey + "没有注册");
                }
                return judger;
            }
        }

        #region AuthorityTicket 成员

        public bool canAct(object resourceKey, int operationID)
        {
            return Judger.canAct(operatorKey, resourceKey, operationID);
        }

        public bool canAct(object resourceKey, int operationID, DateTime date)
        {
            return Judger.canAct(operatorKey, resourceKey, operationID, date);
        }

        public bool canAct(object resourceKey, int operationID, DateTime fromDate, DateTime toDate)
        {
            return Judger.canAct(operatorKey, resourceKey, operationID, fromDate, toDate);
        }

        /// <summary>
        /// The set of keys comes straight from the judger, and this class does not copy it.
        /// </summary>
        public HashSet<object> getCanActResourceKeys(int operationID)
        {
            return Judger.getCanActResourceKeys(operatorKey, operationID);
        }

        public HashSet<object> getCanActResourceKeys(int operationID, DateTime date)
        {
            return Judger.getCanActResourceKeys(operatorKey, operationID, date);
        }

        public HashSet<object> getCanActResourceKeys(int operationID, DateTime fromDate, DateTime toDate)
        {
            return Judger.getCanActResourceKeys(operatorKey, operationID, fromDate, toDate);
        }

        public int GetAllResourceCount()
        {
            // Resolved separately from the judger, with the same error when the category is not
            // registered.
            ResourceCategory category = Integration.Default.getResourceCategory(resourceCategoryKey);
            if (category == null)
            {
                throw new AuthorityException("资源类别" + resourceCategoryKey + "没有注册");
            }
            // Collecting into a hash set means a resource reported twice is counted once.
            HashSet<object> resources = new HashSet<object>();
            category.GetAllResources(operatorKey, resources);
            return resources.Count;
        }

        #endregion
    }
}
