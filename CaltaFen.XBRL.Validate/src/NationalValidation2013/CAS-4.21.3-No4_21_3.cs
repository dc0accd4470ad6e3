/*
 * Checks presentation linkbases in two passes. The first pass reads the raw XML of each editable
 * presentation file and reports every presentationArc without an order attribute. The second pass
 * covers the parsed presentation links of the whole DTS. It reports any child element that appears
 * twice under the same parent element with the same order value within one extended link role.
 * Either failure makes Validate return false, and all messages are collected in Msg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using CaltaFen.XBRL.Common;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 企业扩展分类标准列报链接库应当为元素设置次序（order）属性，同一元素在同一扩展链接角色下的同一层级重复出现时，应该有不同的次序（Order）值。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)] 
	public class No4_21_3 : IValidate
	{
        private DTS _currentDts;
	    public string Define
        {
            get { return "企业扩展分类标准列报链接库应当为元素设置次序（order）属性，同一元素在同一扩展链接角色下的同一层级重复出现时，应该有不同的次序（Order）值。"; }
        }
		public string ValidateId
        {
            get { return "4.21.3"; }
		}
		
		public ValidateMsg Msg { get; set; }

		public bool Validate(ValidateCase validateCase)
		{
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            bool res = true;

            IEnumerable<XBRLFile> presentationFiles = from t in _currentDts.FileManager.AllFiles where t.Type == FileType.Presentation select t;

		    foreach (XBRLFile file in presentationFiles)
		    {
		        if (!file.ReadOnly)
		        {
                    XmlDocument doc = file.Document;
                    if (doc.DocumentElement != null)
                    {
                        // The qualified tag name is matched literally, so arcs are found only when
                        // the linkbase uses the "link" prefix.
                        XmlNodeList arcs = doc.DocumentElement.GetElementsByTagName("link:presentationArc");
                        if (arcs != null)
                        {
                            foreach (XmlNode arc in arcs)
                            {
                                if(arc.Attributes["order"] == null)
                                {
                                    // The message reads xlink:title, which is optional and may be
                                    // missing as well.
                                    Msg.Add(string.Format("没有为列报链接库元素“{0}”设置次序(order)属性。",arc.Attributes["xlink:title"] != null ? arc.Attributes["xlink:title"].Value : string.Empty));
                                    res = false;
                                }
                            }
                        }
                    }
		        }
		    }

            // Unlike the attribute check above, this pass covers every presentation link,
            // including those from read-only files.
            foreach (PresentationLink ro in _currentDts.PresentationLinkList)
            {
                // The set is reset per link, so duplicates are only sought within one extended
                // link role.
                HashSet<string> nameStrList = new HashSet<string>();
                foreach (PresentationArc arc in ro.ArcList)
                {
                    if (arc.GetLoc() != null && (arc.GetLoc().Element != null) && (arc.GetParentLoc().Element != null))
                    { 
                        // The key joins the child name, the order and the parent name, e.g.
                        // "Cash:order:1:father:Assets". A second arc from Assets to Cash with
                        // order 1 in the same link is reported, while order 2 is accepted.
                        if (nameStrList.Contains(arc.GetLoc().Element.Name + ":order:" + arc.Order+":father:"+arc.GetParentLoc().Element.Name))
                        {
                            Msg.Add(string.Format("元素“{0}”在扩展链接角色“{1}”下重复出现且有相同的次序(order)值。", arc.GetLoc().Element.Name, ro.Role));
                            res = false;
                        }
                        else
                        {
                            nameStrList.Add(arc.GetLoc().Element.Name + ":order:" + arc.Order+":father:"+arc.GetParentLoc().Element.Name); 
                        }
                    }
                }
            }
            return res;
		}
	}
}
