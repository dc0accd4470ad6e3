/*
 * Checks that every definition arc in the writable definition files carries an order attribute.
 * For each definition-type file that is not read-only, Validate reads its XML document and lists
 * the link:definitionArc elements by qualified name. Each arc without an order attribute is
 * reported by its xlink:to value and sets the result to false.
 */
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyBusiness;
namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 4.22.1	企业扩展分类标准定义链接库应当为元素设置次序（order）属性。
    /// @date 2015年2月11日 16:22:28
    /// </summary>
    public class No4_22_1 : IValidate
    {
        private DTS _currentDts;

        public ValidateMsg Msg
        {
            get;
            set;
        }
        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            var result = true;

            // Files are taken from the file manager rather than from the loaded links, so the
            // check sees the attributes as written in the XML.
            var definitionFiles = _currentDts.FileManager.AllFiles.Where(t => t.Type == FileType.Definition);
            foreach (XBRLFile curDefinitionFile in definitionFiles)
            {
                if (!curDefinitionFile.ReadOnly)
                {
                    var doc = curDefinitionFile.Document;
                    if (doc.DocumentElement != null)
                    {
                        var nodeList = doc.DocumentElement.GetElementsByTagName("link:definitionArc"); //关系节点列表
                        if (nodeList != null)
                        {
                            foreach (System.Xml.XmlNode node in nodeList)
                            {
                                if (node.Attributes["order"] == null)
                                {
                                    // The message reads xlink:to directly, so each arc is named by
                                    // the locator label it points to.
                                    Msg.Add(string.Format("没有为定义链接库元素“{0}”设置次序(order)属性。", node.Attributes["xlink:to"].Value));
                                    result = false;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        public string Define
        {
            get { return "企业扩展分类标准定义链接库应当为元素设置次序（order）属性。"; }
        }

        public string ValidateId
        {
            get { return "4.22.1"; }
        }
    }
}
