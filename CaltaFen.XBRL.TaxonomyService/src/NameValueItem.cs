/*
 * A serializable holder for one qualified XML name, split into namespace, local name and prefix,
 * plus a full name and a value.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class NameValueItem
    {
        public string Namespace;
        public string LocalName;
        public string Prefix;

        public string Name;

        public string Value;
    }
}
