/*
 * Keeps a DTS's RoleTypeList in step with role URIs, adding, replacing and removing entries
 * matched by RoleURI. Each change is announced through TaxonomyGlobal.Send: BeforeExecute before
 * the change and AfterExecute after it. The argument order matches what the role type validator
 * reads: old role, empty string, new role and DTS for Modify; role and DTS for Delete.
 * RoleTypeRefreshEvent fires after each insertion, replacement or removal. The standard link role
 * URI is never added.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// RoleTypeManager
    /// RoleType管理器
    /// </summary>
    public static class RoleTypeManager
    {
        #region Event

        /// <summary>
        /// RoleType刷新处理
        /// </summary>
        public delegate void RoleTypeRefreshHandler();

        /// <summary>
        /// Raised with no arguments. The existing-entry path of AddRoleType changes only UsedOnList
        /// and does not raise this event.
        /// </summary>
        public static event RoleTypeRefreshHandler RoleTypeRefreshEvent;

        #endregion
        #region method
        /// <summary>
        /// 增加RoleType到DTS的RoleTypeList中
        /// </summary>
        /// <param name="curDTS"></param>
        /// <param name="curRoleType"></param>
        public static void AddRoleType(DTS curDTS, RoleType curRoleType)
        {
            if (IsDefaultLabelRole(curRoleType.RoleURI))
                return;
            RoleTypeCollection nodeList = curDTS.RoleTypeList;
            bool isExist = false;
            for (int i = 0; i < nodeList.Count; i++)
            {
                RoleType tempRoleType = nodeList[i];
                if (tempRoleType != null && tempRoleType.RoleURI.Equals(curRoleType.RoleURI))
                {
                    isExist = true;
                    // Any exception from the BeforeExecute send is swallowed, so the finally block
                    // always copies curRoleType.UsedOnList onto the stored entry and sends
                    // AfterExecute. If the list was widened during that send before the throw, the
                    // widened list is what gets stored.
                    try
                    {
                        try
                        {
                            TaxonomyGlobal.Send(ActionEnum.BeforeExecute, RoleTypeAction.Modify, tempRoleType,
                                                string.Empty, curRoleType, curDTS);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    finally
                    {
                        // Only UsedOnList is replaced. The stored RoleType object and its other
                        // properties stay as they were.
                        nodeList[i].UsedOnList = curRoleType.UsedOnList;
                        TaxonomyGlobal.Send(ActionEnum.AfterExecute, RoleTypeAction.Modify, tempRoleType,
                                            string.Empty, curRoleType, curDTS);
                    }

                    break;
                }
            }
            // When no entry matches, curRoleType itself is appended, so later edits to that object
            // show up in the DTS.
            if (!isExist)
            {
                TaxonomyGlobal.Send(ActionEnum.BeforeExecute, RoleTypeAction.Add, curRoleType);
                curDTS.RoleTypeList.Add(curRoleType);                
                if (RoleTypeRefreshEvent != null)
                    RoleTypeRefreshEvent();
                TaxonomyGlobal.Send(ActionEnum.AfterExecute, RoleTypeAction.Add, curRoleType);
            }
        }
        /// <summary>
        /// 默认链接角色，不需要增加或者修改操作
        /// </summary>
        /// <param name="roleURI"></param>
        /// <returns></returns>
        private static bool IsDefaultLabelRole(string roleURI) {
            // This is an exact, case-sensitive match against the standard link role URI. Any other
            // URI, even one that differs only in case or by a trailing slash, returns false, and a
            // null URI throws.
            if (roleURI.Equals("http://www.xbrl.org/2003/role/link"))
                return true;
            return false;
        }
        public static void AddRoleType(DTS curDTS, string roleURI, UsedOn usedOn)
        {
            if (IsDefaultLabelRole(roleURI))
                return;
            // Example: a roleURI with UsedOn.PresentationLink yields a role type whose list is
            // exactly {PresentationLink}. If the URI already exists, the delegated call replaces
            // the stored list with this one-entry list, subject to any widening done during the
            // Modify send.
            RoleType curRoleType = new RoleType(curDTS, roleURI);
            curRoleType.UsedOnList = new UsedOnList();
            curRoleType.UsedOnList.Add(usedOn);
            AddRoleType(curDTS, curRoleType);
        }
        /// <summary>
        /// 在curDTS中移除当前roleType
        /// </summary>
        /// <param name="curDTS"></param>
        /// <param name="curRoleType"></param>
        public static void RemoveRoleType(DTS curDTS, RoleType curRoleType)
        {
            RemoveRoleType(curDTS, curRoleType.RoleURI);
        }
        /// <summary>
        /// 在curDTS里移除指定URI到RoleType
        /// </summary>
        /// <param name="curDTS"></param>
        /// <param name="roleURI"></param>
        public static void RemoveRoleType(DTS curDTS, string roleURI)
        {
            RoleTypeCollection nodeList = curDTS.RoleTypeList;
            for (int i = 0; i < nodeList.Count; i++)
            {
                RoleType tempRoleType = nodeList[i];
                // Only the first entry with a matching URI is removed. A URI that is not present
                // leaves both the list and the event untouched.
                if (tempRoleType != null && tempRoleType.RoleURI.Equals(roleURI))
                {
                    // An exception from this send is not caught, so a rejected delete leaves the
                    // entry in place.
                    TaxonomyGlobal.Send(ActionEnum.BeforeExecute, RoleTypeAction.Delete, tempRoleType, curDTS);
                    nodeList.RemoveAt(i);                    
                    if (RoleTypeRefreshEvent != null)
                        RoleTypeRefreshEvent();
                    TaxonomyGlobal.Send(ActionEnum.AfterExecute, RoleTypeAction.Delete, tempRoleType, curDTS);
                    break;
                }
            }
        }

        /// <summary>
        /// 在curDTS里修改指定RoleType
        /// </summary>
        /// <param name="curDTS"></param>
        /// <param name="oldRoleType"></param>
        /// <param name="newRoleType"></param>
        public static void UpdateRoleType(DTS curDTS, RoleType oldRoleType, RoleType newRoleType)
        {
            UpdateRoleType(curDTS, oldRoleType.RoleURI, newRoleType);
        }

        /// <summary>
        /// 在curDTS里修改指定URI的RoleType
        /// </summary>
        /// <param name="curDTS"></param>
        /// <param name="roleURI"></param>
        /// <param name="newRoleType"></param>
        public static void UpdateRoleType(DTS curDTS, string roleURI, RoleType newRoleType)
        {
            RoleTypeCollection nodeList = curDTS.RoleTypeList;
            for (int i = 0; i < nodeList.Count; i++)
            {
                RoleType tempRoleType = nodeList[i];
                if (tempRoleType != null && tempRoleType.RoleURI.Equals(roleURI))
                {
                    // Unlike AddRoleType, this method does not catch an exception here, so a
                    // rejected modify leaves the old entry in the list.
                    TaxonomyGlobal.Send(ActionEnum.BeforeExecute, RoleTypeAction.Modify, tempRoleType, string.Empty, newRoleType, curDTS);
                    // The whole object is replaced by newRoleType, unlike the UsedOnList-only
                    // update in AddRoleType.
                    nodeList[i] = newRoleType;
                    if (RoleTypeRefreshEvent != null)
                        RoleTypeRefreshEvent();
                    TaxonomyGlobal.Send(ActionEnum.AfterExecute, RoleTypeAction.Modify, tempRoleType, string.Empty, newRoleType, curDTS);
                    break;
                }
            }
        }

        #endregion
    }
}
