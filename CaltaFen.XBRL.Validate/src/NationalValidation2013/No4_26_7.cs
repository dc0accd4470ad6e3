/*
 * Checks the presentation links of a taxonomy against the note-disclosure rules, choosing the rule
 * set by the last character of each link's role. For roles ending in "2" it checks root element
 * names, the names and types of the elements under each root, and their standard labels. For roles
 * ending in "3" it applies the accounting-policies variant of the same checks. For roles ending in
 * "4" it checks only root names. Every violation is appended to Msg, and the link count sets the
 * work done; the result is true only when nothing was recorded.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;
namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 附注各标记级别的列报链接库应当遵循附注的编报要求，包括：
    /// 1、链接名称在分类标准中已有定义，在链接库文档(XXX_pre.xml)中标记为链接角色(roleRef)的，标记应该补充其实际名称；赋予的xlink:role属性应符合XBRL规范。
    /// 2、链接名称在分类标准中尚未定义的，标记时需要在分类标准扩展文件（XXX_cor.xml）中使用link:roleType标记其名称和编号；如果在进行中期和年度的分期报告中都需要使用，需要在link:roleType的子项link:usedOn中同时标记link:presentationLink和link:calculationLink；如果该链接角色仅用于分期报告的一种报告（如年报），则只需标记相应link:usedOn的子项。
    ///在链接库文档(XXX_pre.xml)中标记为链接角色(roleRef)。
    ///否则不通过
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class No4_26_7 : IValidate
    {
        #region IValidate 成员

        public string Define

        {
            get

            {
                return "附注各标记级别的列报链接库应当遵循附注的编报要求。";
            }
        }

        public string ValidateId
        {
            get { return "4.26.7"; }
        }

        public ValidateMsg Msg { get; set; }

        /// <summary>
        /// Each call replaces Msg, so messages from an earlier run do not carry over. Every rule is
        /// checked for every link, so one link can add several messages rather than stopping at the
        /// first.
        /// </summary>
        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg();
            DTS dts = validateCase.Dts;
            // The branches are exclusive and are tested in the order 2, 3, 4. A role ending in any
            // other character is not checked at all.
            foreach (PresentationLink pL in dts.PresentationLinkList)
            {
                //附注角色以“2”结尾
                if (pL.Role.EndsWith("2"))
                {
                    //根元素应以Abstract结尾
                    foreach (Loc root in pL.GetRootLoc())
                    {
                        // Root elements defined in a read-only file are exempt from the root-name
                        // rule. Their children are still visited.
                        Element loc = root.Element;
                        if (!loc.XBRLFile.ReadOnly
                            && !loc.Name.EndsWith("Abstract"))
                            Msg.Add(string.Format("角色“{0}”下元素“{1}”不是以Abstract结尾。"
                                , pL.RoleText, loc.Key));
                        // Only the direct arcs of each root are examined, so the rules below reach
                        // one level beneath the root and no deeper.
                        foreach (Arc a in root.GetArc())
                        {
                            // Arcs whose target locator cannot be resolved are skipped, because
                            // the checks below need its Element.
                            if (a.GetLoc() == null)
                                continue;
                            Element ele = a.GetLoc().Element;
                            // Unlike the root check, this name rule applies even when the
                            // element's file is read-only.
                            if (!ele.Name.EndsWith("Explanatory"))

                                Msg.Add(string.Format("角色“{0}”下元素“{1}”不符合DisclosureOfXXXExplanatory的命名规则。"
                                 , pL.RoleText, ele.Key));

                            // The type must match the string "nonnum:escapedItemType" exactly, so
                            // an element with another prefix bound to the same namespace would be
                            // reported.
                            if (!ele.XBRLFile.ReadOnly&&ele.Type!="nonnum:escapedItemType")
                                Msg.Add(string.Format("角色“{0}”下元素“{1}”应为“escapedItemType”类型"
                                  , pL.RoleText, ele.Key));
                            // Labels are looked up by the element's RelativeUri and grouped per
                            // label link, so one element can yield labels from several label
                            // files.
                            Dictionary<LabelLink, List<Label>> dic = dts.LabelLinkList.GetLabelByRelativeUri(ele.RelativeUri);
                            if (dic.Count >= 0)
                            {
                                foreach (KeyValuePair<LabelLink, List<Label>> kp in dic)
                                {
                                    if (kp.Value.Count >= 0)
                                    {
                                        foreach (Label l in kp.Value)
                                        {
                                            // Only standard labels are checked; a label with no
                                            // role counts as standard, and labels with other roles
                                            // are ignored.
                                            if (string.IsNullOrEmpty(l.Role)|| "http://www.xbrl.org/2003/role/label".Equals(l.Role))
                                            {
                                                // The comparison is case-insensitive and needs no
                                                // space before the bracket. For example, "Notes
                                                // [Text Block]" passes and "Notes" is reported.
                                                if ("en".Equals(l.Lang)
                                               && !l.Text.ToLower().EndsWith("[text block]"))
                                                {
                                                    //“XXX [text block]”
                                                    Msg.Add(string.Format("元素“{0}”的标签“{1}”不符合“XXX [text block]”的规范"
                                                   , ele.Key, l.Text));
                                                }
                                                else if ("zh".EndsWith(l.Lang)
                                                   && !l.Text.ToLower().EndsWith("[text block]"))
                                                {
                                                    //“XXX [text block]”
                                                    Msg.Add(string.Format("元素“{0}”的标签“{1}”不符合“XXX [text block]”的规范"
                                                   , ele.Key, l.Text));
                                                }
                                            }
                            
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                //附注角色以“3”结尾
                else if (pL.Role.EndsWith("3"))
                {
                    foreach (Loc root in pL.GetRootLoc())
                    {
                        Element loc = root.Element;
                        // As in the "2" branch, read-only root elements are exempt, but here the
                        // suffix must be "PoliciesAbstract".
                        if (!loc.XBRLFile.ReadOnly
                            && !loc.Name.EndsWith("PoliciesAbstract"))//XXX＝PoliciesAbstract，则进行会计政策要求标记时应当标记XXX＝DisclosureOfSignificantAccountingPoliciesAndAccountingEstimatesTextBlock
                            Msg.Add(string.Format("角色“{0}”下元素“{1}”不是以PoliciesAbstract结尾。"
                                , pL.RoleText, loc.Key));
                        foreach (Arc a in root.GetArc())
                        {
                            if (a.GetLoc() == null)
                                continue;
                            Element ele = a.GetLoc().Element;
                            // Here the name and type rules both apply only to elements from
                            // writable files, which differs from the "2" branch, where the name
                            // rule always applies.
                            if (!ele.XBRLFile.ReadOnly)
                            {
                                // Both ends must match:
                                // "SignificantAccountingPoliciesRevenueExplanatory" passes, while
                                // "RevenueExplanatory" is reported.
                                if (!ele.Name.StartsWith("SignificantAccountingPolicies")
                                    || !ele.Name.EndsWith("Explanatory"))

                                    Msg.Add(string.Format("角色“{0}”下元素“{1}”不符合SignificantAccountingPoliciesXXXExplanatory的命名规则。"
                                     , pL.RoleText, ele.Key));
                                if (ele.Type != "nonnum:escapedItemType")
                                    Msg.Add(string.Format("角色“{0}”下元素“{1}”应为“escapedItemType”类型"
                                      , pL.RoleText, ele.Key));
                            }
                            // Label checks run for every child element, including read-only ones.
                            Dictionary<LabelLink, List<Label>> dic = dts.LabelLinkList.GetLabelByRelativeUri(ele.RelativeUri);
                            if (dic.Count >= 0)
                            {
                                foreach (KeyValuePair<LabelLink, List<Label>> kp in dic)
                                {
                                    if (kp.Value.Count >= 0)
                                    {
                                        foreach (Label l in kp.Value)
                                        {

                                            if (string.IsNullOrEmpty(l.Role) || "http://www.xbrl.org/2003/role/label".Equals(l.Role))
                                            {
                                                // This check needs a space before "[text block]", so
                                                // "Significant accounting policies and accounting
                                                // estimates, Revenue [text block]" passes but
                                                // "...estimates[text block]" is reported. The "2"
                                                // branch would accept the second form.
                                                if ("en".Equals(l.Lang))
                                                {
                                                    //以“Significant accounting policies and accounting estimates”开头，以“[textblock]”结尾
                                                    if (!(l.Text.ToLower().StartsWith("significant accounting policies and accounting estimates")
                                                        || l.Text.ToLower().StartsWith("disclosure of significant accounting policies and accounting estimates"))
                                                       || !l.Text.ToLower().EndsWith(" [text block]"))
                                                    {
                                                        Msg.Add(string.Format("元素“{0}”的标签{1}”不符合“Significant accounting policies and accounting estimates, XXX [text block]”的规范"
                                                       , ele.Key, l.Text));
                                                        
                                                    }
                                                }
                                                else if ("zh".EndsWith(l.Lang))
                                                {
                                                    //以“重要会计政策和会计估计”或“重要会计政策及会计估计”开头，以“[textblock]”结尾
                                                    if (!(l.Text.ToLower().StartsWith("重要会计政策和会计估计")
                                                        || l.Text.ToLower().StartsWith("重要会计政策及会计估计"))
                                                       || !l.Text.ToLower().EndsWith(" [text block]"))
                                                        Msg.Add(string.Format("元素“{0}”的标签“{1}”不符合“重要会计政策及会计估计，XXX [text block]”的规范"
                                                       , ele.Key, l.Text));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //附注角色以“4”结尾
                else if (pL.Role.EndsWith("4"))
                {
                    // For these roles only the root names are checked; arcs and labels under the
                    // roots are not examined.
                    foreach (Loc root in pL.GetRootLoc())
                    {
                        Element loc = root.Element;
                        if (!loc.XBRLFile.ReadOnly
                           && !loc.Name.EndsWith("DetailsAbstract"))
                            Msg.Add(string.Format("角色“{0}”下元素“{1}”不是以DetailsAbstract结尾。"
                                , pL.RoleText, loc.Key));
                    }
                }
            }
            // Passes only when none of the branches above added a message.
            return Msg.Count == 0;
        }

        #endregion
    }
}
