/*
 * Works out which kind of XBRL linkbase a file is, and lists every xlink:href attribute value in
 * an XML file. GetFileType reads the whole file into a string, either by an HTTP GET or from disk,
 * and then checks for fixed element prefixes in a fixed order. GetXlinkHref loads the file as an
 * XML document and queries the href attributes through the namespace table in NodeBase.Namespace.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    public class AnalyseLink
    {
        public static FileType? GetFileType(string path)
        {
            var find = false;
            string content = null;


            // Any path that begins with "http", which includes "https", is fetched over the
            // network. Every other path is treated as a local file.
            if (path.StartsWith("http"))
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(path);
                // Both limits are in milliseconds. Timeout bounds the wait for the response and
                // ReadWriteTimeout bounds reading the body, so a slow server fails after half a
                // second.
                request.Timeout = 500;
                request.ServicePoint.ConnectionLimit = 100;
                request.ReadWriteTimeout = 500;
                request.Method = "GET";
                var response = (HttpWebResponse)request.GetResponse();
                // A response whose status is not 200, or that has no stream, leaves find false, so
                // the method ends in the exception below.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    var stream = response.GetResponseStream();
                    if (stream!=null)
                    {
                        using (StreamReader sr = new StreamReader(stream))
                        {
                            content = sr.ReadToEnd();
                            find = true;
                        }
                    }
                }


            }
            else
            {
                if (File.Exists(path))
                {
                    content = File.ReadAllText(path);
                    find = true;
                }
            }
            if (!find)
            {
                throw new Exception(String.Format("文件无法解析{0}", path));
            }

            // The order of these checks decides the result. For example, a file that holds both
            // link:definitionLink and link:labelLink is reported as DefinitionLink. Only the
            // literal "link:" and "gen:" prefixes are matched.
            if (content.Contains("<link:definitionLink"))
            {
                return FileType.DefinitionLink;
            }

            if (content.Contains("<link:presentationLink"))
            {
                return FileType.PresentationLink;
            }

            if (content.Contains("<link:calculationLink"))
            {
                return FileType.CalculationLink;
            }

            if (content.Contains("<link:labelLink"))
            {
                return FileType.LabelLink;
            }

            if (content.Contains("<link:referenceLink"))
            {
                return FileType.ReferenceLink;
            }

            if (content.Contains("<gen:link"))
            {
                return FileType.GenericLink;
            }

            // Null means the content matched none of the known link prefixes.
            return null;
        }



        public static List<string> GetXlinkHref(string path)
        {
            XmlDataDocument xmldoc = new XmlDataDocument();
            // With no resolver, external DTDs and entities are not fetched while the file loads.
            xmldoc.XmlResolver = null;
            xmldoc.Load(path);
            // The values come back in document order, and duplicate hrefs are kept.
            return xmldoc.DocumentElement.SelectNodes("//@xlink:href", NodeBase.Namespace).Cast<XmlNode>().Select(t => t.Value).ToList();
        }


    }
}
