/*
 * Builds upper-case lookup keys that identify an element together with its dimension members, and
 * holds a plain cell record. ElmWrapper computes Key once in the constructor from the element key
 * and, when members exist, a sorted member list. GetDomainKey caches that list string, and a
 * separate cache holds the variant that leaves out given default members. ParseKey builds the same
 * layout from separate axis and member arrays, though without upper-casing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Core.CellModel
{
    public class ElmWrapper
    {
        private bool _domainKeyGenarated;
        private bool _domainDefKeyGenarated;
        private string _domainKey;
        private string _domainWithDefKey;
        /// <summary>
        /// With element key Revenue, axis Seg and member North, Key becomes
        /// "REVENUE&lt;SEG-NORTH&gt;"; with no members it is just the upper-cased element key.
        /// </summary>
        public ElmWrapper(Element elmItem, List<AxisWrapper> domains)
        {
            ElmItem = elmItem;
            Domains = domains;

            if (domains == null || domains.Count == 0)
            {
                Key = GetKey(elmItem.Key, null);
            }
            else
            {
                Key = GetKey(elmItem.Key, GetDomainKey());
            }
        }

        public string Key { get; private set; }
        public Element ElmItem { get; private set; }

        /// <summary>
        /// 如果这个元素是一个HyperLink则其值为指向的Elm,否则为null
        /// </summary>
        public Element ElmHyperLink{get;set;}
        public Context InstanceContext { get; set; }
        public Context DurationContext { get; set; }

        public List<AxisWrapper> Domains { get; private set; }
        public static string GetKey(string elmKey, string domainKey)
        {
            // A null or empty domain key adds no brackets, and the whole result is upper-cased so
            // that lookups ignore case.
            return (elmKey + (!string.IsNullOrEmpty(domainKey) ? "<" + domainKey + ">" : string.Empty)).ToUpper();
        }

        public string GetDomainKey()
        {
            if (_domainKeyGenarated)
            {
                return _domainKey;
            }
            _domainKey = GenDomainKey(null);
            _domainKeyGenarated = true;
            return _domainKey;
        }

        /// <summary>
        /// The first call's result is cached and returned on every later call, even when a
        /// different dictionary is passed.
        /// </summary>
        public string GetDomainKey(Dictionary<string, Loc> dimesionDefualtKey)
        {
            if (_domainDefKeyGenarated)
            {
                return _domainWithDefKey;
            }
            _domainWithDefKey = GenDomainKey(dimesionDefualtKey);
            _domainDefKeyGenarated = true;
            return _domainWithDefKey;
        }

        private string GenDomainKey(Dictionary<string, Loc> dimesionDefualtKey)
        {
            List<string> ls = new List<string>();
            // Ordering by axis makes the key independent of the order the members were added; e.g.
            // pairs "B-1" and "A-2" give "A-2;B-1". The axis order matches the one used in ParseKey.
            List<AxisWrapper> ordered = Domains.OrderBy(d => d.Axis.Element.Key, StringComparer.OrdinalIgnoreCase).ToList();
            for (int i = 0; i < ordered.Count; i++)
            {
                string domainKey = ordered[i].Axis.Element.Key + "-" + ordered[i].DomainItem.Element.Key;
                // Pairs found as dictionary keys are left out. They are matched before
                // upper-casing, using the dictionary's own comparer.
                if (dimesionDefualtKey == null || !dimesionDefualtKey.ContainsKey(domainKey))
                {
                    ls.Add(domainKey);
                }
            }
            // When no pairs remain, null is returned, so GetKey writes the bare element key.
            if (ls.Count > 0)
            {
                return string.Join(";", ls.ToArray()).ToUpper();
            }
            return null;
        }

        /// <summary>
        /// Builds a key from parallel arrays, pairing axes[i] with domainKeys[i] and sorting the
        /// axes case-insensitively as GenDomainKey does. Element E with axes B and A and members 1
        /// and 2 gives "E&lt;A-2;B-1&gt;". With two or more axes, a repeated axis makes
        /// Dictionary.Add throw.
        /// </summary>
        public static string ParseKey(string elmKey, string[] axes, string[] domainKeys)
        {
            if (axes == null || axes.Length == 0)
            {
                return elmKey;
            }
            else if (axes.Length == 1)
            {
                return string.Format("{0}<{1}-{2}>", elmKey, axes[0], domainKeys[0]);
            }
            else
            {
                // Maps each axis to its original index so that its member can still be found after
                // sorting.
                Dictionary<string, int> dic = new Dictionary<string, int>();
                int i = 0;
                foreach (string a in axes)
                {
                    dic.Add(a,i++);
                }
                string[] newaxes = new string[axes.Length];
                axes.CopyTo(newaxes, 0);
                Array.Sort(newaxes, StringComparer.OrdinalIgnoreCase);
                string key = "";
                i = 0;
                foreach (string a in newaxes)
                {
                    if (i++ > 0)
                    {
                        key += ";";
                    }
                    key += string.Format("{0}-{1}", a, domainKeys[dic[a]]);
                }
                return string.Format("{0}<{1}>", elmKey, key);
            }

        }
    }

    /// <summary>
    /// 单元格对象
    /// </summary>
    [Serializable]
    public class CellModel
    {
        public ArcNode TableItem { get; set; }
        public string Element { get; set; }
        public string Dimension { get; set; }
        public string Domain { get; set; }

        public CellModel(string element, string dimension, string domain)
        {
            Element = element;
            Dimension = dimension;
            Domain = domain;
        }

        /// <summary>
        /// Joins the three fields with semicolons, as in "E;D;M"; null fields appear empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0};{1};{2}", Element, Dimension, Domain);
        }
    }
}
