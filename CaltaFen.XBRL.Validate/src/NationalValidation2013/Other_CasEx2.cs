/*
 * Cross-checks the definition and presentation linkbases. Links are grouped by the first six
 * characters of the last segment of their role URI, and within each group the elements used on one
 * side must appear on the other. A first pass collects definition elements per group. A second
 * pass collects presentation elements and reports those missing from the matching definition
 * group, and a third pass reports definition elements missing from the matching presentation
 * group. Abstract elements are exempt unless their type is nonnum:domainItemType.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using System.Collections.Generic;
using System.Linq;


namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class Other_CasEx2 : IValidate
    {
        public string Define
        {
            get { return "列报链接库、定义链接库中使用的元素需互相包含。"; }
        }

        public string ValidateId
        {
            get { return "辅助校验2.0.2"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            this.Msg = new ValidateMsg();
            DTS dts = validateCase.Dts;

            Dictionary<string, HashSet<string>> definitionElmDic = new Dictionary<string, HashSet<string>>();
            string roleFlag;
            HashSet<string> curSet;

            foreach (DefinitionLink definitionLink in dts.DefinitionLinkList)
            {
                // A segment shorter than six characters is padded with spaces. Links sharing a flag
                // are merged into one set.
                roleFlag = definitionLink.Role.Split('/').Last().PadRight(6).Substring(0, 6);
                if (!definitionElmDic.TryGetValue(roleFlag, out curSet))
                {
                    curSet = new HashSet<string>();
                    definitionElmDic.Add(roleFlag, curSet);
                }
                // An element key enters the group set both from the link's root locators and from
                // the locator returned by each arc's GetLoc.
                foreach (Loc root in definitionLink.GetRootLoc())
                {
                    Element elm = root.Element;
                    if (!curSet.Contains(elm.Key))
                    {
                        curSet.Add(elm.Key);
                    }
                }
                foreach (Arc arc in definitionLink.GetAllArc())
                {
                    Loc curLoc = arc.GetLoc();
                    Element elm = curLoc.Element;
                    if (!curSet.Contains(elm.Key))
                    {
                        curSet.Add(elm.Key);
                    }
                }
            }

            Dictionary<string, HashSet<string>> presentElmDic = new Dictionary<string, HashSet<string>>();
            HashSet<string> definitionSet;

            foreach (PresentationLink presentationLink in dts.PresentationLinkList)
            {
                roleFlag = presentationLink.Role.Split('/').Last().PadRight(6).Substring(0, 6);
                // A presentation link whose flag has no definition group gets one message and is
                // skipped, so none of its elements are compared.
                if (!definitionElmDic.TryGetValue(roleFlag, out definitionSet))
                {
                    Msg.Add(string.Format("列报链接库角色{0}未在定义链接库中定义", presentationLink.Role));
                    continue;
                }

                if (!presentElmDic.TryGetValue(roleFlag, out curSet))
                {
                    curSet = new HashSet<string>();
                    presentElmDic.Add(roleFlag, curSet);
                }
                foreach (Loc root in presentationLink.GetRootLoc())
                {
                    Element elm = root.Element;
                    // Testing curSet first means each element is compared once per group, so an
                    // element repeated across links of the same group is reported at most once.
                    if (!curSet.Contains(elm.Key))
                    {
                        curSet.Add(elm.Key);
                        if (!definitionSet.Contains(elm.Key))
                        {
                            // Non-abstract elements are reported, and abstract ones only when
                            // their type is nonnum:domainItemType. An element with no Abstract
                            // value counts as non-abstract.
                            if (!(elm.Abstract.HasValue && elm.Abstract.Value) || "nonnum:domainItemType".Equals(elm.Type))
                            {
                                Msg.Add(string.Format("列报链接库角色{0}中使用的元素{1}未包含在对应的定义链接库角色中",
                                                        presentationLink.Role, elm.Key));
                            }
                        }
                    }
                }
                foreach (Arc arc in presentationLink.GetAllArc())
                {
                    Loc curLoc = arc.GetLoc();
                    // Arcs whose GetLoc returns null add nothing to the set.
                    if (curLoc == null)
                        continue;
                    Element elm = curLoc.Element;
                    if (!curSet.Contains(elm.Key))
                    {
                        curSet.Add(elm.Key);
                        if (!definitionSet.Contains(elm.Key))
                        {
                            if (!(elm.Abstract.HasValue && elm.Abstract.Value) || "nonnum:domainItemType".Equals(elm.Type))
                            {
                                Msg.Add(string.Format("列报链接库角色{0}中使用的元素{1}未包含在对应的定义链接库角色中",
                                                        presentationLink.Role, elm.Key));
                            }
                        }
                    }
                }
            }

            HashSet<string> curPresentationSet;
            foreach (DefinitionLink definitionLink in dts.DefinitionLinkList)
            {
                roleFlag = definitionLink.Role.Split('/').Last().PadRight(6).Substring(0, 6);
                // The lookup is made per definition link, so each link in a group with no
                // presentation counterpart adds its own message.
                if (!presentElmDic.TryGetValue(roleFlag, out curPresentationSet))
                {
                    Msg.Add(string.Format("定义链接库角色{0}未在列报链接库中定义", definitionLink.Role));
                    continue;
                }

                // The element keys come from the group set built in the first pass, so they cover
                // all definition links that share this flag, not only this one.
                foreach (string elmKey in definitionElmDic[roleFlag])
                {
                    if (!curPresentationSet.Contains(elmKey))
                    {
                        // Each key is resolved back to its element so the same abstract exemption
                        // as in the presentation pass can be applied.
                        Element elm = dts.ElementList.GetElementByKey(elmKey);
                        if (!(elm.Abstract.HasValue && elm.Abstract.Value) || "nonnum:domainItemType".Equals(elm.Type))
                        {
                            Msg.Add(string.Format("定义链接库角色{0}中使用的元素{1}未包含在对应的列报链接库角色中",
                                definitionLink.Role, elmKey));
                        }
                    }
                }
            }

            return Msg.Count == 0;
        }
    }
}
