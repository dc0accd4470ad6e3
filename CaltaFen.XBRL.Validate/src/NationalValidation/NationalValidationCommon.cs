/*
 * Reads a semicolon-separated list of element IDs from a config file into a set. Depending on its
 * flags, it can leave out entries that start with "ifrs" and can strip each entry's prefix. It
 * also builds a lookup from element Key to Element for a DTS. No3_15_2 calls LoadCasElm(true,
 * true) and treats an empty result as an installation error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    public class NationalValidationCommon
    {
        /// <summary>
        /// 加载CAS的元素
        /// </summary>
        /// <param name="includePrefix">元素ID是否包含前缀，true包含，false不包含</param>
        /// <param name="includeIfrsRefed">是否包含不同国际会计准则中有引用关系的，true包含，false不包含</param>
        /// <returns></returns>
        public static HashSet<string> LoadCasElm(bool includePrefix,bool includeIfrsRefed)
        {
            var casElmHs = new HashSet<string>();
            // The path is relative to Config.AppPath; if the file is absent or empty, the method
            // returns an empty set rather than failing.
            var file = Path.Combine(Config.AppPath, "config\\casElm.cfg");
            if(System.IO.File.Exists(file))
            {
                var casElm = System.IO.File.ReadAllText(file);
                if(!String.IsNullOrEmpty(casElm))
                {
                    // Entries are not trimmed, so any spaces or line breaks in the file stay part
                    // of the entry next to them.
                    foreach (var elm in casElm.Split(';'))
                    {
                        // The "ifrs" test runs on the raw entry before any prefix is removed, so
                        // with includeIfrsRefed false an entry "ifrs:Revenue" is skipped entirely.
                        if (includeIfrsRefed || !elm.StartsWith("ifrs"))
                        {
                            if (includePrefix)
                            {
                                casElmHs.Add(elm);
                            }
                            else
                            {
                                // The text up to and including the first ':' is dropped, so
                                // "ifrs:Revenue" becomes "Revenue". An entry with no ':' is kept
                                // whole, because IndexOf returns -1 and the substring then starts
                                // at 0.
                                casElmHs.Add(elm.Substring(elm.IndexOf(':') + 1));
                            }
                        }
                    }
                }
            }

            return casElmHs;
        }

        /// <summary>
        /// 根据关键字的名称存储元素字典
        /// </summary>
        /// <returns></returns>
        internal static Dictionary<string, Element> LoadELmKeyDic(DTS dts)
        {
            var elmDic = new Dictionary<string, Element>();
            foreach (Element element in dts.ElementList)
            {
                if (!String.IsNullOrEmpty(element.Key))
                {
                    // Elements with a null or empty Key are left out, and two elements sharing a
                    // Key make Dictionary.Add throw.
                    elmDic.Add(element.Key,element);
                }
            }

            return elmDic;
        }
    }
}
