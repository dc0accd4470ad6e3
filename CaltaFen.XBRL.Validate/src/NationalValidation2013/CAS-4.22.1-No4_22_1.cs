/*
 * Reads the raw XML of each editable calculation linkbase and reports every calculationArc that
 * lacks an order or a weight attribute. Each report names the arc by its xlink:to value. Read-only
 * files are skipped, and any report makes Validate return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using CaltaFen.XBRL.Common;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 企业扩展分类标准计算链接库中应当为元素设置次序（order）属性和计算权重（weight）属性。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)] 
	public class No4_22_1 : IValidate
	{
        private DTS _currentDts;
	    public string Define
        {
            get { return "企业扩展分类标准计算链接库中应当为元素设置次序（order）属性和计算权重（weight）属性。"; }
        }
		public string ValidateId
        {
            get { return "4.22.1"; }
		}
		
		public ValidateMsg Msg { get; set; }

		public bool Validate(ValidateCase validateCase)
		{
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            bool res = true;

            // Only files that the file manager typed as calculation linkbases are scanned.
            IEnumerable<XBRLFile> calFiles = from t in _currentDts.FileManager.AllFiles where t.Type == FileType.Calculation select t;

            foreach (XBRLFile file in calFiles)
            {
                if (!file.ReadOnly)
                {
                    XmlDocument doc = file.Document;
                    if (doc.DocumentElement != null)
                    {
                        // The tag name is matched literally with its "link" prefix.
                        XmlNodeList arcs = doc.DocumentElement.GetElementsByTagName("link:calculationArc");
                        if (arcs != null)
                        {
                            foreach (XmlNode arc in arcs)
                            {
                                // An arc gets one message even when both attributes are missing.
                                if (arc.Attributes["order"] == null || arc.Attributes["weight"] == null)
                                {
                                    Msg.Add(string.Format("没有为计算链接库元素“{0}”设置次序(order)或计算权重(weight)属性。", arc.Attributes["xlink:to"].Value));
                                    res = false;
                                }
                            }
                        }
                    }
                }
            }            
            return res;
		}
	}
}
