/*
 * Reports each element whose type is exactly xbrli:monetaryItemType, that has no balance, and that
 * has no documentation label reached by a concept-label arc. The labels for such an element are
 * looked up by its relative URI across all label links. A missing label adds one message and makes
 * Validate return false. A null DTS, or one with no elements, passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.EDGARValidation
{
    public class No6_11_5:Interface.IValidate
    {
        private DTS _currentDTS;
        public Interface.ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(Interface.ValidateCase validateCase)
        {
            bool result = true;
            // Msg is replaced on each call, so only the messages from this run are kept.
            Msg = new Interface.ValidateMsg();

            _currentDTS = validateCase.Dts;
            if (_currentDTS != null && _currentDTS.ElementList.Count > 0)
            {
                foreach (Element ele in _currentDTS.ElementList)
                {
                    if (!string.IsNullOrEmpty(ele.Type) && ele.Type.Equals("xbrli:monetaryItemType"))
                    {
                        if (ele.Balance == null)
                        {
                            bool hasDefinition2003 = false;
                            // The result maps each label link to the labels it holds for this
                            // element. A label counts only when its role is documentation and its
                            // arc's arcrole is concept-label.
                            Dictionary<LabelLink, List<Label>> labels = _currentDTS.LabelLinkList.GetLabelByRelativeUri(ele.RelativeUri);
                            foreach (KeyValuePair<LabelLink, List<Label>> label in labels)
                            {
                                // Once one link has supplied a matching label, the remaining links
                                // are not searched.
                                if (hasDefinition2003)
                                {
                                    break;
                                }

                                if (label.Value.Any(l => l.Role.Equals(@"http://www.xbrl.org/2003/role/documentation") && l.GetArc().Arcrole.Equals(@"http://www.xbrl.org/2003/arcrole/concept-label")))
                                {
                                    hasDefinition2003 = true;
                                }
                            }
                            if (!hasDefinition2003)
                            {
                                // The text after the double-backtick separator is the name of the
                                // file that declares the element.
                                this.Msg.Add(string.Format(@"The element '{0}' does not have a '{1}' label in the label linkbase.{3}{2}", ele.Key, @"http://www.xbrl.org/2003/role/documentation", ele.XBRLFile.FileName, "``"));
                                result = false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        public string Define
        {
            get
            {
                return @"An xsd:element with a type attribute equal to 'xbrli:monetaryItemType' that does not have an xbrli:balance attribute must have a definition that disambiguates its sign.";
            }
        }

        public string ValidateId
        {
            get
            {
                return "EFM 6.11.5";
            }
        }
    }
}
