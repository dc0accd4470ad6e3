/*
 * Reads every arc in each definition link of the DTS and reports each arc whose arcrole is notAll
 * and whose closed value does not read false. Each failing arc adds one message naming the link
 * role and the link's file after the "``" marker, and sets the result to false. A null DTS or an
 * empty definition link list passes with no messages. Msg is replaced on each call, so only the
 * latest run's messages remain.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.EDGARValidation
{
    /// <summary>
    /// Requires every arc with arcrole "notAll" to carry closed="false".
    /// </summary>
    public class No6_16_6:Interface.IValidate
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

            if (_currentDTS != null && _currentDTS.DefinitionLinkList.Count > 0)
            {
                foreach (DefinitionLink dl in _currentDTS.DefinitionLinkList)
                {
                    //To ensure the arc with arcrole equal to "http://xbrl.org/int/dim/arcrole/notAll" whose closed attribute must be equeal to "false"
                    foreach (DefinitionArc da in dl.ArcList)
                    {
                        // The arcrole is compared exactly and case-sensitively, so arcs with any
                        // other arcrole, such as all, are not checked here.
                        if (da.Arcrole.Equals(@"http://xbrl.org/int/dim/arcrole/notAll"))
                        {
                            // A missing closed attribute is reported. The comparison ignores case,
                            // so "FALSE" is accepted.
                            if (string.IsNullOrEmpty(da.Closed) || !da.Closed.Equals(@"false",StringComparison.OrdinalIgnoreCase))
                            {
                                // The message names only the link, not the arc, so two failing
                                // arcs in one link give two identical messages.
                                this.Msg.Add(string.Format("The definitionArc node with an xlink:arcrole attribute equal to 'http://xbrl.org/int/dim/arcrole/notAll' does not have an xbrldt:closed attribute equal to 'false' within the extended role '{0}'  in the definition linkbase.{2}{1}", dl.Role, dl.GetFile().FileName, "``"));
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
                return @"An effective relationship with an xlink:arcrole attribute equal to 'http://xbrl.org/int/dim/arcrole/notAll' must have an xbrldt:closed attribute equal to 'false'.";
            }
        }

        public string ValidateId
        {
            get
            {
                return "EFM 6.16.6";
            }
        }
    }
}
