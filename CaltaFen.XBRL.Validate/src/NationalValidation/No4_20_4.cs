/*
 * Checks preferred labels in presentation links. It first builds a set of element-language-role
 * strings for every non-empty label held in the label links for each element. It then walks each
 * presentation tree down from its root locs. At each parent, a child repeated with the same
 * preferred label is reported. Every non-empty preferred label must have labels in both "en" and
 * "zh" for that role.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 企业扩展分类标准列报链接库如果为一个元素设置了首选标签（preferredLabel）
    /// ，应当在标签链接库中为该元素定义相应标签角色的标签。
    /// 同一元素在同一扩展链接角色下的同一层级重复出现时，应该在列报链接库中设置不同的首选标签属性。
    /// </summary>
    public class No4_20_4 : IValidate
    {
        private DTS _currentDts;

        /// <summary>
        /// 验证错误结果
        /// </summary>
        public ValidateMsg Msg { get; set; }

        /// <summary>
        /// 验证指定分类标准中可能存在的错误
        /// </summary>
        /// <param name="validateCase">需要验证的分类标准</param>
        /// <returns></returns>
        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;

            Msg = new ValidateMsg();

            var labelDic = new HashSet<string>();
            foreach (Element element in _currentDts.ElementList)
            {
                // Labels are found through each element's RelativeUri and stored as
                // "Key-lang-role" strings, the same form that is built when checking preferred
                // labels below.
                var dic = _currentDts.LabelLinkList.GetLabelByRelativeUri(element.RelativeUri);
                foreach (var pair in dic)
                {
                    if (pair.Value.Count >= 0)
                    {
                        foreach (var label in pair.Value)
                        {
                            if (!string.IsNullOrEmpty(label.Text))
                            {
                                labelDic.Add(String.Format("{0}-{1}-{2}", element.Key, label.Lang, label.Role));
                            }
                        }
                    }
                }
            }
            foreach (PresentationLink link in _currentDts.PresentationLinkList)
            {
                foreach (Loc loc in link.GetRootLoc())
                {
                    RecusiveLabel(loc, labelDic);
                }
            }
            return Msg.Count==0;
        }

        private void RecusiveLabel(Loc loc,HashSet<string> labelDic)
        {
            // A new map is made on each call, so duplicates are only detected among the direct
            // children of one loc, not across levels or parents.
            var refElmDic = new Dictionary<string, HashSet<string>>();
            foreach (PresentationArc presentation in loc.GetArc())
            {
                var element = presentation.GetLoc();
                if (element == null)
                    continue;
                HashSet<string> lableHs;
                if (!refElmDic.TryGetValue(element.Element.Key, out lableHs))
                {
                    lableHs = new HashSet<string>();
                    // A null PreferredLabel is recorded as "default". For example, suppose one
                    // parent has child A with no preferred label, then A with a totalLabel role,
                    // then A again with none. The third arc finds "default" already recorded and
                    // adds the duplicate message.
                    lableHs.Add(presentation.PreferredLabel ?? "default");
                    refElmDic.Add(element.Element.Key, lableHs);
                }
                else if (!lableHs.Contains(presentation.PreferredLabel ?? "default"))
                {
                    lableHs.Add(presentation.PreferredLabel ?? "default");
                }
                else
                {
                    Msg.Add(string.Format("角色“{0}”下重复出现的元素“{1}”应设置不同的首选标签属性",
                        element.RoleLink.Role, element.Element.Key));
                }

                if (!String.IsNullOrEmpty(presentation.PreferredLabel))
                {
                    // Both languages are required and matched exactly, so a label whose lang is
                    // "zh-CN" rather than "zh" does not count.
                    if (!labelDic.Contains(String.Format("{0}-{1}-{2}", element.Element.Key, "en", presentation.PreferredLabel))
                    || !labelDic.Contains(string.Format("{0}-{1}-{2}", element.Element.Key, "zh", presentation.PreferredLabel)))
                    {
                        Msg.Add(String.Format("角色“{0}”下的元素“{1}”，使用了未定义的首选标签属性“{2}”", element.RoleLink.Role, element.Element.Key, presentation.PreferredLabel));
                    }
                }
                // Recursion continues from the child loc, so each level of the tree is checked
                // with its own duplicate map.
                RecusiveLabel(element,labelDic);
            }
        }

        /// <summary>
        /// 标准对应的验证规则
        /// </summary>
        public string Define
        {
            get { return "企业扩展分类标准列报链接库如果为一个元素设置了首选标签（preferredLabel），应当在标签链接库中为该元素定义相应标签角色的标签。同一元素在同一扩展链接角色下的同一层级重复出现时，应该在列报链接库中设置不同的首选标签属性。"; }
        }

        /// <summary>
        /// 标准对应验证规则的Id
        /// </summary>
        public string ValidateId
        {
            get { return "4.20.4"; }
        }
    }
}
