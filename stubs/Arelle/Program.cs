// Stand-in for the Arelle XBRL validator, a Python program that is not served here. 029's
// ImportValidater starts it as
//     %TEMP%\JQXBRLData\Python32\python.exe "<Arelle\program.py>" "<XMLPath>" "<log file>" "<instance>" "1" "1"
// after 033 has unpacked XBRLdata.dat there; this program is shipped in XBRLdata.dat as
// Python32\python.exe. It checks the instance against the basic rules of XBRL 2.1 (well-formed XML,
// the xbrli:xbrl root, the schemaRef and the file it names, the contexts, units and decimals the
// facts refer to, the period order) and prints each fault in the form the caller parses,
// "[id] message``detail", one a line, also into the log file. Nothing printed means the instance passed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Xml;

namespace Arelle
{
    /// <summary>
    /// Loads the instance, checks its root, schemaRef, contexts, units and facts, adding each fault
    /// to _lines as "[id] message``detail", then prints the lines and writes them to the log file.
    /// Arelle does much more than this: it discovers and validates the whole taxonomy, validates
    /// fact values against their schema types and checks calculation links. None of that happens
    /// here. Only the second, third and fourth arguments are read.
    /// </summary>
    internal static class Program
    {
        private const string XbrliNs = "http://www.xbrl.org/2003/instance";
        private const string LinkNs = "http://www.xbrl.org/2003/linkbase";
        private const string XlinkNs = "http://www.w3.org/1999/xlink";

        private static readonly List<string> _lines = new List<string>();

        private static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: python.exe <program.py> <xml path> <log file> <instance> [flags]");
                return 2;
            }
            string xmlPath = args[1];
            string logFile = args[2];
            string insFile = args[3];

            Validate(insFile, xmlPath);

            foreach (string line in _lines)
            {
                Console.WriteLine(line);
            }
            if (!string.IsNullOrEmpty(logFile))
            {
                File.WriteAllLines(logFile, _lines);
            }
            return 0;
        }

        private static void Report(string id, string message, string detail)
        {
            _lines.Add(string.Format("[{0}] {1}``{2}", id, message, detail));
        }

        private static void Validate(string insFile, string xmlPath)
        {
            if (!File.Exists(insFile))
            {
                Report("IOerror", "instance file not found", insFile);
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.Load(insFile);
            }
            catch (XmlException ex)
            {
                Report("xmlSyntax", "instance is not well-formed XML",
                    string.Format("line {0}, position {1}: {2}", ex.LineNumber, ex.LinePosition, ex.Message));
                return;
            }

            XmlElement root = doc.DocumentElement;
            if (root.LocalName != "xbrl" || root.NamespaceURI != XbrliNs)
            {
                Report("xbrl.4", "root element is not xbrli:xbrl", root.Name);
                return;
            }

            CheckSchemaRef(root, insFile, xmlPath);

            Dictionary<string, XmlElement> contexts = new Dictionary<string, XmlElement>();
            HashSet<string> units = new HashSet<string>();
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement elm = node as XmlElement;
                if (elm == null || elm.NamespaceURI != XbrliNs)
                {
                    continue;
                }
                string id = elm.GetAttribute("id");
                if (elm.LocalName == "context")
                {
                    if (contexts.ContainsKey(id))
                    {
                        Report("xbrl.4.7", "context id is not unique", id);
                        continue;
                    }
                    contexts.Add(id, elm);
                    CheckPeriod(elm, id);
                }
                else if (elm.LocalName == "unit")
                {
                    if (!units.Add(id))
                    {
                        Report("xbrl.4.8", "unit id is not unique", id);
                    }
                }
            }

            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement elm = node as XmlElement;
                if (elm != null && elm.NamespaceURI != XbrliNs && elm.NamespaceURI != LinkNs)
                {
                    CheckFact(elm, contexts, units);
                }
            }
        }

        private static void CheckSchemaRef(XmlElement root, string insFile, string xmlPath)
        {
            XmlNodeList refs = root.GetElementsByTagName("schemaRef", LinkNs);
            if (refs.Count == 0)
            {
                Report("xbrl.4.2", "instance has no link:schemaRef", insFile);
                return;
            }
            foreach (XmlElement schemaRef in refs)
            {
                string href = HttpUtility.UrlDecode(schemaRef.GetAttribute("href", XlinkNs));
                if (string.IsNullOrEmpty(href))
                {
                    Report("xbrl.4.2", "link:schemaRef has no xlink:href", insFile);
                }
                else if (ResolveSchema(href, insFile, xmlPath) == null)
                {
                    Report("xbrl.4.2", "schema named by link:schemaRef is not found", href);
                }
            }
        }

        /// <summary>
        /// A local path, a file URI, or a path relative to the instance; an http address is looked up
        /// in the local copies under XMLPath (host name, then path), as there is no network.
        /// </summary>
        private static string ResolveSchema(string href, string insFile, string xmlPath)
        {
            Uri uri;
            // An http href is only looked for as a file under XMLPath\host\path, so a schema with
            // no local copy is reported missing. Arelle would fetch it over the network or take it
            // from its web cache.
            if (Uri.TryCreate(href, UriKind.Absolute, out uri))
            {
                if (uri.IsFile)
                {
                    return File.Exists(uri.LocalPath) ? uri.LocalPath : null;
                }
                if (string.IsNullOrEmpty(xmlPath))
                {
                    return null;
                }
                string local = Path.Combine(Path.Combine(xmlPath, uri.Host), uri.AbsolutePath.TrimStart('/'));
                return File.Exists(local) ? local : null;
            }
            string path = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(insFile)), href);
            return File.Exists(path) ? path : null;
        }

        private static void CheckPeriod(XmlElement context, string id)
        {
            XmlElement start = First(context, "startDate");
            XmlElement end = First(context, "endDate");
            if (start == null || end == null)
            {
                if (First(context, "instant") == null && First(context, "forever") == null)
                {
                    Report("xbrl.4.7.2", "context has no period", id);
                }
                return;
            }
            DateTime startDate, endDate;
            if (!DateTime.TryParse(start.InnerText.Trim(), out startDate) || !DateTime.TryParse(end.InnerText.Trim(), out endDate))
            {
                Report("xbrl.4.7.2", "period date is not a date", id);
            }
            else if (endDate < startDate)
            {
                Report("xbrl.4.7.2", "period ends before it starts", id);
            }
        }

        private static XmlElement First(XmlElement parent, string localName)
        {
            XmlNodeList list = parent.GetElementsByTagName(localName, XbrliNs);
            return list.Count > 0 ? (XmlElement)list[0] : null;
        }

        /// <summary>
        /// An element with contextRef is an item; one without is a tuple, whose children are checked
        /// in turn.
        /// </summary>
        private static void CheckFact(XmlElement elm, Dictionary<string, XmlElement> contexts, HashSet<string> units)
        {
            if (!elm.HasAttribute("contextRef"))
            {
                foreach (XmlNode child in elm.ChildNodes)
                {
                    if (child is XmlElement)
                    {
                        CheckFact((XmlElement)child, contexts, units);
                    }
                }
                return;
            }
            string contextRef = elm.GetAttribute("contextRef");
            if (!contexts.ContainsKey(contextRef))
            {
                Report("xbrl.4.6.1", "item refers to a context that is not in the instance", elm.Name + " contextRef=" + contextRef);
            }
            if (elm.HasAttribute("unitRef"))
            {
                string unitRef = elm.GetAttribute("unitRef");
                if (!units.Contains(unitRef))
                {
                    Report("xbrl.4.6.2", "item refers to a unit that is not in the instance", elm.Name + " unitRef=" + unitRef);
                }
                bool nil = elm.GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance") == "true";
                bool decimals = elm.HasAttribute("decimals");
                bool precision = elm.HasAttribute("precision");
                if (!nil && decimals == precision)
                {
                    Report("xbrl.4.6.3", "numeric item needs either decimals or precision", elm.Name + " contextRef=" + contextRef);
                }
                double value;
                if (!nil && !double.TryParse(elm.InnerText.Trim(), System.Globalization.NumberStyles.Float,
                        System.Globalization.CultureInfo.InvariantCulture, out value))
                {
                    Report("xbrl.4.6", "numeric item value is not a number", elm.Name + "=" + elm.InnerText);
                }
            }
        }
    }
}
