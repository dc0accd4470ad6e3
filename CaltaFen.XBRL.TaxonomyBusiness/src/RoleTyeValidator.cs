/*
 * Enforces RoleType rules before a role type is modified or deleted, by searching the DTS's
 * presentation, definition, calculation, label and reference link lists for the role's URI. On
 * modify, it widens the new role type's UsedOnList to cover every link list that still uses the
 * old URI, plus every entry of the old list. It then throws if any such usage had been missing. On
 * delete, it throws if any link list, or any label resource, still refers to the URI. Only
 * BeforeExecute notifications are inspected.
 */
using System;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// RoleType业务规则验证器
    /// </summary>
    public class RoleTyeValidator
    {
        /// <summary>
        /// 接收当前订阅主题相应操作所发布的参数信息
        /// </summary>
        /// <remarks>
        /// 根据action值，判断当前执行阶段
        /// 根据key定位当前订阅的主题
        /// args视为发布者为当前订阅者提供的参数
        /// </remarks>
        /// <param name="action"></param>
        /// <param name="key"></param>
        /// <param name="args"></param>
        public static void Receive(ActionEnum action, string key, params object[] args)
        {
            // These checks run before the change, so the caller's change still lies ahead when an
            // exception is thrown here. After-execute notifications fall through untouched.
            if (action == ActionEnum.BeforeExecute)
            {
                switch (key)
                {
                    case RoleTypeAction.Modify:
                        {
                            // The arguments follow the order RoleTypeManager sends for Modify: old
                            // role type, a string slot not read here, new role type, then DTS. A
                            // mistyped argument becomes null and ends in the 获取DTS失败 exception.
                            RoleType oldRoleType = args[0] as RoleType;
                            RoleType newRoleType = args[2] as RoleType;
                            DTS curDTS = args[3] as DTS;
                            if (oldRoleType != null && newRoleType != null && curDTS != null)
                            {
                                string exMsg = string.Empty;
                                UsedOnList oldUsedOnList = oldRoleType.UsedOnList;
                                // newUsedOnList is the new role type's own list, so every addition
                                // below changes the caller's object, even when an exception is
                                // thrown at the end.
                                UsedOnList newUsedOnList = newRoleType.UsedOnList;
                                
                                string oldRoleURI = oldRoleType.RoleURI;
                                int count = curDTS.PresentationLinkList.Where(t => t != null && t.Role.Equals(oldRoleURI)).Count();
                                // Example: the old list is {PresentationLink}, the new list is
                                // {DefinitionLink}, and one presentation link uses the old URI.
                                // PresentationLink is added here and the presentation message is
                                // set. The merge below finds it already present, the list ends as
                                // {DefinitionLink, PresentationLink}, and the method throws.
                                if (count > 0 && !newUsedOnList.Contains(UsedOn.PresentationLink))
                                {
                                    newUsedOnList.Add(UsedOn.PresentationLink);
                                    exMsg = "该角色被列报链接库引用，不能修改。";
                                }
                                count = curDTS.DefinitionLinkList.Where(t => t != null && t.Role.Equals(oldRoleURI)).Count();
                                if (count > 0 && !newUsedOnList.Contains(UsedOn.DefinitionLink))
                                {
                                    newUsedOnList.Add(UsedOn.DefinitionLink);
                                    // Only the first missing usage supplies the message, in the
                                    // order presentation, definition, calculation, label,
                                    // reference. Later missing usages are still added to the list.
                                    if (string.IsNullOrEmpty(exMsg))
                                        exMsg = "该角色被定义链接库引用，不能修改。";
                                }
                                count = curDTS.CalculationLinkList.Where(t => t != null && t.Role.Equals(oldRoleURI)).Count();
                                if (count > 0 && !newUsedOnList.Contains(UsedOn.CalculationLink))
                                {
                                    newUsedOnList.Add(UsedOn.CalculationLink);
                                    if (string.IsNullOrEmpty(exMsg))
                                        exMsg = "该角色被计算链接库引用，不能修改。";
                                }
                                count = curDTS.LabelLinkList.Where(t => t != null && t.Role.Equals(oldRoleURI)).Count();
                                if (count > 0 && !newUsedOnList.Contains(UsedOn.LabelLink))
                                {
                                    newUsedOnList.Add(UsedOn.LabelLink);
                                    if (string.IsNullOrEmpty(exMsg))
                                        exMsg = "该角色被标签链接库引用，不能修改。";
                                }
                                count = curDTS.ReferenceLinkList.Where(t => t != null && t.Role.Equals(oldRoleURI)).Count();
                                if (count > 0 && !newUsedOnList.Contains(UsedOn.ReferenceLink))
                                {
                                    newUsedOnList.Add(UsedOn.ReferenceLink);
                                    if (string.IsNullOrEmpty(exMsg))
                                        exMsg = "该角色被参考链接库引用，不能修改。";
                                }

                                // Carries over every usage of the old role type, so the merged
                                // list is never narrower than the old one.
                                foreach(UsedOn uo in oldUsedOnList){
                                    if (!newUsedOnList.Contains(uo))
                                        newUsedOnList.Add(uo);
                                }
                                newRoleType.UsedOnList = newUsedOnList;
                                // Throws only when a link list used the role and the new list did
                                // not name that usage. By this point the list has already been
                                // widened.
                                if (!string.IsNullOrEmpty(exMsg))
                                    throw new Exception(exMsg);
                            }
                            else
                                throw new Exception("获取DTS失败。");
                        }
                        break;
                    case RoleTypeAction.Delete:
                        {
                            // Delete arguments are the role type, then the DTS, as RemoveRoleType
                            // sends them. A null role, an empty URI or a missing DTS throws
                            // 获取DTS失败.
                            RoleType curRoleType = args[0] as RoleType;
                            DTS curDTS = args[1] as DTS;
                            if (curRoleType != null && !string.IsNullOrEmpty(curRoleType.RoleURI) && curDTS != null)
                            {
                                string roleURI = curRoleType.RoleURI;
                                // Each link list is checked in turn. The first list that uses the
                                // URI throws its own message, so later lists are not scanned.
                                int count = curDTS.PresentationLinkList.Where(t => t != null && t.Role.Equals(roleURI)).Count();
                                if (count > 0)
                                    throw new Exception("该角色被列报链接库引用，不能删除。");
                                count = curDTS.DefinitionLinkList.Where(t => t != null && t.Role.Equals(roleURI)).Count();
                                if (count > 0)
                                    throw new Exception("该角色被定义链接库引用，不能删除。");
                                count = curDTS.CalculationLinkList.Where(t => t != null && t.Role.Equals(roleURI)).Count();
                                if (count > 0)
                                    throw new Exception("该角色被计算链接库引用，不能删除。");
                                count = curDTS.LabelLinkList.Where(t => t != null && t.Role.Equals(roleURI)).Count();
                                if (count > 0)
                                    throw new Exception("该角色被标签链接库引用，不能删除。");
                                count = curDTS.ReferenceLinkList.Where(t => t != null && t.Role.Equals(roleURI)).Count();
                                if (count > 0)
                                    throw new Exception("该角色被参考链接库引用，不能删除。");

                                // A label resource whose own role equals the URI also blocks
                                // deletion. Resources with no role are skipped.
                                LabelLinkCollection allLabelLink = curDTS.LabelLinkList;
                                foreach (LabelLink allLabelLinkRow in allLabelLink)
                                {
                                    foreach (Label na in allLabelLinkRow.ResourceList)
                                    {
                                        if (!string.IsNullOrEmpty(na.Role) && na.Role.Equals(roleURI))
                                            throw new Exception("该角色被标签链接库引用，不能删除。");
                                    }
                                }
                            }
                            else
                                throw new Exception("获取DTS失败。");
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
