/*
 * Declares permission checks keyed by an integer actor, an object resource key and an integer
 * operation ID, with overloads for a single date or a date range. Also declares a factory that
 * hands out a judger or a ticket per resource category string.
 */
using System;
using System.Collections.Generic;

namespace com.miletra.authority
{
    /// <summary>
    /// 权限判断器
    /// </summary>
    public interface AuthorityJudger
    {
        /// <summary>
        /// Reports whether the actor may perform the operation on the resource.
        /// </summary>
        bool canAct(int actorKey, Object resourceKey, int operationID);

        /// <summary>
        /// Same check, evaluated for the given date.
        /// </summary>
        bool canAct(int actorKey, Object resourceKey, int operationID, DateTime date);

        /// <summary>
        /// Same check, evaluated over the range from fromDate to toDate.
        /// </summary>
        bool canAct(int actorKey, Object resourceKey, int operationID, DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Reports whether the actor holds admin rights for the operation on the resource, as a
        /// check separate from canAct.
        /// </summary>
        bool canAdmin(int actorKey, Object resourceKey, int operationID);

        /// <summary>
        /// 返回具有指定权限的资源键列表
        /// </summary>
        HashSet<Object> getCanActResourceKeys(int actorKey, int operationID);

        /// <summary>
        /// 返回具有指定权限的资源键列表
        /// </summary>
        HashSet<Object> getCanActResourceKeys(int actorKey, int operationID, DateTime date);

        /// <summary>
        /// 返回具有指定权限的资源键列表
        /// </summary>
        HashSet<Object> getCanActResourceKeys(int actorKey, int operationID, DateTime fromDate, DateTime toDate);

        /// <summary>
        /// 产生指定资源的权限内控串
        /// </summary>
        string judgeCanActControlString(int actorKey, Object resourceKey, int maxOperationID);

        /// <summary>
        /// 产生指定资源的权限内控串
        /// </summary>
        string judgeCanActControlString(int actorKey, Object resourceKey, int maxOperationID, DateTime versionDate);

        /// <summary>
        /// 产生指定资源的权限内控串。查询继承下来的权限。
        /// </summary>
        string judgeInheritedControlString(int actorKey, Object resourceKey, int maxOperationID);

        /// <summary>
        /// 产生指定资源的权限内控串。查询继承下来的权限。
        /// </summary>
        string judgeInheritedControlString(int actorKey, Object resourceKey, int maxOperationID, DateTime versionDate);

        /// <summary>
        /// 产生指定资源是否具有管理权限的内控串
        /// </summary>
        string judgeCanAdminControlString(int actorKey, Object resourceKey, int maxOperationID);

        /// <summary>
        /// 产生指定资源是否具有管理权限的内控串
        /// </summary>
        string judgeCanAdminControlString(int actorKey, Object resourceKey, int maxOperationID, DateTime versionDate);
    }

    /// <summary>
    /// 权限判断器工厂
    /// </summary>
    public interface AuthorityJudgerFactory
    {
        /// <summary>
        /// Returns the judger for a resource category key.
        /// </summary>
        AuthorityJudger GetJudger(String resourceCategoryKey);

        /// <summary>
        /// Creates a ticket bound to one operator and one resource category, so the ticket's
        /// methods take no actor argument.
        /// </summary>
        AuthorityTicket createTicket(int operatorKey, String resourceCategoryKey);
    }
}
