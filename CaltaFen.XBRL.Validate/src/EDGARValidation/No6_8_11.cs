/*
 * Requires a balance on every monetary element that appears in a definition link whose role text
 * mentions income, balance or financial position, in any case. Each locator in such a link is
 * checked on its own, so an element reached by several locators or links is reported once for
 * each.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.EDGARValidation
{
    public class No6_8_11:Interface.IValidate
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
            Msg = new Interface.ValidateMsg();

            _currentDTS = validateCase.Dts;
            if (_currentDTS != null)
            {
                foreach (DefinitionLink dl in _currentDTS.DefinitionLinkList)
                {
                    // The pattern only looks for one of the three phrases anywhere in the role
                    // text; for example, a role text of Consolidated Balance Sheet matches.
                    if (System.Text.RegularExpressions.Regex.IsMatch(dl.RoleText, @".*(income|balance|financial position).*", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
                    {
                        foreach (Loc l in dl.LocList)
                        {
                            Element ele = l.Element;
                            // The type must be exactly xbrli:monetaryItemType, so other prefixes
                            // and derived types are not checked.
                            if (ele.Type.Equals(@"xbrli:monetaryItemType"))
                            {
                                if (!ele.Balance.HasValue)
                                {
                                    this.Msg.Add(string.Format("The element '{0}' does not have an xbrli:balance attribute.{1}{2}", ele.Key, "``", ele.XBRLFile.FileName));
                                    result = false;
                                }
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
                return @"An xsd:element with a type attribute equal to 'xbrli:monetaryItemType' must have an xbrli:balance attribute if it appears on a statement of income or balance sheet";
            }
        }

        public string ValidateId
        {
            get
            {
                return "EFM 6.8.11";
            }
        }
    }
}
