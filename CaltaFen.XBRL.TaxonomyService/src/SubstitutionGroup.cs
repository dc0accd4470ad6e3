/*
 * Keeps process-wide, static lists of XBRL substitution group names and their display labels. The
 * static constructor seeds the built-in names before any member is first used, so Add and Remove
 * always see initialized lists. Add records a name once in SubstitutionItemList and, when flagged,
 * in ComplexTypeList. Remove affects SubstitutionItemList only.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaltaFen.XBRL.TaxonomyService
{
    public static class SubstitutionGroup
    {
        #region SubstitutionGroup
        
        public const string item = "xbrli:item";
        public const string tuple = "xbrli:tuple";
        public const string hypercubeItem = "xbrldt:hypercubeItem";
        public const string dimensionItem = "xbrldt:dimensionItem";
        public const string domainItem = "nonnum:domainItemType";
        public const string part = "link:part";
        public const string otheritem = "otheritem";

        /// <summary>
        /// Seeded with an empty-string entry ahead of the built-in names; domainItem and otheritem
        /// are not included.
        /// </summary>
        public static List<string> SubstitutionItemList;
        public static Dictionary<string, string> ChineseSubstitution = new Dictionary<string, string>();
        public static List<string> ComplexTypeList;
        public static Dictionary<string, string> baseSubstitution = new Dictionary<string, string>();
        #endregion

        /// <summary>
        /// Duplicate names are skipped in SubstitutionItemList, so Add("xbrli:item", false) leaves
        /// its count unchanged.
        /// </summary>
        public static void Add(string newSubstitutionItem, bool complexType)
        {
            if (!SubstitutionItemList.Contains(newSubstitutionItem))
                SubstitutionItemList.Add(newSubstitutionItem);
            if (complexType)
                ComplexTypeList.Add(newSubstitutionItem);
        }

        /// <summary>
        /// An unknown name is a no-op; ComplexTypeList and both dictionaries keep the name.
        /// </summary>
        public static void Remove(string itemName)
        {
            if (SubstitutionItemList.Contains(itemName))
                SubstitutionItemList.Remove(itemName);
        }
        static SubstitutionGroup()
        {
            SubstitutionItemList = new List<string>();
            SubstitutionItemList.Add(string.Empty);
            SubstitutionItemList.Add(item);
            SubstitutionItemList.Add(tuple);
            SubstitutionItemList.Add(part);
            SubstitutionItemList.Add(hypercubeItem);
            SubstitutionItemList.Add(dimensionItem);

            ChineseSubstitution.Add(item, "数据项(item)");
            ChineseSubstitution.Add(tuple, "元组(tuple)");
            ChineseSubstitution.Add(part, "部分项(part)");
            ChineseSubstitution.Add(hypercubeItem, "超立方体(hypercubeItem)");
            ChineseSubstitution.Add(dimensionItem, "轴(dimensionItem)");

            // Each built-in name maps to itself; domainItem appears here but not in the item list
            // or the label map.
            baseSubstitution.Add(item, item);
            baseSubstitution.Add(tuple, tuple);
            baseSubstitution.Add(part, part);
            baseSubstitution.Add(hypercubeItem, hypercubeItem);
            baseSubstitution.Add(dimensionItem, dimensionItem);
            baseSubstitution.Add(domainItem, domainItem);
            // Only tuple starts out as a complex type.
            ComplexTypeList = new List<string>();
            ComplexTypeList.Add(tuple);
        }
    }
}
