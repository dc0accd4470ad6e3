/*
 * Reads the raw XML of each editable definition linkbase and reports every definitionArc without
 * an order attribute, naming it by its xlink:to value. Any report makes Validate return false.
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
    /// 企业扩展分类标准定义链接库应当为元素设置次序（order）属性。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
	public class No4_23_1 : IValidate
	{
        private DTS _currentDts;
	    public string Define
        {
            get { return "企业扩展分类标准定义链接库应当为元素设置次序（order）属性。"; }
        }
		public string ValidateId
        {
            get { return "4.23.1"; }
		}
		
		public ValidateMsg Msg { get; set; }

		public bool Validate(ValidateCase validateCase)
		{
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            bool res = true;

            // Files are chosen by the type the file manager assigned, so only definition linkbases
            // are read.
            IEnumerable<XBRLFile> defFiles = from t in _currentDts.FileManager.AllFiles where t.Type == FileType.Definition select t;

            foreach (XBRLFile file in defFiles)
            {
                // Read-only files are skipped, so only editable files are checked.
                if (!file.ReadOnly)
                {
                    XmlDocument doc = file.Document;
                    if (doc.DocumentElement != null)
                    {
                        // The tag name is matched literally, so arcs written with another
                        // namespace prefix are not found.
                        XmlNodeList arcs = doc.DocumentElement.GetElementsByTagName("link:definitionArc");
                        if (arcs != null)
                        {
                            foreach (XmlNode arc in arcs)
                            {
                                // Each arc that lacks order adds its own message. Arcs that have
                                // one are not checked further.
                                if (arc.Attributes["order"] == null)
                                {
                                    Msg.Add(string.Format("没有为定义链接库元素“{0}”设置次序(order)属性。", arc.Attributes["xlink:to"].Value));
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
