/*
 * Holds an XML qualified name as a prefix, a local name and an optional namespace. It is built
 * from parts or parsed from a "prefix:local" string, and FullName joins the prefix and local name
 * again on first read.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    public class QName
    {
        public QName(string prefix, string localName)
        {
            Prefix = prefix;
            LocalName = localName;
        }

        public QName(string fullName)
        {
            if (!string.IsNullOrEmpty(fullName) && fullName.Contains(":"))
            {
                // Only the first two pieces are kept, so "a:b:c" gives prefix "a" and local name
                // "b"; Ns stays null with this constructor.
                string[] ary = fullName.Split(':');
                Prefix = ary[0];
                LocalName = ary[1];
            }
            else
            {
                LocalName = fullName;
            }
        }

        private string _fullName;

        public string FullName
        {
            get
            {
                // The joined name is cached, but an empty result, such as a null local name with
                // no prefix, is rebuilt on each read.
                if (string.IsNullOrEmpty(_fullName))
                {
                    _fullName = string.IsNullOrEmpty(Prefix) ? LocalName : Prefix + ":" + LocalName;
                }
                return _fullName;
            }
        }

        public string LocalName { get; private set; }

        public string Ns { get; private set; }

        public string Prefix { get; private set; }

        public QName(string prefix, string ns, string localName)
        {
            Prefix = prefix;
            Ns = ns;
            LocalName = localName;
        }
    }
}
