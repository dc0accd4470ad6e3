/*
 * Static helpers: null-safe attribute reading, prefixed XML names, file paths under a work folder,
 * and a flat "key:value|" text form for string dictionaries. Serialize and Deserialize are
 * inverses as long as keys and values hold no ':' or '|'.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;

namespace CaltaFen.XBRL.InstanceViewer
{
    class XmlUtil
    {

        public static string GetValue(XmlNode node, string attrName)
        {
            if (node == null)
                return null;
            if (node.Attributes == null || node.Attributes[attrName] == null)
                return null;
            return node.Attributes[attrName].Value;
        }

        public static Dictionary<string, string> Deserialize(string str)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(str))
                return dic;
            // For example, "a:1|b:2|" gives {a:1, b:2}. The empty piece after the last '|' is
            // skipped, only the text between the first and second ':' becomes the value, and a
            // repeated key makes Add throw.
            string[] arrLines = str.Split('|');
            for (int i = 0; i < arrLines.Length; i++)
            {
                string line = arrLines[i];
                if (string.IsNullOrEmpty(line)) continue;

                var arrItem = line.Split(':');
                dic.Add(arrItem[0], arrItem[1]);
            }
            return dic;
        }

        public static string GetFullIniFileName(string workDir, string fileName)
        {
            return Path.Combine(workDir, fileName) + ".ini";
        }
        public static string GetFullFileName(string workDir, string fileName)
        {
            return Path.Combine(workDir, fileName);
        }


        public static string Serialize(Dictionary<string, string> dictionary)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var item in dictionary)
            {
                sb.Append(item.Key).Append(":").Append(item.Value).Append("|");
            }
            return sb.ToString();
        }

        public static string GetNodeName(string prefix, string nodeName)
        {
            // A null or empty prefix gives the bare name, e.g. "unit"; otherwise the result is
            // e.g. "xbrli:unit".
            return String.IsNullOrEmpty(prefix) ? nodeName : (prefix + ":" + nodeName);
        }
    }
}
