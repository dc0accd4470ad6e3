/*
 * Helpers that read and write the text of a direct child element and the value of an attribute,
 * returning defaults when they are absent.
 */
using System.Xml;

namespace DataTransForReportE
{
    public class XmlUtil
    {
        /// <summary>
        /// Looks only at direct children and takes the first match; returns defValue when there is
        /// none.
        /// </summary>
        public static string ReadChildValue(XmlNode parentNode, string childName, string defValue)
        {
            XmlNode childNode = parentNode.SelectSingleNode("./" + childName);
            if (childNode == null)
            {
                return defValue;
            }
            return childNode.InnerText;
        }

        /// <summary>
        /// When the child is missing, it is created with no namespace and appended last; its
        /// content is then replaced by the text.
        /// </summary>
        public static void WriteChildValue(XmlNode parentNode, string childName, string value)
        {
            XmlNode childNode = parentNode.SelectSingleNode("./" + childName);
            if (childNode == null)
            {
                childNode = parentNode.OwnerDocument.CreateNode(XmlNodeType.Element, childName, null);
                parentNode.AppendChild(childNode);
            }
            childNode.InnerText = value;
        }

        /// <summary>
        /// 返回属性值
        /// </summary>
        /// <param name="formMapNode"></param>
        /// <param name="attrName"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        public static string ReadAttr(XmlNode formMapNode, string attrName, string defValue)
        {
            var attr = formMapNode.Attributes[attrName];
            if (attr == null)
            {
                return defValue;
            }
            return attr.InnerText;
        }

        /// <summary>
        /// 设置value
        /// </summary>
        /// <param name="formMapNode"></param>
        /// <param name="attrName"></param>
        /// <param name="attrValue"></param>
        public static void WriteAttr(XmlNode formMapNode, string attrName, string attrValue)
        {
            // The attribute must already exist; this method does not create it.
            formMapNode.Attributes[attrName].InnerText = attrValue;
        }
    }
}
