/*
 * Checks every arc of every definition link in the DTS. For each arc whose arcrole is
 * dimension-domain or dimension-default, the element at the arc's locator must have type
 * nonnum:domainItemType. Each offending arc adds one message naming the element key, so an element
 * reached by two such arcs is reported twice. The method returns false when at least one message
 * was added.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyBusiness;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No4_23_2 : IValidate
    {
        DTS _currentDts;
        public string Define
        {
            get { return "企业扩展分类标准定义链接库中，只有域元素才可设置为“维度-域（dimension-domain）”和“维度-默认（dimension-default）”属性。"; }
        }
        public string ValidateId
        {
            get { return "4.23.2"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            // hasError holds the pass result: it starts true and turns false at the first reported
            // arc. The loops keep going so that every offending arc is listed.
            bool hasError = true;
            foreach (DefinitionLink link in _currentDts.DefinitionLinkList)
            {
                foreach (DefinitionArc arc in link.ArcList)
                {
                    if (arc.Arcrole.Equals("http://xbrl.org/int/dim/arcrole/dimension-domain") ||
                        arc.Arcrole.Equals("http://xbrl.org/int/dim/arcrole/dimension-default"))
                    {
                        Element element = arc.GetLoc().Element;
                        // A locator without a resolved element is skipped rather than reported.
                        if (element != null && element.Type != "nonnum:domainItemType")
                        {
                            Msg.Add(string.Format("元素“{0}”不是域元素，不能设置“维度-域（dimension-domain）”或“维度-默认（dimension-default）”属性。",element.Key));
                            hasError = false;
                        }
                    }
                }
            }
            return hasError;
        }
    }
}
