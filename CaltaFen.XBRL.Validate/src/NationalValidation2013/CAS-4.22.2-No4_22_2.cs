/*
 * Checks that in each calculation relationship the parent and child elements share a period type.
 * For every arc in every calculation link, the from-label is resolved to a locator in the same
 * link. The period type of that locator's element is then compared with the period type of the
 * arc's target element. A mismatch adds a message naming both elements and makes Validate return
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Common;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    // 企业扩展分类标准计算链接库中属于同一个计算关系的父元素和子元素应当具有相同的期间属性
	//4.21.2
    [XbrlValidate("CAS", ValidateType.vt_Tax)] 
	public class No4_22_2 : IValidate
	{
        private DTS _currentDts;
	    public string Define
        {
            get { return "企业扩展分类标准计算链接库中属于同一个计算关系的父元素和子元素应当具有相同的期间属性。"; }
        }
		public string ValidateId
        {
            get { return "4.21.2"; }
		}

		public ValidateMsg Msg { get; set; }
		
		public bool Validate(ValidateCase validateCase)
		{
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            bool res = true;

            foreach (CalculationLink ro in _currentDts.CalculationLinkList)
            {
                #region
                foreach (CalculationArc arc in ro.ArcList)
                {
                    #region 获取父子元素
                    // When no locator has the full label, the label is cut at the first underscore,
                    // so a label such as "X_1" matches a locator labelled "X".
                    string parentElement = arc.From;
                    if (parentElement.Contains("_") && !ro.LocList.Any(t => t.Label == arc.From))
                    {
                        parentElement = parentElement.Split('_')[0];
                    }
                    // Only the first matching locator is used. If none matches, the arc is skipped
                    // without a message.
                    List<Loc> parentLoc = ro.LocList.Where(t => (!string.IsNullOrEmpty(t.Label)) && t.Label.Equals(parentElement)).ToList();

                    if (parentLoc.Count > 0)
                    {
                        Element parent = parentLoc[0].Element;
                        // pareType takes the target element's period type and child takes the
                        // parent's. Only inequality is tested, so the order of the two does not
                        // change the result.
                        PeriodTypeEnum? pareType = arc.GetLoc().Element.PeriodType;
                        PeriodTypeEnum? child = parent.PeriodType;
                        
                        if(pareType!= child)
                        {
                            Msg.Add(string.Format("父元素“{0}”与子元素“{1}”属于同一个计算关系，但期间属性不一致。", parent.Key, arc.GetLoc().Element.Key));
                            res = false;
                        }
                    }
                    #endregion
				}
                #endregion
            }
            return res;
		}
	}
}
