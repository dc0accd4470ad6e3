using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.EDGARValidation
{
    /// <summary>
    /// Counts the arcs with arcrole "all" in each definition link that repeat a source element, and
    /// reports the link when it holds one, so a source element has at most one such arc.
    /// </summary>
    public class No6_16_5:Interface.IValidate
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
                int arcroleCount;
                HashSet<string> sources;
                foreach (DefinitionLink dl in _currentDTS.DefinitionLinkList)
                {
                    // The count and the sources are reset for every link, so arcs are never counted
                    // across links.
                    arcroleCount = 0;
                    sources = new HashSet<string>();
                    //To ensure there is only once arc with arcrole equal to "http://xbrl.org/int/dim/arcrole/all" for each source element
                    foreach (DefinitionArc da in dl.ArcList)
                    {
                        // A source is told by the element its locator points to, else by its label.
                        if (da.Arcrole.Equals(@"http://xbrl.org/int/dim/arcrole/all") && !sources.Add(da.GetParentLoc() != null ? da.GetParentLoc().RelativeUri : da.From))
                        {
                            arcroleCount++;
                        }
                    }

                    // The count is taken per source element, so two "all" arcs from different
                    // sources pass.
                    if (arcroleCount > 0)
                    {
                        this.Msg.Add(string.Format("The definitionArc node contains more than one  xlink:arcrole attribute equal to 'http://xbrl.org/int/dim/arcrole/all'  within the extended role '{0}'  in the definition linkbase.{2}{1}", dl.Role, dl.GetFile().FileName, "``"));
                        result = false;
                    }
                }
            }
            return result;
        }

        public string Define
        {
            get
            {
                return @"The DTS of an instance must contain in each base set, for each source element, at most one effective relationship with an xlink:arcrole attribute equal to 'http://xbrl.org/int/dim/arcrole/all'.";
            }
        }

        public string ValidateId
        {
            get
            {
                return "EFM 6.16.5";
            }
        }
    }
}
