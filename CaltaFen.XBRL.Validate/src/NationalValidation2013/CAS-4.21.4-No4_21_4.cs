/*
 * Checks preferred labels in presentation links. Validate first builds a set of
 * element-language-role keys for every element label that has text. It then walks each
 * presentation tree from its root locators through RecusiveLabel. Under each parent, the recursion
 * reports a child element that repeats with the same preferred label. It also reports any
 * preferred label that lacks either an en or a zh label of that role for the child. Validate
 * passes only when no message was added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 企业扩展分类标准列报链接库如果为一个元素设置了首选标签（preferredLabel），应当在标签链接库中为该元素定义相应标签角色的标签。同一元素在同一扩展链接角色下的同一层级重复出现时，应该在列报链接库中设置不同的首选标签属性。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)] 
	public class No4_21_4 : IValidate
	{
        private DTS _currentDts;
	    public string Define
        {
            get { return "企业扩展分类标准列报链接库如果为一个元素设置了首选标签（preferredLabel），应当在标签链接库中为该元素定义相应标签角色的标签。同一元素在同一扩展链接角色下的同一层级重复出现时，应该在列报链接库中设置不同的首选标签属性。"; }
        }
        public string ValidateId
        {
            get { return "4.21.4"; }
        }
		
		public ValidateMsg Msg { get; set; }

		public bool Validate(ValidateCase validateCase)
		{
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();

            HashSet<string> labelDic = new HashSet<string>();           

            foreach (var element in _currentDts.ElementList)
            {
                var lableValue = _currentDts.LabelLinkList.GetLabelByRelativeUri(element.RelativeUri);

                foreach (var llist in lableValue)
                {
                    if (llist.Value.Count >= 0)
                    {
                        foreach (var lValue in llist.Value)
                        {
                            if (!string.IsNullOrEmpty(lValue.Text))
                            {
                                // The key format is "elementKey-lang-role", e.g. "Cash-zh-<role
                                // URI>". Labels with empty text are left out, so they cannot
                                // satisfy a preferred label.
                                labelDic.Add(string.Format("{0}-{1}-{2}", element.Key, lValue.Lang, lValue.Role));
                            }
                        }
                    }
                }
            }

            foreach (PresentationLink role in _currentDts.PresentationLinkList)
            {
                foreach (Loc loc in role.GetRootLoc())
                {
                    RecusiveLabel(loc, labelDic);
                }
            }           
            // The result depends only on Msg, so the messages added by RecusiveLabel decide it.
            return (Msg.Count==0);
		}

        //递归checklabel
        private void RecusiveLabel(Loc loc, HashSet<string> labelDic)
        {
            // Maps each child element key to the preferred labels already used under this one
            // parent. A fresh map per call limits the duplicate check to a single level.
            Dictionary<string, HashSet<string>> tempElement = new Dictionary<string, HashSet<string>>();
            
            foreach (PresentationArc arc in loc.GetArc())
            {
                var childLoc = arc.GetLoc();
                if (childLoc == null)
                    continue;
                HashSet<string> se;
                if (!tempElement.TryGetValue(childLoc.Element.Key, out se))
                {
                    se = new HashSet<string>();
                    // An arc without preferredLabel is recorded as "default", so two such arcs to
                    // the same child under one parent are reported as repeats.
                    se.Add(arc.PreferredLabel ?? "default");
                    tempElement.Add(childLoc.Element.Key, se);
                }
                else
                {
                    if (!se.Contains(arc.PreferredLabel ?? "default"))
                    { se.Add(arc.PreferredLabel ?? "default"); }
                    else
                    {
                        Msg.Add(string.Format("角色“{0}”下重复出现的元素“{1}”应设置不同的首选标签属性",
                        childLoc.RoleLink.Role, childLoc.Element.Key));
                    }
                }

                if (!string.IsNullOrEmpty(arc.PreferredLabel))
                {
                    // Both language labels must exist for the role. For example, a terse label
                    // defined only in zh is reported.
                    if (!labelDic.Contains(string.Format("{0}-{1}-{2}",childLoc.Element.Key, "en", arc.PreferredLabel))
                        || !labelDic.Contains(string.Format("{0}-{1}-{2}", childLoc.Element.Key, "zh", arc.PreferredLabel)))
                    {
                        Msg.Add(string.Format("角色“{0}”下的元素“{1}”，使用了未定义的首选标签属性“{2}”", childLoc.RoleLink.Role, childLoc.Element.Key, arc.PreferredLabel));
                    }
                }
                // Recursing into every child checks every level of the tree. A child reached by
                // several arcs is visited once per arc.
                RecusiveLabel(childLoc, labelDic);
            }
        }
	}
}
