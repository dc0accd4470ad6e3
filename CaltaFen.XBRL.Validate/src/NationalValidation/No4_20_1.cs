/*
 * Checks that every element a report instance uses appears in some presentation link of the
 * instance's DTS. Validate first gathers one set of element keys from the presentation links,
 * taken from their root locators and from the target locator of each arc. It then tests each
 * fact's name against that set. After that it tests the dimension and member of each explicit
 * member in every context scenario. Matching is exact string comparison, so a fact name must equal
 * the stored element key.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 4.20	列报链接库验证
    /// 4.20.1	实例文档中所有元素都应当包含在企业扩展分类标准列报链接库中。
    /// </summary>
    class No4_20_1:IValidate
    {
        private Instance _currentInstance;

        public ValidateMsg Msg
        {
            get;
            set;
        }

        /// <summary>
        /// Validate reads the DTS from the instance, not from this property.
        /// </summary>
        public DTS CurDts { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            var result = true;
            Msg=new ValidateMsg();
            _currentInstance = validateCase.Instance;
            var presentationElementKeySet = new HashSet<string>();

            foreach (PresentationLink curPresentationLink in _currentInstance.DTS.PresentationLinkList)
            {
                // Root locators are collected here because the arc loop below takes only the
                // target end of each arc.
                foreach (Loc rootLoc in curPresentationLink.GetRootLoc())
                {
                    if (rootLoc.Element!=null&&!presentationElementKeySet.Contains(rootLoc.Element.Key))
                    {
                        presentationElementKeySet.Add(rootLoc.Element.Key);
                    }
                }
                foreach (Arc curArc in curPresentationLink.GetAllArc())
                {
                    var loc = curArc.GetLoc();
                    // Arcs with no target locator, or whose locator has no resolved element, are
                    // skipped.
                    if (loc!=null&&loc.Element!=null&&!presentationElementKeySet.Contains(loc.Element.Key))
                    {
                        presentationElementKeySet.Add(loc.Element.Key);
                    }
                }
            }

            foreach (Fact curFact in _currentInstance.FactList)
            {
                if(!presentationElementKeySet.Contains(curFact.Name))
                {
                    Msg.Add(string.Format("元素“{0}”在实例文档中出现但没有包含在企业扩展分类标准列报链接库中。", curFact.Name));
                    result = false;
                }
            }

            foreach (Context curContext in _currentInstance.ContextList)
            {
                // Contexts without a scenario or without explicit members have nothing to check.
                if (curContext.Scenario != null && curContext.Scenario.ExplicitMemberList != null)
                {
                    foreach (ExplicitMember curExplicitMember in curContext.Scenario.ExplicitMemberList)
                    {
                        var element = curExplicitMember.Dimension;
                        // Both the dimension and the member value are looked up. These messages
                        // leave result unchanged, so only fact names decide whether Validate
                        // returns false.
                        if(!presentationElementKeySet.Contains(element))
                        {
                            Msg.Add(string.Format("上下文“{0}”，使用了没有在列报链接库定义的元素“{1}”", curContext.Id, element));
                        }
                        element = curExplicitMember.Value;
                        if(!presentationElementKeySet.Contains(element))
                        {
                            Msg.Add(string.Format("上下文“{0}”，使用了没有在列报链接库定义的元素“{1}”", curContext.Id, element));
                        }
                    }
                }
            }
            return result;
        }

        public string Define
        {
            get { return "实例文档中所有元素都应当包含在企业扩展分类标准列报链接库中。"; }
        }

        public string ValidateId
        {
            get { return "4.20.1"; }
        }
    }
}
