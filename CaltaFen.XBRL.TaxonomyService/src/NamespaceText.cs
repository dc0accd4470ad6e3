/*
 * Returns the namespace URI that the shared NodeBase.Namespace lookup gives for the text.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class NamespaceText
    {
        public static string GetText(string text)
        {
            return NodeBase.Namespace.LookupNamespace(text);
        }
    }
}
