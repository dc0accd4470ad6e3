using System.Collections.Generic;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// Heads an element may name as its substitution group. The element managers add each element
    /// they create, so new elements can head groups too.
    /// </summary>
    public static class SubstitutionGroup
    {
        public static List<string> SubstitutionItemList = new List<string>
        {
            "xbrli:item", "xbrli:tuple", "xbrldt:hypercubeItem", "xbrldt:dimensionItem", "link:part"
        };
    }
}
