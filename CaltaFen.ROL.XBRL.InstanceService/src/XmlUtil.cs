/*
 * Static helpers for reading attributes, building names and paths in the work directory, and a
 * "key:value|" text form for string dictionaries used in ini values.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace CaltaFen.ROL.XBRL.InstanceService
{
    class XmlUtil
    {
        public static string GetValue(XmlNode node, string attrName)
        {
            if (node == null)
                return null;
            // Returns null for a null node, a node without attributes, or an absent attribute.
            return node.Attributes != null && node.Attributes[attrName] != null
                ? node.Attributes[attrName].Value
                : null;
        }

        /// <summary>
        /// Empty pieces are skipped, so the trailing "|" from Serialize is harmless: "a:1|b:2|"
        /// gives {a:1, b:2}. A piece without ":" throws, a value is cut at its first ":", and a
        /// repeated key throws.
        /// </summary>
        public static Dictionary<string, string> Deserialize(string str)
        {
            var dictionary = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(str))
                return dictionary;
            var strs = str.Split('|');
            for (int i = 0; i < strs.Length; i++)
            {
                var rightStr = strs[i];
                if (!string.IsNullOrEmpty(rightStr))
                {
                    var strings = rightStr.Split(':');
                    dictionary.Add(strings[0], strings[1]);
                }
            }
            return dictionary;
        }

        public static string GetFullIniFileName(string workDir, string fileName)
        {
            // Work directory "C:\w" and "ROLE-0" give "C:\w\ROLE-0.ini".
            return Path.Combine(workDir, fileName) + ".ini";
        }

        public static string GetFullFileName(string workDir, string fileName)
        {
            return Path.Combine(workDir, fileName);
        }

        public static string Serialize(Dictionary<string, string> dictionary)
        {
            var builder = new StringBuilder();
            foreach (var item in dictionary)
            {
                // Every entry, the last included, ends with "|".
                builder.Append(item.Key).Append(":").Append(item.Value).Append("|");
            }
            return builder.ToString();
        }

        public static string GetNodeName(string prefix, string nodeName)
        {
            // ("link", "loc") gives "link:loc"; a null or empty prefix gives "loc".
            return string.IsNullOrEmpty(prefix) ? nodeName : prefix + ":" + nodeName;
        }
    }
}
