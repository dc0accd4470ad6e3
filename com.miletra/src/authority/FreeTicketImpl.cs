/*
 * A single shared ticket that allows every operation on every resource, with or without dates,
 * through the instance in Singleton. It cannot list the resources it allows: each
 * getCanActResourceKeys overload throws an AuthorityException, and GetAllResourceCount gives -1
 * instead of a count.
 */
using System;

using System.Collections.Generic;

namespace com.miletra.authority
{
    public class FreeTicketImpl : AuthorityTicket
    {
        public static readonly FreeTicketImpl Singleton = new FreeTicketImpl();

        /// <summary>
        /// The private constructor leaves Singleton as the only instance, and the class holds no
        /// state.
        /// </summary>
        private FreeTicketImpl()
        {
        }

        #region AuthorityTicket 成员

        public bool canAct(object resourceKey, int operationID)
        {
            return true;
        }

        public bool canAct(object resourceKey, int operationID, DateTime fromDate, DateTime toDate)
        {
            return true;
        }

        public bool canAct(object resourceKey, int operationID, DateTime date)
        {
            return true;
        }

        public HashSet<object> getCanActResourceKeys(int operationID)
        {
            throw new AuthorityException("资源类别没有注册，不能调用该方法");
        }

        public HashSet<object> getCanActResourceKeys(int operationID, DateTime date)
        {
            throw new AuthorityException("资源类别没有注册，不能调用该方法");
        }

        public HashSet<object> getCanActResourceKeys(int operationID, DateTime fromDate, DateTime toDate)
        {
            throw new AuthorityException("资源类别没有注册，不能调用该方法");
        }

        public int GetAllResourceCount()
        {
            return -1;
        }

        #endregion
    }
}
