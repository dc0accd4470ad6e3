/*
 * Checks that the parent and child in each calculation arc have the same period type. For every
 * arc in every calculation link of the DTS, the parent is found by matching the arc's from label
 * against the link's locators. The child is taken from the arc's own locator. A mismatch adds a
 * message naming both element keys and sets the result to false.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 4.21.2	企业扩展分类标准计算链接库中属于同一个计算关系的父元素和子元素应当具有相同的期间属性。
    /// @date 2015年2月11日 15:22:38
    /// </summary>
    public class No4_21_2 : IValidate
    {
        private DTS _currentDts;
        public ValidateMsg Msg
        {
            get;
            set;
        }
        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            var result = true;
            var periodTypeDic = new Dictionary<string, bool>();
            foreach (CalculationLink curCalculationLink in _currentDts.CalculationLinkList)
            {
                foreach (CalculationArc curCalculationArc in curCalculationLink.ArcList)
                {
                    // When no locator has the full label, uses the text before the first underscore,
                    // so "Assets_1" looks for a locator labelled "Assets".
                    string parentElement = curCalculationArc.From;
                    if (parentElement.Contains("_") && !curCalculationLink.LocList.Any(t => t.Label == curCalculationArc.From))
                    {
                        parentElement = parentElement.Split('_')[0];
                    }
                    // Only locators with a non-empty label equal to the chosen name are kept. If
                    // none match, the arc is skipped without a message.
                    var parentLocList = curCalculationLink.LocList.Where(t => !string.IsNullOrEmpty(t.Label) && t.Label.Equals(parentElement)).ToList();
                    if (parentLocList.Count > 0)
                    {
                        // When several locators share the label, the first one supplies the parent
                        // element.
                        var parentElementExample = parentLocList[0].Element;
                        var childElementPeriod = curCalculationArc.GetLoc().Element.PeriodType;
                        var parentElementPeriod = parentElementExample.PeriodType;
                        // Two null period types count as equal, so only differing values trigger
                        // the message.
                        if (childElementPeriod != parentElementPeriod || (childElementPeriod == null) != (parentElementPeriod == null))
                        {
                            Msg.Add(string.Format("父元素“{0}”与子元素“{1}”属于同一个计算关系，但期间属性不一致。", parentElementExample.Key, curCalculationArc.GetLoc().Element.Key));
                            result = false;
                        }
                    }

                }
            }
            return result;
        }

        public string Define
        {
            get { return "企业扩展分类标准计算链接库中属于同一个计算关系的父元素和子元素应当具有相同的期间属性。"; }
        }

        public string ValidateId
        {
            get { return "4.21.2"; }
        }
    }
}
