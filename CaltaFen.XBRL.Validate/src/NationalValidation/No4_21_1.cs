/*
 * Checks that calculation arcs in editable calculation files carry both an order and a weight
 * attribute. Validate reads each file's raw XML rather than the parsed link objects, and adds one
 * message per failing arc, naming the arc by its xlink:to value. Define and ValidateId give the
 * rule text and number.
 */
using System;

using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 4.21.1	企业扩展分类标准计算链接库应当为元素设置次序（order）属性和计算权重（weight）属性
    /// @date 2015年2月11日 15:22:38
    /// </summary>
    public class No4_21_1 : IValidate
    {
        private DTS _currentDts;

        public ValidateMsg Msg
        {
            get;
            set;
        }
        /// <summary>
        /// Msg is replaced at the start, so messages from an earlier call are dropped. The scan
        /// goes on after a failure, so every failing arc is reported.
        /// </summary>
        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            var result = true;
            var calculationFiles = _currentDts.FileManager.AllFiles.Where(t => t.Type == FileType.Calculation);
            foreach (XBRLFile curCalculationFile in calculationFiles)
            {
                if (!curCalculationFile.ReadOnly)
                {
                    var doc = curCalculationFile.Document;
                    // A file with no root element is skipped without a message.
                    if (doc.DocumentElement != null)
                    {
                        var nodeList = doc.DocumentElement.GetElementsByTagName("link:calculationArc"); //关系节点列表
                        if (nodeList != null)
                        {
                            foreach (System.Xml.XmlNode node in nodeList)
                            {
                                // Fails if either order or weight is missing. Only the presence of
                                // the attributes is checked, not their values.
                                if (node.Attributes["order"] == null || node.Attributes["weight"] == null)
                                {
                                    // Assumes every arc has an xlink:to attribute. Without it this
                                    // line throws instead of reporting the problem.
                                    Msg.Add(string.Format("没有为计算链接库元素“{0}”设置次序(order)或计算权重(weight)属性。", node.Attributes["xlink:to"].Value));
                                    result = false;
                                }
                            }
                        }
                    }
                }
            }
            // This is true when no calculation file is editable or no arc lacks either attribute.
            return result;
        }

        public string Define
        {
            get { return "企业扩展分类标准计算链接库中应当为元素设置次序（order）属性和计算权重（weight）属性。"; }
        }

        public string ValidateId
        {
            get { return "4.21.1"; }
        }
    }
}
