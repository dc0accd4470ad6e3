/*
 * Holds an immutable pair of namespace URI and local name, with value equality and a
 * "{namespace}local" string form. The constructor stores an empty part as null, so an empty part
 * and a missing part are kept the same way. Non-empty parts are interned, so equal names share one
 * string instance.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.TaxonomyBusiness.Content;


namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class DTypeBase
    {
        public DTypeBase(string nameSpaceUri, string localName)
        {
            _namespaceUri = !string.IsNullOrEmpty(nameSpaceUri) ? string.Intern(nameSpaceUri) : null;
            _localName = !string.IsNullOrEmpty(localName) ? string.Intern(localName) : null;
        }

        public string GetLocalName()
        {
            return _localName;
        }

        public string GetNamespaceUri()
        {
            return _namespaceUri;
        }

        public override string ToString()
        {
            // Examples: ("", "a") gives "a", ("urn:x", null) gives "{urn:x}", and two null parts
            // give the literal text "null".
            if (GetNamespaceUri() == null && GetLocalName() == null)
            {
                return "null";
            }
            if (GetNamespaceUri() == null || GetNamespaceUri().Length == 0)
            {
                return GetLocalName();
            }
            if (GetLocalName() == null || GetLocalName().Length == 0)
            {
                return "{" + GetNamespaceUri() + "}";
            }
            return "{" + GetNamespaceUri() + "}" + GetLocalName(); 
        }

        public override bool Equals(object tarObj)
        {
            if (tarObj == null)
            {
                return false;
            }
            // Identity is checked first, so comparing an object with itself skips the field
            // comparisons.
            if (tarObj == this)
            {
                return true;
            }
            if (tarObj is DTypeBase)
            {
                var tarQname = (DTypeBase)tarObj;
                string localName1 = GetLocalName();
                string localName2 = tarQname.GetLocalName();
                // The local names are compared first, and the namespaces are only checked when the
                // local names match.
                if (!ContentModelUtils.StrEquals(localName1, localName2))
                {
                    return false;
                }
                string namespaceUri1 = GetNamespaceUri();
                string namespaceUri2 = tarQname.GetNamespaceUri();
                return ContentModelUtils.StrEquals(namespaceUri1, namespaceUri2);
            }
            return false;
        }

        public override int GetHashCode()
        {
            // The hash is the sum of the two part hashes, and a null part adds 0, so a name with
            // both parts null hashes to 0.
            int hashInt = 0;
            if (GetLocalName() != null)
            {
                hashInt += GetLocalName().GetHashCode();
            }
            if (GetNamespaceUri() != null)
            {
                hashInt += GetNamespaceUri().GetHashCode();
            }
            return hashInt;
        }

        private readonly string _localName;
        private readonly string _namespaceUri;
    }
}
