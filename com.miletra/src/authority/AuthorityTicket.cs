using System;
using System.Collections.Generic;

namespace com.miletra.authority
{
    /// <summary>
    /// Permission checks bound to one operator and one resource category, as created by
    /// AuthorityJudgerFactory.createTicket.
    /// </summary>
    public interface AuthorityTicket
    {
        /// <summary>
        /// 判断本操作员对于某资源是否可以执行某操作
        /// </summary>
        bool canAct(Object resourceKey, int operationID);

        /// <summary>
        /// 判断本操作员对于某资源是否可以执行某操作
        /// </summary>
        /// <param name="date">版本号</param>
        bool canAct(Object resourceKey, int operationID, DateTime date);

        /// <summary>
        /// 判断本操作员对于某资源是否可以执行某操作
        /// </summary>
        /// <param name="fromDate">版本开始时间（包含此时间）</param>
        /// <param name="toDate">版本结束时间（包含此时间）</param>
        bool canAct(Object resourceKey, int operationID, DateTime fromDate, DateTime toDate);

        /// <summary>
        /// 返回具有指定权限的资源键列表
        /// </summary>
        HashSet<Object> getCanActResourceKeys(int operationID);

        /// <summary>
        /// 返回具有指定权限的资源键列表
        /// </summary>
        /// <param name="date">版本号</param>
        HashSet<Object> getCanActResourceKeys(int operationID, DateTime date);

        /// <summary>
        /// 返回具有指定权限的资源键列表
        /// </summary>
        /// <param name="fromDate">版本开始时间（包含此时间）</param>
        /// <param name="toDate">版本结束时间（包含此时间）</param>
        HashSet<Object> getCanActResourceKeys(int operationID, DateTime fromDate, DateTime toDate);

        /// <summary>
        /// 按资源类别返回全部资源信息
        /// </summary>
        int GetAllResourceCount();
    }

    /// <summary>
    /// 本逻辑作为纯粹的外部服务接口可行，内部有额外寻找权限配置的方式
    /// </summary>
    public delegate VirtualAuthJudgeResult VirtualAuthJudge(Object parameter);

    /// <summary>
    /// The sign carries the verdict: positive allows, negative forbids.
    /// </summary>
    public enum VirtualAuthJudgeResult
    {
        /// <summary>
        /// Zero is the default value of the enum, so an unset result reads as Unknow rather than
        /// Allow or Forbid.
        /// </summary>
        Unknow = 0,
        Allow = 1,
        Forbid = -1
    }
}
