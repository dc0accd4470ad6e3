/*
 * Runs custom consistency checks and statistics over a loaded DTS. Each public method walks the
 * DTS's element, role type, label and presentation/definition/calculation link lists. Most return
 * the elements or role types that break a rule, such as not being referenced by any link,
 * repeating within or across presentation roles, or having English labels that do not match the
 * element name. Several checks skip items whose XBRLFile is read-only, so they look only at the
 * editable part of the taxonomy. GetElementInfo instead counts elements by kind through
 * CheckElementType, skipping namespaces listed in FilterPrefix, and fills the ElementStatistics,
 * ElementInfo and ElementInfoByStyle holders declared below. The methods share no state except the
 * lazily built FilterPrefix dictionary, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using System.Text.RegularExpressions;

namespace CaltaFen.XBRL.Validate
{
    /// <summary>
    /// Holds no per-call state: every method takes the DTS to inspect as an argument and builds a
    /// fresh result list, so results from separate calls are independent.
    /// </summary>
    public static class CustomValidate
    {
        /// <summary>
        /// Backing field for FilterPrefix; null until the property getter first runs, after which
        /// the same dictionary is reused.
        /// </summary>
        private static Dictionary<string, string> _filterPrefix;

        //将文字改为大写
        public static string MyMatchEvaluator(Match m)
        {
            // Used as the MatchEvaluator by the label-to-name checks. The whole match is replaced
            // by only the first letter it contains, uppercased, so a match of " a", "(a" or ",a"
            // becomes "A" and the leading separator is dropped. A match with no letter is returned
            // unchanged.
            string r = m.Value;
            for (int i = 0; i < r.Length; i++)
            {
                char c = r[i];
                //判断是否为字母
                if (char.IsLetter(c))
                {
                    return char.ToUpper(c).ToString();
                }
            }
            return m.Value;
        }

        /// <summary>
        /// 获取所有在presentation、definition，calculation中未被使用的element
        /// </summary>
        public static List<Element> GetUnUseElement(DTS curDTS)
        {
            //不重复统计，用来过滤
            HashSet<string> hasContains = new HashSet<string>();
            //返回结果
            List<Element> result = new List<Element>();

            // Keys of elements that some locator in a presentation, definition or calculation link
            // points to. Locators with no resolved Element are skipped. Only elements whose file
            // is missing or not read-only are recorded, which is all the final loop needs because
            // it checks only editable elements.
            HashSet<string> hasInPresentationLink = new HashSet<string>();

            HashSet<string> hasInDefinitionLink = new HashSet<string>();

            HashSet<string> hasInCalculationLink = new HashSet<string>();

            foreach (PresentationLink p in curDTS.PresentationLinkList)
            {
                foreach (Loc l in p.LocList)
                {
                    if (l.Element == null)
                        continue;
                    else
                    {
                        if (l.Element == null || l.Element.XBRLFile == null || !l.Element.XBRLFile.ReadOnly)
                        {
                            if (!hasInPresentationLink.Contains(l.Element.Key))
                            {
                                hasInPresentationLink.Add(l.Element.Key);
                            }
                        }
                    }
                }
            }

            foreach (DefinitionLink d in curDTS.DefinitionLinkList)
            {
                foreach (Loc l in d.LocList)
                {
                    if (l.Element == null)
                        continue;
                    else
                    {
                        if (l.Element == null || l.Element.XBRLFile == null || !l.Element.XBRLFile.ReadOnly)
                        {
                            if (!hasInDefinitionLink.Contains(l.Element.Key))
                            {
                                hasInDefinitionLink.Add(l.Element.Key);
                            }
                        }
                    }
                }
            }

            foreach (CalculationLink c in curDTS.CalculationLinkList)
            {
                foreach (Loc l in c.LocList)
                {
                    if (l.Element == null)
                        continue;
                    else
                    {
                        if (l.Element == null || l.Element.XBRLFile == null || !l.Element.XBRLFile.ReadOnly)
                        {
                            if (!hasInCalculationLink.Contains(l.Element.Key))
                            {
                                hasInCalculationLink.Add(l.Element.Key);
                            }
                        }
                    }
                }

            }

            // An editable element is reported when its key is in none of the three sets.
            // hasContains keeps an element from being reported twice if ElementList holds two
            // entries with the same key. Example: an extension concept used only in a label
            // linkbase is in no set and is returned.
            foreach (Element e in curDTS.ElementList)
            {
                if (!e.XBRLFile.ReadOnly)
                {
                    bool CanAdd = false;
                    if (hasInPresentationLink.Contains(e.Key) || hasInDefinitionLink.Contains(e.Key) || hasInCalculationLink.Contains(e.Key))
                    {
                        CanAdd = true;
                    }

                    if (!CanAdd && !hasContains.Contains(e.Key))
                    {
                        hasContains.Add(e.Key);
                        result.Add(e);
                    }
                }


            }

            return result;
        }

        /// <summary>
        /// For each presentation link, counts how often each pair of element key and preferred
        /// label occurs among the locators returned by arc.GetLoc(). The dictionary is recreated
        /// per link, so only repeats within one role are found. Using an element once with a terse
        /// label and once with a total label is not a repeat.
        /// </summary>
        public static List<ElementInExtendedRole> GetElementRepeatInOneRole(DTS curDTS)
        {
            List<ElementInExtendedRole> result = new List<ElementInExtendedRole>();

            foreach (PresentationLink link in curDTS.PresentationLinkList)
            {
                Dictionary<PrefLabelCheckKey, int> checkList = new Dictionary<PrefLabelCheckKey, int>();
                foreach (PresentationArc arc in link.ArcList)
                {
                    // Arcs whose locator has no resolved Element are ignored and do not count
                    // toward any pair.
                    var loc = arc.GetLoc();
                    if (loc.Element == null)
                        continue;
                    var checkKey = new PrefLabelCheckKey()
                    {
                        ElementKey = loc.Element.Key,
                        PrefLabel = arc.PreferredLabel
                    };
                    int count;
                    if (checkList.TryGetValue(checkKey, out count))
                    {
                        // Only the step from one to two occurrences adds a result; a third or
                        // later occurrence finds count already at 2 and adds nothing more.
                        if (count < 2)
                        {
                            count++;
                            checkList[checkKey] = count;
                            ElementInExtendedRole er = new ElementInExtendedRole()
                            {
                                Element = loc.Element,
                                RoleURL = link.Role
                            };
                            if (!result.Contains(er))
                            {
                                result.Add(er);
                            }
                        }
                    }
                    else
                    {
                        // First sighting of the pair in this link: record it without reporting.
                        count = 1;
                        checkList.Add(checkKey, count);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reports an element when one of its English labels has an uppercase letter anywhere but
        /// the first position, since "[^^][A-Z]" needs any character other than '^' right before
        /// the capital. "Total Assets" matches on " A", while "Assets" does not, because its only
        /// capital has nothing before it. Labels of every role and of read-only files are checked.
        /// </summary>
        public static List<KeyValuePair<Element, string>> GetElementLabelUnUpper(DTS curDTS)
        {
            Regex reg = new Regex("[^^][A-Z]");
            List<KeyValuePair<Element, string>> result = new List<KeyValuePair<Element, string>>();

            foreach (Element e in curDTS.ElementList)
            {
                var labelsByLink = curDTS.LabelLinkList.GetLabelByRelativeUri(e.RelativeUri);
                bool found = false;
                // Labels come grouped, with item.Value holding one group's labels; the found flag
                // lets the break leave both loops, so only the first offending label per element
                // is returned.
                foreach (var item in labelsByLink)
                {
                    foreach (Label l in item.Value)
                    {
                        if (l.Lang == "en" && reg.IsMatch(l.Text))
                        {
                            result.Add(new KeyValuePair<Element, string>(e, l.Text));
                            found = true;
                            break;
                        }
                    }
                    if (found)
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Reports editable elements whose English standard-role label, turned into a name, differs
        /// from the element name. reg1 finds a lowercase letter at the start or after whitespace,
        /// '[', '(' or ','. MyMatchEvaluator uppercases it and drops the separator. Trailing ']' is
        /// then trimmed, and reg2 strips everything that is not an ASCII letter or digit.
        /// </summary>
        public static List<KeyValuePair<Element, string>> GetElementLabelUnSame(DTS curDTS)
        {
            Regex reg1 = new Regex("(^[a-z])|(\\s[a-z])|(\\[[a-z])|(\\([a-z])|(,[a-z])");
            Regex reg2 = new Regex("[^a-zA-Z0-9]");
            List<KeyValuePair<Element, string>> result = new List<KeyValuePair<Element, string>>();

            foreach (Element e in curDTS.ElementList)
            {
                if (!e.XBRLFile.ReadOnly)
                {
                    var labelsByLink = curDTS.LabelLinkList.GetLabelByRelativeUri(e.RelativeUri);
                    bool found = false;
                    foreach (var item in labelsByLink)
                    {
                        foreach (Label l in item.Value)
                        {

                            if (l.Lang == "en" && l.Role == "http://www.xbrl.org/2003/role/label")
                            {
                                // Example: "Disclosure of leases [text block]" becomes
                                // "DisclosureOfLeases TextBlock]" after the replace,
                                // "DisclosureOfLeases TextBlock" after TrimEnd, and
                                // "DisclosureOfLeasesTextBlock" after reg2.
                                string c = reg1.Replace(l.Text, new MatchEvaluator(MyMatchEvaluator)).TrimEnd(new char[] { ']' });
                                c = reg2.Replace(c, "");
                                // A trailing "textblock" (9 characters, any case) is replaced by
                                // "Explanatory", or just removed if the text before it already
                                // ends with "Explanatory". Continuing the example,
                                // "DisclosureOfLeasesTextBlock" becomes
                                // "DisclosureOfLeasesExplanatory", and
                                // "DisclosureOfLeasesExplanatoryTextBlock" becomes the same.
                                if (c.EndsWith("textblock", StringComparison.OrdinalIgnoreCase))
                                {
                                    if (c.Remove(c.Length - 9).EndsWith("Explanatory", StringComparison.OrdinalIgnoreCase))
                                    {
                                        c = c.Remove(c.Length - 9);
                                    }
                                    else
                                    {
                                        c = c.Remove(c.Length - 9) + "Explanatory";
                                    }
                                }
                                // Ordinal, case-sensitive comparison; the first mismatching label
                                // is returned with the element and ends the search for that
                                // element.
                                if (c != e.Name)
                                {
                                    result.Add(new KeyValuePair<Element, string>(e, l.Text));
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (found)
                            break;
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// Same idea as GetElementLabelUnSame but with looser rules and wider scope. Only a leading
        /// lowercase letter or one after whitespace is capitalised, and there is no ']' trimming or
        /// text-block handling. Read-only elements are included, and the element rather than the
        /// label is returned. Example: "Total assets" becomes "TotalAssets" and is flagged unless
        /// the name is exactly that.
        /// </summary>
        public static List<Element> GetElementsHasUnLabel(DTS curDTS)
        {
            Regex reg1 = new Regex("(^[a-z])|(\\s[a-z])");
            Regex reg2 = new Regex("[^a-zA-Z0-9]");
            List<Element> result = new List<Element>();

            foreach (Element e in curDTS.ElementList)
            {
                var labelsByLink = curDTS.LabelLinkList.GetLabelByRelativeUri(e.RelativeUri);
                bool found = false;
                foreach (var item in labelsByLink)
                {
                    foreach (Label l in item.Value)
                    {

                        if (l.Lang == "en" && l.Role == "http://www.xbrl.org/2003/role/label")
                        {
                            string c = reg1.Replace(l.Text, new MatchEvaluator(MyMatchEvaluator));
                            c = reg2.Replace(c, "");

                            if (c != e.Name)
                            {
                                result.Add(e);
                                found = true;
                                break;
                            }
                        }
                    }
                    if (found)
                        break;
                }

            }

            return result;
        }


        /// <summary>
        /// Reports elements with no file or an editable file where two labels, across all label
        /// groups and roles, share both language and text. Each label counts itself, so the count
        /// must exceed one. For example, a standard label and a terse label both "Revenue" in "en"
        /// flag the element. The check is quadratic in the number of labels per element.
        /// </summary>
        public static List<Element> GetElementsHasSameLabel(DTS curDTS)
        {
            List<Element> result = new List<Element>();

            foreach (Element e in curDTS.ElementList)
            {
                if (e.XBRLFile == null || !e.XBRLFile.ReadOnly)
                {
                    var labelsByLink = curDTS.LabelLinkList.GetLabelByRelativeUri(e.RelativeUri);
                    List<Label> labels = new List<Label>();
                    foreach (var item in labelsByLink)
                    {
                        labels.AddRange(item.Value);
                    }

                    if (labels.Any(t => labels.Count(o => o.Lang == t.Lang && o.Text == t.Text) > 1))
                    {
                        result.Add(e);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reports non-abstract elements that appear in presentation arcs of more than one role.
        /// hasRole maps each element key to the roles seen so far. An element whose Abstract is
        /// null is not skipped.
        /// </summary>
        public static List<Element> GetElementRepeatInAllRole(DTS curDTS)
        {
            List<Element> result = new List<Element>();
            HashSet<string> hasContains = new HashSet<string>();

            Dictionary<string, HashSet<string>> hasRole = new Dictionary<string, HashSet<string>>();
            foreach (PresentationLink link in curDTS.PresentationLinkList)
            {                
                foreach (PresentationArc arc in link.ArcList)
                {
                    var loc = arc.GetLoc();

                    if (loc.Element == null || loc.Element.Abstract == true)
                        continue;

                    HashSet<string> elementRoles;
                    if (hasRole.TryGetValue(loc.Element.Key, out elementRoles))
                    {
                        if (!elementRoles.Contains(link.Role))
                        {
                            elementRoles.Add(link.Role);
                        }
                        // Fires as soon as a second distinct role is added; hasContains stops
                        // later roles from adding the element again. Repeats within the same role
                        // keep the set at one and never report.
                        if (elementRoles.Count > 1 && !hasContains.Contains(loc.Element.Key))
                        {
                            hasContains.Add(loc.Element.Key);
                            result.Add(loc.Element);
                        }
                    }
                    else
                    {
                        // First sighting of the element: start its role set with this link's role.
                        elementRoles = new HashSet<string>();
                        elementRoles.Add(link.Role);
                        hasRole.Add(loc.Element.Key, elementRoles);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns role types declared in editable files whose RoleURI is not the role of any
        /// presentation, definition or calculation link. Label and other link kinds are not read,
        /// so a role used only there is still reported. Duplicate role types are not merged.
        /// </summary>
        public static List<RoleType> GetUnusedRoleType(DTS curDTS)
        {
            List<RoleType> result = new List<RoleType>();

            HashSet<string> hasContainsInDefinitionLink = new HashSet<string>();
            HashSet<string> hasContainsInPresentationLink = new HashSet<string>();
            HashSet<string> hasContainsInCalculationLink = new HashSet<string>();

            foreach (PresentationLink item in curDTS.PresentationLinkList)
            {
                if (!hasContainsInPresentationLink.Contains(item.Role))
                {
                    hasContainsInPresentationLink.Add(item.Role);
                }
            }

            foreach (DefinitionLink item in curDTS.DefinitionLinkList)
            {
                if (!hasContainsInDefinitionLink.Contains(item.Role))
                {
                    hasContainsInDefinitionLink.Add(item.Role);
                }
            }

            foreach (CalculationLink item in curDTS.CalculationLinkList)
            {
                if (!hasContainsInCalculationLink.Contains(item.Role))
                {
                    hasContainsInCalculationLink.Add(item.Role);
                }
            }

            foreach (RoleType r in curDTS.RoleTypeList)
            {
                if (!r.XBRLFile.ReadOnly)
                {
                    if (!hasContainsInPresentationLink.Contains(r.RoleURI) && !hasContainsInDefinitionLink.Contains(r.RoleURI) && !hasContainsInCalculationLink.Contains(r.RoleURI))
                    {
                        result.Add(r);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Fills two ElementInfo blocks. ElementList counts every element in ElementList whose file
        /// namespace is not in FilterPrefix, split into reference elements (read-only file) and
        /// extended elements (editable file). ElementInPrefLink counts the distinct elements
        /// reached by locators in definition links and then presentation links, under the same
        /// filters; calculation links are not read.
        /// </summary>
        public static ElementStatistics GetElementInfo(DTS curDTS)
        {
            ElementStatistics result = new ElementStatistics();

            foreach (Element e in curDTS.ElementList)
            {
                if (!FilterPrefix.ContainsKey(e.XBRLFile.FileNamespace))
                {
                    if (e.XBRLFile.ReadOnly)
                    {
                        // CheckElementType bumps one category counter inside the given
                        // ElementInfoByStyle and returns the count plus one. For an element
                        // matching no category it returns the count unchanged, so TotalCount can
                        // be lower than the number of elements walked.
                        result.ElementList.RefElementCount = CheckElementType(e, result.ElementList.RefElementCount, result.ElementList.RefElement);
                    }
                    else
                    {
                        result.ElementList.ExtendedElementCount = CheckElementType(e, result.ElementList.ExtendedElementCount, result.ElementList.ExtendedElement);
                    }
                }
            }
            // Computed only after the loop, since the two partial counts are final only then.
            result.ElementList.TotalCount = result.ElementList.RefElementCount + result.ElementList.ExtendedElementCount;

            // Shared by both locator loops, so an element found in a definition link is not
            // counted again when met in a presentation link.
            HashSet<string> hasPushed = new HashSet<string>();
            foreach (DefinitionLink d in curDTS.DefinitionLinkList)
            {
                foreach (Loc l in d.LocList)
                {
                    if(l.Element != null && !string.IsNullOrEmpty(l.Element.Key))
                    {
                        var e = l.Element;
                        if (!FilterPrefix.ContainsKey(e.XBRLFile.FileNamespace) && !hasPushed.Contains(e.Key))
                        {
                            hasPushed.Add(e.Key);
                            if (e.XBRLFile.ReadOnly)
                            {
                                result.ElementInPrefLink.RefElementCount = CheckElementType(e, result.ElementInPrefLink.RefElementCount, result.ElementInPrefLink.RefElement);
                            }
                            else
                            {
                                result.ElementInPrefLink.ExtendedElementCount = CheckElementType(e, result.ElementInPrefLink.ExtendedElementCount, result.ElementInPrefLink.ExtendedElement);
                            }
                        }
                    }
                }
            }
            foreach (PresentationLink p in curDTS.PresentationLinkList)
            {
                foreach (Loc l in p.LocList)
                {
                    if (l.Element != null && !string.IsNullOrEmpty(l.Element.Key))
                    {
                        var e = l.Element;
                        if (!FilterPrefix.ContainsKey(e.XBRLFile.FileNamespace) && !hasPushed.Contains(e.Key))
                        {
                            hasPushed.Add(e.Key);
                            if (e.XBRLFile.ReadOnly)
                            {
                                result.ElementInPrefLink.RefElementCount = CheckElementType(e, result.ElementInPrefLink.RefElementCount, result.ElementInPrefLink.RefElement);
                            }
                            else
                            {
                                result.ElementInPrefLink.ExtendedElementCount = CheckElementType(e, result.ElementInPrefLink.ExtendedElementCount, result.ElementInPrefLink.ExtendedElement);
                            }
                        }
                    }
                }
            }
            // Same sum as for ElementList, over the deduplicated locator elements.
            result.ElementInPrefLink.TotalCount = result.ElementInPrefLink.RefElementCount + result.ElementInPrefLink.ExtendedElementCount;

            return result;
        }

        /// <summary>
        /// Classifies one element and updates the matching counter of refElement. Abstract false
        /// counts as a normal item. So does Abstract unset with substitution group xbrli:item and a
        /// type other than nonnum:domainItemType. Abstract true splits by substitution group:
        /// xbrldt:hypercubeItem, xbrldt:dimensionItem, xbrli:item of domain type, or any other
        /// xbrli:item as an abstract item. Any other combination updates nothing. The comparisons
        /// match these prefixed strings literally.
        /// </summary>
        private static int CheckElementType(Element element, int count, ElementInfoByStyle refElement)
        {
            if (element.Abstract != null && element.Abstract == false)
            {
                count++;
                refElement.NormalItemCount++;
            }
            else if (element.Abstract != null && element.Abstract == true)
            {
                if (element.SubstitutionGroup.Equals("xbrldt:hypercubeItem"))
                {
                    count++;
                    refElement.HyperCubeCount++;
                }
                else if (element.SubstitutionGroup.Equals("xbrldt:dimensionItem"))
                {
                    count++;
                    refElement.DimensionCount++;
                }
                else if (element.SubstitutionGroup.Equals("xbrli:item")
                    && (element.Type.Equals("nonnum:domainItemType")))
                {
                    count++;
                    refElement.DomainCount++;
                }
                else if (element.SubstitutionGroup.Equals("xbrli:item")
                    && !(element.Type.Equals("nonnum:domainItemType")))                 
                {
                    count++;
                    refElement.AbstractItemCount++;
                }
            }
            else if (element.Abstract == null && element.SubstitutionGroup.Equals("xbrli:item") && !element.Type.Equals("nonnum:domainItemType"))
            {
                count++;
                refElement.NormalItemCount++;
            }

            return count;
        }

        /// <summary>
        /// Namespaces whose elements are left out of GetElementInfo. The dictionary is built on
        /// first read with eleven URIs, all with null values, because only ContainsKey is used.
        /// Keys are matched exactly against the element file's FileNamespace with the default
        /// string comparer.
        /// </summary>
        public static Dictionary<string, string> FilterPrefix
        {
            get
            {
                if (_filterPrefix == null)
                {
                    _filterPrefix = new Dictionary<string, string>();
                    _filterPrefix.Add("http://www.xbrl.org/2003/instance", null);
                    _filterPrefix.Add("http://www.xbrl.org/2003/linkbase", null);
                    _filterPrefix.Add("http://www.xbrl.org/2006/ref", null);
                    _filterPrefix.Add("http://www.xbrl.org/2003/XLink", null);
                    _filterPrefix.Add("http://xbrl.org/2005/xbrldt", null);
                    _filterPrefix.Add("http://www.w3.org/1999/xlink", null);
                    _filterPrefix.Add("http://www.w3.org/XML/1998/namespace", null);
                    _filterPrefix.Add("http://www.xbrl.org/dtr/type/non-numeric", null);
                    _filterPrefix.Add("http://www.xbrl.org/dtr/type/numeric", null);
                    _filterPrefix.Add("http://xbrl.org/2008/generic", null);
                    _filterPrefix.Add("http://www.w3.org/2001/XMLSchema", null);
                }

                return _filterPrefix;
            }
        }
    }
    /// <summary>
    /// Result of GetElementInfo: ElementList covers all counted elements, and ElementInPrefLink
    /// only those referenced from definition or presentation links. Both start as empty ElementInfo
    /// instances created here.
    /// </summary>
    public class ElementStatistics
    {
        public ElementStatistics()
        {
            this.ElementList = new ElementInfo();
            this.ElementInPrefLink = new ElementInfo();
        }
        public ElementInfo ElementList { get; set; }

        public ElementInfo ElementInPrefLink{ get; set; }
    }

    /// <summary>
    /// Counts for one group of elements. TotalCount is set to RefElementCount plus
    /// ExtendedElementCount at the end of each pass in GetElementInfo. Setters are internal, so
    /// only code in this assembly changes the numbers.
    /// </summary>
    public class ElementInfo
    {
        public ElementInfo()
        {
            TotalCount = 0;
            RefElementCount = 0;
            ExtendedElementCount = 0;
            RefElement = new ElementInfoByStyle();
            ExtendedElement = new ElementInfoByStyle();
        }

        public int TotalCount { get; internal set; }
        public int RefElementCount { get; internal set; }
        public int ExtendedElementCount { get; internal set; }
        public ElementInfoByStyle RefElement { get; internal set; }
        public ElementInfoByStyle ExtendedElement { get; internal set; }        

    }

    /// <summary>
    /// Per-kind counters as updated by CheckElementType. Within one ElementInfo filled by
    /// GetElementInfo, the five counts of RefElement add up to RefElementCount, and likewise for
    /// ExtendedElement, because each category increment goes with one count increment.
    /// </summary>
    public class ElementInfoByStyle
    {
        public ElementInfoByStyle()
        {
            HyperCubeCount = 0;
            DimensionCount = 0;
            DomainCount = 0;
            AbstractItemCount = 0;
            NormalItemCount = 0;
        }
        public int HyperCubeCount { get; internal set; }
        public int DimensionCount { get; internal set; }
        public int DomainCount { get; internal set; }
        public int AbstractItemCount { get; internal set; }
        public int NormalItemCount { get; internal set; }
 
    }

    /// <summary>
    /// Pairs an element with the role of the presentation link in which GetElementRepeatInOneRole
    /// found it repeated.
    /// </summary>
    public class ElementInExtendedRole
    {
        public string RoleURL { get; set; }
        public CaltaFen.XBRL.TaxonomyService.Element Element { get; set; }
    }

}
