/*
 * Keeps element edits in a DTS consistent and checks proposed element attributes. The rename
 * methods first check for a clash. They then rewrite every loc, arc or resource in the DTS's role
 * links that points at the element, flag the owning files as edited and rebuild the lookup
 * dictionaries. The Check methods return false with a message in their out parameter instead of
 * throwing. CheckElementPeriodType uses RecursionFindSubstitutionGroup to resolve an element's
 * base substitution group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    public class ElementLogic
    {
        /// <summary>
        /// 是否被引用
        /// </summary>
        public static bool IsQuote(DTS dts, Element element)
        {
            // Scans the loc lists of all role links and stops at the first loc whose RelativeUri
            // equals the element's, so an element with no loc anywhere returns false.
            foreach (var RoleLink in dts.GetAllRoleLink().Select(t => t.LocList))
            {
                if (RoleLink.Any(t => t.RelativeUri == element.RelativeUri))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Change相关文件
        /// </summary>
        public static void RelatedChangesId(DTS dts, Element element, string newId,bool updateDic=true)
        {
            // Builds the URI the element would have (for example "a.xsd#X" renamed to "Y" gives
            // "a.xsd#Y") and throws if an element is already keyed by it; nothing has been
            // modified at this point.
            if (dts.ElementList.GetElementByUri(element.RelativeUri.Replace("#" + element.Id, "#" + newId)) != null)
            {
                throw new TaxonomyBusinessException("ID重复！");
            }
            // Locs must be updated while element.RelativeUri and element.Id still hold the old
            // values, since UpdateLoc matches on the old URI and substitutes "#" plus the old Id;
            // doing this after the assignments below would match no loc.
            foreach (var RoleLink in dts.GetAllRoleLink().Select(t => t.LocList))
            {
                UpdateLoc(RoleLink, element, newId);
            }

            element.RelativeUri = element.RelativeUri.Replace("#" + element.Id, "#" + newId);
            element.Id = newId;

            // Passing updateDic false lets a caller rename several elements and rebuild the
            // element dictionary once; until then, lookups by the new URI may not find the
            // element.
            if (updateDic)
            {
                dts.ElementList.UpdateDict();
            }
        }
        /// <summary>
        /// 更新loc
        /// </summary>
        /// <param name="list"></param>
        /// <param name="newId"></param>
        private static void UpdateLoc(NodeCollection<Loc> list, Element element, string newId)
        {
            // For each loc pointing at the element, both RelativeUri and Href have the "#" plus
            // old Id fragment swapped for the new one.
            foreach (Loc locNode in list)
            {
                if (locNode.RelativeUri == element.RelativeUri)
                {
                    locNode.RelativeUri = locNode.RelativeUri.Replace("#" + element.Id, "#" + newId);
                    locNode.Href = locNode.Href.Replace("#" + element.Id, "#" + newId);

                    // Flags the owning file as edited and rebuilds the role link's dictionary,
                    // because its keys include the changed URI.
                    locNode.RoleLink.GetFile().IsEdit = true;

                    locNode.RoleLink.UpdateDict();

                    // Label links are also indexed in the DTS-wide LabelLinkList, whose entry is
                    // refreshed under the loc's new RelativeUri.
                    if (locNode.RoleLink.LinkType == FileType.Label)
                    {
                        locNode.RoleLink.DTS.LabelLinkList.UpdateDictItem(locNode.RelativeUri);
                    }
                }
            }
        }
        /// <summary>
        /// 修改label相关的所有数据
        /// </summary>
        /// <param name="element"></param>
        /// <param name="newLabel"></param>
        public static void RelatedChangesLable(Element element, string oldLabel, string newLabel)
        {
            DTS dts = element.DTS;

            List<IRoleLink> list = dts.GetAllRoleLink();

            // Covers only role links that contain a loc for this element: if any loc in those
            // links already uses newLabel, the rename is refused before anything changes.
            if (list.Where(t=>t.LocList.Any(l=>l.RelativeUri== element.RelativeUri)).Any(t => t.LocList.Any(l => l.Label == newLabel)))
            {
                throw new TaxonomyBusinessException("Label:" + newLabel + "已经被使用，不能进行关联修改！");
            }

            foreach (IRoleLink roleLink in list)
            {
                bool isChange = false;

                NodeCollection<Loc> locNodes = roleLink.LocList;

                // Every loc for the element gets the new label as both Label and Title.
                foreach (Loc loc in locNodes.Where(t => t.RelativeUri == element.RelativeUri))
                {
                    loc.Label = newLabel;
                    loc.Title = newLabel;
                    isChange = true;
                }


                // Arcs are matched by label text alone, across every role link.
                foreach (Arc arc in roleLink.GetAllArc())
                {
                    //修改arc from
                    if (arc.From == oldLabel)
                    {
                        arc.From = newLabel;
                        isChange = true;

                        //修改resource
                        if (roleLink is IResourceLink)
                        {
                            IResourceLink rl = roleLink as IResourceLink;
                            foreach (Resource rs in rl.GetAllResource())
                            {
                                if (arc.To == rs.Label)
                                {
                                    arc.To = arc.To.Replace(oldLabel, newLabel);
                                    rs.Label = arc.To;
                                    rs.Title = rs.Label;
                                }
                            }
                        }

                        //更改title
                        arc.Title = arc.GenerateTitle();
                    }

                    //修改arc to
                    if (arc.To == oldLabel && !(roleLink is IResourceLink))
                    {
                        // The To side is renamed this way only outside resource links, since there
                        // To was already handled through the resource label; the title is
                        // regenerated after the change.
                        arc.To = newLabel;
                        arc.Title = arc.GenerateTitle();
                        isChange = true;
                    }
                }


                // Only links in which something changed get their dictionary rebuilt and all of
                // their files flagged as edited.
                if (isChange)
                {
                    roleLink.UpdateDict();

                    foreach (XBRLFile file in roleLink.GetFiles())
                    {
                        file.IsEdit = true;
                    }
                }

            }
        }

        /// <summary>
        /// Change相关文件
        /// </summary>
        public static void RelatedChangesName(DTS dts, Element element, string newName,bool updateDic=true)
        {
            // Counts elements already named newName, skipping those in read-only files; elements
            // with no file are counted. An element that already has newName counts itself, so
            // renaming it to its current name also throws.
            int count = 0;
            foreach (Element t in dts.ElementList)
            {
                if (t.XBRLFile != null && t.XBRLFile.ReadOnly)
                {
                    continue;
                }
                if (t.Name.Equals(newName))
                {
                    count++;
                }
            }
            if (count >= 1)
            {
                throw new Exception("元素Name重复");
            }

            element.Name = newName;

            // With updateDic false the name is set, but rebuilding the element dictionary is left
            // to the caller.
            if (!updateDic)
            {
                return;
            }

            dts.ElementList.UpdateDict();
        }
        /// <summary>
        /// Change相关文件
        /// </summary>
        public static void RelatedChangesPeriodType(Element element, string periodStr)
        {

        }
        /// <summary>
        /// Change相关文件
        /// </summary>
        public static void RelatedChangesBalanceType(Element element, string periodStr)
        {

        }
        /// <summary>
        /// Change相关文件
        /// </summary>
        public static void RelatedChangesType(Element element, string periodStr)
        {

        }
        /// <summary>
        /// Change相关文件
        /// </summary>
        public static void RelatedChangesSubsitutionGroup(Element element, string periodStr)
        {

        }
        /// <summary>
        /// 递归遍历元素上级节点
        /// </summary>
        /// <param name="CurDTS"></param>
        /// <param name="count"></param>
        /// <param name="substitutionGroup"></param>
        /// <returns></returns>
        public static string RecursionFindSubstitutionGroup(DTS CurDTS, int count, string substitutionGroup)
        {
            // count tracks recursion depth; the first call passes 0, so it is 1 here.
            count++;
            // After 30 nested calls the chain is cut off. The element keyed by substitutionGroup
            // is looked up once and its own SubstitutionGroup is returned unresolved, or null if
            // no element has that key.
            if (count > 30)
            {
                Element element = CurDTS.ElementList.GetElementByKey(substitutionGroup);
                if (element == null)
                {
                    return null;
                }
                return element.SubstitutionGroup;
            }
            // Null or empty input yields "" rather than null.
            if (string.IsNullOrEmpty(substitutionGroup))
            {
                return "";
            }
            // These five groups are where the walk stops; an input equal to one of them is
            // returned unchanged.
            if ((substitutionGroup.Equals("xbrli:item") || substitutionGroup.Equals("xbrli:tuple")) || (substitutionGroup.Equals("xbrldt:hypercubeItem") || substitutionGroup.Equals("xbrldt:dimensionItem")) || substitutionGroup.Equals("link:part"))
            {
                return substitutionGroup;
            }
            // Otherwise the group names another element, whose substitution group is followed. For
            // example, "p:A" whose element has "p:B", whose element has "xbrli:item", resolves to
            // "xbrli:item". A missing element anywhere in the chain yields null.
            Element item = CurDTS.ElementList.GetElementByKey(substitutionGroup);
            if (item == null)
            {
                return null;
            }
            return RecursionFindSubstitutionGroup(CurDTS, count, item.SubstitutionGroup);
        }

        /// <summary>
        /// 检查前缀是否合法
        /// </summary>
        public static bool Check(string checkstr, out string msg)
        {
            // Together the two patterns require an ASCII letter first and word characters
            // throughout. Once ^\w+$ holds, the only word boundary before a character is at the
            // start, so "1ab" fails the first test and "ab-c" fails the second.
            Regex letter = new Regex(@"\b[a-zA-Z]");
            if (string.IsNullOrEmpty(checkstr))
            {
                msg = "前缀不能为空";
                return false;
            }
            if (!letter.IsMatch(checkstr))
            {
                msg = "前缀不能以非字母开头";
                return false;
            }
            letter = new Regex(@"^\w+$");
            if (!letter.IsMatch(checkstr))
            {
                msg = "前缀中不能包含非法字符";
                return false;
            }
            msg = string.Empty;
            return true;
        }
        /// <summary>
        /// 检测元素名称
        /// </summary>
        public static bool CheckElementName(DTS dts, Element element, string nameStr, Boolean isType, out string errStr)
        {
            errStr = null;
            if (!isType)
            {
                // Applies only when isType is false. The first character must be an underscore, an
                // ASCII letter or one of the listed wider Unicode ranges; later characters may
                // also be digits, hyphen, dot, middle dot and combining ranges.
                Regex second = new Regex(@"^[_A-Za-zÀ-ÖØ-öø-ÿĀ-˿Ͱ-ͽͿ-\u1FFF\u200C-\u200D⁰-\u218FⰀ-\u2FEF、-\uD7FF豈-﷏ﷰ-�][_\-\.\xB7A-Za-z0-9\xC0-\xD6\xD8-\xF6\xF8-\xFF\u0100-\u02FF\u0370-\u037D\u037F-\u1FFF\u200C-\u200D\u2070-\u218F\u2C00-\u2FEF\u3001-\uD7FF\uF900-\uFDCF\uFDF0-\uFFFD\u0300-\u036F\u203F-\u2040]*$");

                if (second.IsMatch(nameStr))
                {
                    return true;
                }
                errStr = "元素名称必须以字母或者_开始，且不能包含非法字符！";
                return false;
            }
            errStr = "not implement";
            return false;
        }
        /// <summary>
        /// 检测元素的ID
        /// </summary>
        public static bool CheckElementId(DTS dts, Element element, string idStr, Boolean isType, out string errStr)
        {
            errStr = null;
            if (string.IsNullOrEmpty(idStr))
            {
                errStr = "元素ID不能为空。";
                return false;
            }
            // Type IDs only need to be non-empty.
            if (isType)
            {
                return true;
            }
            Regex letter = new Regex(@"\b[a-zA-Z]");
            if (letter.IsMatch(idStr))
            {
                letter = new Regex(@"^\w+$");
                Regex chinese = new Regex(@"[\u4e00-\u9fa5]+");
                if (!letter.IsMatch(idStr) || chinese.IsMatch(idStr))
                {
                    errStr = "元素标识符包含了非法字符！";
                    return false;
                }
            }
            else
            {
                errStr = "元素标识符不能以非字母开头！";
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检测元素的PeriodType
        /// </summary>
        public static bool CheckElementPeriodType(DTS dts, Element element, string periodStr, string typeStr, string substitutionGroupStr, Boolean isType, out string errStr)
        {
            errStr = null;
            if (isType)
            {
                return true;
            }
            // Rules apply only when the period is the instant display string; a null period counts
            // as empty and passes.
            if ((periodStr = periodStr ?? "") != null && periodStr == "时点(instant)")
            {
                // True only when Abstract is set and true; an unset Abstract is not treated as
                // abstract.
                if (element.Abstract.GetValueOrDefault() && element.Abstract.HasValue)
                {
                    errStr = "抽象元素不能设置时点类型属性！";
                    return false;
                }
                // The base group is resolved through the whole chain, so an element whose direct
                // group is another element that derives from a dimension or hypercube group is
                // still caught.
                string baseGroup = RecursionFindSubstitutionGroup(dts, 0, substitutionGroupStr);
                if ((baseGroup == "xbrldt:dimensionItem") || (baseGroup == "xbrldt:hypercubeItem"))
                {
                    errStr = "超立方体元素或轴元素不能设置时点类型属性！";
                    return false;
                }
                if (typeStr == "nonnum:domainItemType")
                {
                    errStr = "域值元素不能设置时点类型属性！";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 检测元素的Balance
        /// </summary>
        public static bool CheckElementBalance(DTS dts, Element element, string balanceStr, string typeStr, ElementAttributeType elementAttributeType, Boolean isType, out string errStr)
        {
            errStr = null;
            if (isType)
            {
                return true;
            }
            if ((balanceStr = balanceStr ?? "") != null)
            {
                // A debit or credit balance is rejected only for Item elements whose given type is
                // not monetary; an empty type or a non-Item element passes.
                if ((balanceStr == "借(debit)") || (balanceStr == "贷(credit)"))
                {
                    if ((!string.IsNullOrEmpty(typeStr) && (typeStr != "xbrli:monetaryItemType")) && (elementAttributeType == ElementAttributeType.Item))
                    {
                        errStr = "非数值类型元素不能设置余额！";
                        return false;
                    }
                    return true;
                }
            }
            // Reached when neither debit nor credit was chosen: a monetary type then fails, so
            // balance "" with type "xbrli:monetaryItemType" returns false.
            if (typeStr == "xbrli:monetaryItemType")
            {
                errStr = "货币类型元素必须设置余额方向属性！";
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检测元素的SubstitutionGroup
        /// </summary>
        public static bool CheckElementSubstitutionGroup(DTS dts, Element element, string substitutionGroupStr, string typeStr, ElementAttributeType elementAttributeTypem, Boolean isType, out string errStr)
        {
            errStr = null;
            if (isType)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// 检测元素的类型
        /// </summary>
        public static bool CheckElementType(DTS dts, Element element, string typeStr, string periodTypeStr, ElementAttributeType elementAttributeType, Boolean isType, out string errStr)
        {
            errStr = null;
            if (!isType)
            {
                // An empty type passes without further checks.
                if (string.IsNullOrEmpty(typeStr))
                {
                    return true;
                }
                // A string item type on an Item element requires a period type.
                if (((typeStr = typeStr ?? "") != null) && (typeStr == "字符串项类型(stringItemType)") && (string.IsNullOrEmpty(periodTypeStr) && (elementAttributeType == ElementAttributeType.Item)))
                {
                    errStr = "请设置期间类型！";
                    return false;
                }
            }
            return true;
        }
    }
}
