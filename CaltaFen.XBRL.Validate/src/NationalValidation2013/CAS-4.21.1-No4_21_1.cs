/*
 * Checks that every fact in an instance names an element found in the presentation links of the
 * instance's DTS, and reports scenario dimensions and members not found there. Validate first
 * gathers element keys from every presentation link into one set, then tests each fact name
 * against it, then each context's explicit members. Msg is replaced at the start of each call, so
 * messages from an earlier run are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 实例文档中所有元素都应当包含在企业扩展分类标准列报链接库中。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)] 
    internal class No4_21_1 : IValidate
	{
        private Instance _currentInstance;

	    public string Define
	    {
            get { return "实例文档中所有元素都应当包含在企业扩展分类标准列报链接库中。"; }
	    }
		public string ValidateId
        {
            get { return "4.21.1"; }
		}
		
		public ValidateMsg Msg { get; set; }

        /// <summary>
        /// 当前TDS
        /// </summary>
        public DTS CurDts { get; set; }

		public bool Validate(ValidateCase validateCase)
		{
            bool res = true;
            Msg = new ValidateMsg();
            _currentInstance = validateCase.Instance;

            // Holds element keys from both root locators and arc targets, so an element reached
            // only as a root still counts as presented.
            HashSet<string> eles = new HashSet<string>();
            #region 收集列报链接库中的所有元素

            // Locators whose Element is null are skipped in both loops, so unresolved locators add
            // no key to the set.
            foreach (PresentationLink pl in _currentInstance.DTS.PresentationLinkList)
            {
                foreach (Loc loc in pl.GetRootLoc())
                {
                    if (loc.Element != null && !eles.Contains(loc.Element.Key))
                    {
                        eles.Add(loc.Element.Key);
                    }
                }
                
                foreach (Arc arc in pl.GetAllArc())
                {
                    Loc aLoc = arc.GetLoc();

                    if (aLoc != null && aLoc.Element != null && !eles.Contains(aLoc.Element.Key))
                    {
                        eles.Add(aLoc.Element.Key);
                    }
                }
            }

            #endregion

            // The loop runs over facts, not names, so a name used by three facts yields three
            // messages.
            foreach (Fact fact in _currentInstance.FactList)
            {
                // Fact names are compared with element keys as plain strings, so a fact matches
                // only when its name equals a collected key exactly.
                if (!eles.Contains(fact.Name))
                {
                    Msg.Add(string.Format("元素“{0}”在实例文档中出现但没有包含在企业扩展分类标准列报链接库中。", fact.Name));
                    res = false;
                }
            }

            // Dimension and member checks add messages but leave res unchanged, so these alone do
            // not fail the result.
            foreach (Context context in _currentInstance.ContextList)
            {
                if (context.Scenario != null && context.Scenario.ExplicitMemberList != null)
                {
                    foreach (ExplicitMember item in context.Scenario.ExplicitMemberList)
                    {
                        var key = item.Dimension;
                        if (!eles.Contains(key))
                        {
                            Msg.Add(string.Format("上下文“{0}”，使用了没有在列报链接库定义的元素“{1}”", context.Id, key));
                        }
                        // The member is looked up in the same set as the dimension, so it passes
                        // whenever its key appears in any presentation link, not only under that
                        // dimension.
                        key = item.Value;
                        if (!eles.Contains(key))
                        {
                            Msg.Add(string.Format("上下文“{0}”，使用了没有在列报链接库定义的元素“{1}”", context.Id, key));
                        }
                    }
                }
            }

            return res;
		}
	}
}
