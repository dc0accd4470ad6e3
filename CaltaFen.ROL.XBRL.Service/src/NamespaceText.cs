/*
 * Gathers the namespace URIs used with XBRL documents as constants. The static constructor also
 * copies them into NamespaceList once. GetText turns a prefix into its URI, answering common
 * prefixes from the constants and passing the rest to the shared namespace manager on XBRLFile.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// 各种命名空间的简写
    /// </summary>
    public static class NamespaceText
    {
        public const string xlink = "http://www.w3.org/1999/xlink";

        public const string link = "http://www.xbrl.org/2003/linkbase";

        public const string xsd = "http://www.w3.org/2001/XMLSchema";

        public const string xml = "http://www.w3.org/XML/1998/namespace";

        public const string xbrli = "http://www.xbrl.org/2003/instance";

        public const string xsi = "http://www.w3.org/2001/XMLSchema-instance";

        public const string nonnum = "http://www.xbrl.org/dtr/type/non-numeric";

        public const string num = "http://www.xbrl.org/dtr/type/numeric";

        /// <summary>
        /// Same URI as xsd, so NamespaceList holds this value twice.
        /// </summary>
        public const string xs = "http://www.w3.org/2001/XMLSchema";

        public const string xbrldi = "http://xbrl.org/2006/xbrldi";

        public const string xbrldt = "http://xbrl.org/2005/xbrldt";

        public const string xl = "http://www.xbrl.org/2003/XLink";

        public const string @ref = "http://www.xbrl.org/2006/ref";

        public const string ref2004 = "http://www.xbrl.org/2004/ref";

        /// <summary>
        /// Filled once by the static constructor with all fourteen constants in declaration order.
        /// </summary>
        public static List<string> NamespaceList;

        static NamespaceText()
        {
            NamespaceList = new List<string>();
            NamespaceList.Add(xlink);
            NamespaceList.Add(link);
            NamespaceList.Add(xsd);
            NamespaceList.Add(xml);
            NamespaceList.Add(xbrli);
            NamespaceList.Add(xsi);
            NamespaceList.Add(nonnum);
            NamespaceList.Add(num);
            NamespaceList.Add(xs);
            NamespaceList.Add(xbrldi);
            NamespaceList.Add(xbrldt);
            NamespaceList.Add(xl);
            NamespaceList.Add(@ref);
            NamespaceList.Add(ref2004);
        }

        /// <summary>
        /// 根据前缀取得命名空间
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetText(string text)
        {
            // Nine prefixes map to constants; every other prefix, including num, xbrldi, xbrldt,
            // xl and ref2004, goes to the XBRLFile.Namespace manager. Example: GetText("num")
            // bypasses the num constant and returns that manager's binding, or null if it has
            // none.
            switch (text)
            {
                case "xlink": return NamespaceText.xlink;
                case "link": return NamespaceText.link;
                case "xsd": return NamespaceText.xsd;
                case "xml": return NamespaceText.xml;
                case "xbrli": return NamespaceText.xbrli;
                case "xsi": return NamespaceText.xsi;
                case "nonnum": return NamespaceText.nonnum;
                case "xs": return NamespaceText.xs;
                case "ref": return NamespaceText.@ref;
                default: return XBRLFile.Namespace.LookupNamespace(text);
            }
        }
    }
}
