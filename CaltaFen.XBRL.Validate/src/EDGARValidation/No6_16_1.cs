/*
 * Checks that every definitionArc in each definition linkbase file has a non-empty order
 * attribute. It walks the XML document of each file in the DTS file manager and adds one message
 * for each arc that lacks order. The message names the enclosing link's xlink:role when there is
 * one. Any such arc makes Validate return false, and a null DTS passes.
 */
using CaltaFen.XBRL.TaxonomyService;
using System;
using System.Xml;

namespace CaltaFen.XBRL.Validate.EDGARValidation
{
    public class No6_16_1:Interface.IValidate
    {
        private DTS _currentDTS;
        public Interface.ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(Interface.ValidateCase validateCase)
        {
            bool result = true;
            Msg = new Interface.ValidateMsg();

            _currentDTS = validateCase.Dts;
            if (_currentDTS != null)
            {
                foreach (XBRLFile xbrlfile in _currentDTS.FileManager.AllFiles)
                {
                    if (xbrlfile.Type == FileType.DefinitionFile)
                    {
                        // Arcs are matched by local name and the XBRL linkbase namespace, so the
                        // prefix a file uses for that namespace does not matter.
                        XmlNodeList defnodes = xbrlfile.Document.GetElementsByTagName("definitionArc", "http://www.xbrl.org/2003/linkbase");
                        foreach (XmlElement ele in defnodes)
                        {

                            // XmlElement.GetAttribute returns an empty string for a missing
                            // attribute, so a missing order and an empty one are reported alike.
                            string order = ele.GetAttribute("order");
                            if (string.IsNullOrEmpty(order))
                            {
                                string role = string.Empty;
                                if (ele.ParentNode != null && ele.ParentNode is XmlElement)
                                {
                                    XmlElement parentEle = (XmlElement)ele.ParentNode;
                                    // The role is read in the XLink namespace. If the parent has
                                    // no such attribute, or is not an element, the message names
                                    // no role.
                                    role = parentEle.GetAttribute("role", "http://www.w3.org/1999/xlink");
                                }

                                if (string.IsNullOrEmpty(role))
                                {
                                    this.Msg.Add(string.Format("The definitionArc node does not have an order attribute in the definition linkbase.{0}{1}", "``", xbrlfile.FileName));
                                }
                                else
                                {
                                    this.Msg.Add(string.Format("The definitionArc node does not have an order attribute within the extended role '{0}'  in the definition linkbase.{2}{1}", role, xbrlfile.FileName, "``"));
                                }
                                result = false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        public string Define
        {
            get
            {
                return @"Element link:definitionArc requires an order attribute.";
            }
        }

        public string ValidateId
        {
            get
            {
                return "EFM 6.16.1";
            }
        }
    }
}
