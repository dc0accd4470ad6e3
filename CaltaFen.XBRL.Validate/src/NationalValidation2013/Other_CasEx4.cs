/*
 * Flags taxonomy elements that may be faulty extensions, judged by whether the element name, or
 * its standard label with bracketed parts removed, ends in a digit. Domain members are skipped. A
 * name ending in a digit yields one message and skips the label check for that element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class Other_CasEx4 : IValidate
    {
        /// <summary>
        /// Removes text in ASCII round brackets, square brackets or full-width round brackets,
        /// brackets included. For example, "Loan 2 [Member]" becomes "Loan 2" after Trim, which
        /// ends in a digit and is flagged. "Revenue (Note 3)" becomes "Revenue" and passes.
        /// </summary>
        private Regex _regexLabel = new Regex(@"\([^\)]*\)|\[[^\]]*\]|（[^）)]*）");

        #region IValidate 成员

        public string Define { get { return "元素扩展可能存在错误。"; } }

        public string ValidateId { get { return "辅助校验2.0.4"; } }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg();
            DTS dts = validateCase.Dts;

            foreach (Element element in dts.ElementList)
            {
                if (Element.IsDomainMember(element)) continue;
                if (char.IsNumber(element.Name[element.Name.Length - 1]))
                {
                    Msg.Add(string.Format("元素“{0}”的扩展可能存在错误，请确认", element.Name));
                    continue;
                }
                var labels = dts.LabelLinkList.GetLabelByRelativeUri(element.RelativeUri);
                #region 检查标签
                foreach (KeyValuePair<LabelLink, List<Label>> pair in labels)
                {
                    if (pair.Value.Count <= 0) continue;
                    foreach (Label label in pair.Value)
                    {
                        // Only labels with no role or with the standard label role are checked;
                        // labels with other roles are skipped.
                        if (!string.IsNullOrEmpty(label.Role) &&
                            !"http://www.xbrl.org/2003/role/label".Equals(label.Role))
                            continue;
                        var labelText = _regexLabel.Replace(label.Text, "").Trim();

                        // A label made only of bracketed text strips to empty and is not reported.
                        // The message quotes the original, unstripped label text.
                        if (labelText.Length > 0 &&
                            char.IsNumber(labelText[labelText.Length - 1]))
                        {
                            Msg.Add(string.Format("元素“{0}”（标签：“{1}”）的扩展可能存在错误，请确认", element.Name, label.Text));
                        }
                    }
                }
                #endregion
            }

            return Msg.Count == 0;
        }

        #endregion
    }
}
