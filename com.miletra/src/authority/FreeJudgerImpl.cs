/*
 * A single shared judger that grants everything. Every canAct and canAdmin overload returns true
 * and every control-string query returns a full-access string, while the resource-key listings
 * throw AuthorityException because there are no keys to list.
 */
using System;

using System.Collections.Generic;
using com.miletra.authority.control;

namespace com.miletra.authority
{
    /// <summary>
    /// Judger used when the category is not registered, the judger counterpart of FreeTicketImpl.
    /// It allows every check, but it cannot list keys.
    /// </summary>
    public class FreeJudgerImpl : AuthorityJudger
    {
        /// <summary>
        /// Callers share this one instance; the private constructor keeps other code from creating
        /// more.
        /// </summary>
        public static readonly FreeJudgerImpl Singleton = new FreeJudgerImpl();

        private FreeJudgerImpl()
        {
        }

        /// <summary>
        /// Full access for every operation from 0 through maxOperationID.
        /// </summary>
        private static string FullAccessString(int maxOperationID)
        {
            // One FullAccess packed char per operation, so maxOperationID 3 gives four copies. A
            // maxOperationID of -1 gives an empty string, and anything lower makes the string
            // constructor throw.
            return new string(ControlData.FullAccess.PackedData, maxOperationID + 1);
        }

        #region AuthorityJudger 成员

        /// <summary>
        /// Actor, resource and operation are ignored; the date overloads below likewise ignore
        /// their dates.
        /// </summary>
        public bool canAct(int actorKey, object resourceKey, int operationID)
        {
            return true;
        }

        public bool canAct(int actorKey, object resourceKey, int operationID, DateTime date)
        {
            return true;
        }

        public bool canAct(int actorKey, object resourceKey, int operationID, DateTime fromDate, DateTime toDate)
        {
            return true;
        }

        public bool canAdmin(int actorKey, object resourceKey, int operationID)
        {
            return true;
        }

        public HashSet<object> getCanActResourceKeys(int actorKey, int operationID)
        {
            // All three key-listing overloads throw instead of returning a set, so callers must
            // handle AuthorityException for an unregistered category.
            throw new AuthorityException("资源类别没有注册，不能调用该方法");
        }

        public HashSet<object> getCanActResourceKeys(int actorKey, int operationID, DateTime date)
        {
            throw new AuthorityException("资源类别没有注册，不能调用该方法");
        }

        public HashSet<object> getCanActResourceKeys(int actorKey, int operationID, DateTime fromDate, DateTime toDate)
        {
            throw new AuthorityException("资源类别没有注册，不能调用该方法");
        }

        public string judgeCanActControlString(int actorKey, object resourceKey, int maxOperationID)
        {
            // Control strings ignore actor, resource and version date; only maxOperationID sets
            // their length, the same way for act, inherited and admin queries.
            return FullAccessString(maxOperationID);
        }

        public string judgeCanActControlString(int actorKey, object resourceKey, int maxOperationID, DateTime versionDate)
        {
            return FullAccessString(maxOperationID);
        }

        public string judgeInheritedControlString(int actorKey, object resourceKey, int maxOperationID)
        {
            return FullAccessString(maxOperationID);
        }

        public string judgeInheritedControlString(int actorKey, object resourceKey, int maxOperationID, DateTime versionDate)
        {
            return FullAccessString(maxOperationID);
        }

        public string judgeCanAdminControlString(int actorKey, object resourceKey, int maxOperationID)
        {
            return FullAccessString(maxOperationID);
        }

        public string judgeCanAdminControlString(int actorKey, object resourceKey, int maxOperationID, DateTime versionDate)
        {
            return FullAccessString(maxOperationID);
        }

        #endregion
    }
}
