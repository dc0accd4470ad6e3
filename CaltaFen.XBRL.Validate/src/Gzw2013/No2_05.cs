/*
 * Loads the instance file as XML and reports one message when its first node does not name UTF-8
 * as the encoding.
 */
using System.Xml;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    [XbrlValidate("GZW2013", ValidateType.vt_All)]
    class No2_05 : IValidate
    {
        public string Define
        {
            get { return "企业实例文档应当采用与国资委扩展分类标准一致的编码方式，即“UTF-8”编码。"; }
        }

        public string ValidateId
        {
            get { return "2.05"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg(ValidateId, Define);

            var curInstance = validateCase.Instance;
            if (curInstance != null)
            {
                if (!IsFileEncodingValid(curInstance.File.URI.LocalPath))
                {
                    Msg.Add(string.Format("文件{0}的编码格式不符合规范", curInstance.File.FileName));
                }
            }

            return Msg.Count == 0;
        }

        /// <summary>
        /// 检查文件编码
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool IsFileEncodingValid(string fileName)
        {
            XmlDocument xmldoc = new XmlDocument();
            // A null resolver stops Load from fetching external DTDs or entities; a file that is
            // not well-formed XML makes Load throw.
            xmldoc.XmlResolver = null;
            xmldoc.Load(fileName);

            // With an XML declaration present, FirstChild is that declaration and its text reads
            // like version="1.0" encoding="UTF-8"; otherwise the text of whatever node comes first
            // is searched, and both tests ignore case.
            string xmlNodeText = xmldoc.FirstChild.InnerText;

            //XBRL文档中没有指定编码或其编码不是UTF-8，均认为编码不符合要求。
            if (string.IsNullOrEmpty(xmlNodeText) || 
                !xmlNodeText.ToLower().Contains("encoding") ||
                !xmlNodeText.ToLower().Contains("utf-8"))
            {
                return false;
            }

            return true;
        }
    }
}
