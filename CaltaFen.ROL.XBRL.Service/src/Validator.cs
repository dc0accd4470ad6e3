/*
 * Validates an XBRL taxonomy held in DTS.Current and reports problems as exceptions, message boxes
 * or message lists. XBRLValidator runs a fixed sequence: it checks the namespace prefixes on the
 * element file's root, compiles the element file as a schema, then applies attribute rules to
 * every file in XBRLFileList through XmlNodeValidator. PeriodTypeValidate,
 * ValidateElementAttribute and ValidateCalculationLinkBalance are separate entry points.
 * ValidateCalculationLinkBalance walks the calculation trees recursively to match each child's
 * balance against its arc weight. All state is read from DTS.Current; nothing is cached between
 * calls.
 */
namespace CaltaFen.ROL.XBRL.Service
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Schema;
    using CaltaFen.ROL.XBRL.Core;

    public class Validator
    {
        /// <summary>
        /// Loads the file at path into a schema set so that a malformed schema raises
        /// XmlSchemaException. DTDs are allowed, and with XmlResolver null no external resources
        /// are fetched.
        /// </summary>
        private static void XMLValidator(string path)
        {
            try
            {
                XmlSchemaSet schemas = new XmlSchemaSet();
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ProhibitDtd = false;
                settings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(path, settings);
                schemas.Add(null, reader);
            }
            catch (XmlSchemaException ex)
            {
                if (!string.IsNullOrEmpty(ex.SourceUri) && ex.SourceUri.StartsWith("file:///"))
                {
                    throw new XBRLServerException("{0}\n{1}\n文件：{2}\n行号：{3}",
                        File.ReadAllLines(ex.SourceUri.Replace("file:///", ""))[ex.LineNumber - 1],
                        ex.Message,
                        ex.SourceUri,
                        ex.LineNumber);
                }
                // Schema errors without a local file URI are rethrown unchanged, which keeps the
                // original stack trace.
                throw;
            }
        }

        /// <summary>
        /// The order matters: the prefix check and schema compile run only on the element file and
        /// stop at their first error. The logical checks then scan every file.
        /// </summary>
        public static void XBRLValidator()
        {
            XmlnsValidator();

            XMLValidator(DTS.Current.ElementFile.URL);

            #region 逻辑验证
            // In each rule set, a null value means the attribute must be present and non-empty,
            // and a non-null value means it must equal that text exactly.
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("xlink:type", "simple");
            dict.Add("xlink:href", null);
            dict.Add("roleURI", null);
            XmlNodeValidator("link:roleRef", dict);

            dict = new Dictionary<string, string>();
            dict.Add("xlink:type", "simple");
            dict.Add("xlink:href", null);
            dict.Add("arcroleURI", null);
            XmlNodeValidator("link:arcroleRef", dict);

            // One rule set serves all four arc kinds, because each needs type "arc" plus non-empty
            // arcrole, from and to.
            dict = new Dictionary<string, string>();
            dict.Add("xlink:type", "arc");
            dict.Add("xlink:arcrole", null);
            dict.Add("xlink:from", null);
            dict.Add("xlink:to", null);
            XmlNodeValidator("link:definitionArc", dict);
            XmlNodeValidator("link:calculationArc", dict);
            XmlNodeValidator("link:presentationArc", dict);
            XmlNodeValidator("link:labelArc", dict);

            dict = new Dictionary<string, string>();
            dict.Add("xlink:type", "simple");
            dict.Add("xlink:href", null);
            dict.Add("xlink:arcrole", null);
            XmlNodeValidator("link:linkbaseRef", dict);
            #endregion
        }

        private static void ValidationCallBack(Object sender, ValidationEventArgs e)
        {
            throw new XBRLServerException("Validation Error: {0}", e.Message);
        }

        /// <summary>
        /// Only namespace declarations on the root element of the element file are examined. A
        /// default declaration (xmlns="...") has an empty Prefix in System.Xml, so it is not
        /// checked.
        /// </summary>
        private static void XmlnsValidator()
        {
            bool wrongPrefix;
            foreach (XmlAttribute attr in DTS.Current.ElementFile.Document.DocumentElement.Attributes)
            {
                wrongPrefix = false;
                if (attr.Prefix == "xmlns")
                {
                    // Each of the five well-known namespaces must be bound to its conventional
                    // prefix. For example, xmlns:lnk bound to the linkbase namespace throws with
                    // "lnk". Namespaces not listed here may use any prefix.
                    switch (attr.Value)
                    {
                        case "http://www.xbrl.org/2003/linkbase":
                            if (attr.LocalName != "link")
                                wrongPrefix = true;
                            break;
                        case "http://www.xbrl.org/2003/instance":
                            if (attr.LocalName != "xbrli")
                                wrongPrefix = true;
                            break;
                        case "http://www.xbrl.org/2003/XLink":
                            if (attr.LocalName != "xl")
                                wrongPrefix = true;
                            break;
                        case "http://www.w3.org/1999/xlink":
                            if (attr.LocalName != "xlink")
                                wrongPrefix = true;
                            break;
                        case "http://www.w3.org/2001/XMLSchema-instance":
                            if (attr.LocalName != "xsi")
                                wrongPrefix = true;
                            break;
                    }
                }
                if (wrongPrefix)
                    throw new XBRLServerException("命名空间简称错误：{0}\n 文件：{1}", attr.LocalName, DTS.Current.ElementFile.URL);
            }
        }

        private static void LinkRefValidator()
        {
            List<LinkRefItem> list = DTS.Current.DefinitionList;
            list.AddRange(DTS.Current.PresentationList);
            list.AddRange(DTS.Current.CalculationList);
            foreach (LinkRefItem item in list)
            {
            }
        }

        private static void RoleRefValidator()
        {
            foreach (XBRLFile xbrlFile in DTS.Current.XBRLFileList)
            {
                foreach (XmlNode roleRef in xbrlFile.Document.GetElementsByTagName("link:roleRef"))
                {
                    if (NodeBase.GetAttributes(roleRef, "xlink:type") != "simple")
                        throw new XBRLServerException("link:roleRef的xlink:type属性必须为simple \n 文件：{1}", xbrlFile.URL);
                    if (string.IsNullOrEmpty(NodeBase.GetAttributes(roleRef, "xlink:href")))
                        throw new XBRLServerException("link:roleRef的xlink:href属性不能为空 \n 文件：{1}", xbrlFile.URL);
                    if (string.IsNullOrEmpty(NodeBase.GetAttributes(roleRef, "roleURI")))
                        throw new XBRLServerException("link:roleRef的roleURI属性不能为空 \n 文件：{1}", xbrlFile.URL);
                }
            }
        }

        private static void ArcroleRefValidator()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("xlink:type", "simple");
            dict.Add("xlink:href", null);
            dict.Add("arcroleURI", null);

            foreach (XBRLFile xbrlFile in DTS.Current.XBRLFileList)
            {
                foreach (XmlNode arcroleRef in xbrlFile.Document.GetElementsByTagName("link:arcroleRef"))
                {
                    if (NodeBase.GetAttributes(arcroleRef, "xlink:type") != "simple")
                        throw new XBRLServerException("link:arcroleRef的xlink:type属性必须为simple \n 文件：{1}", xbrlFile.URL);
                    if (string.IsNullOrEmpty(NodeBase.GetAttributes(arcroleRef, "xlink:href")))
                        throw new XBRLServerException("link:arcroleRef的xlink:href属性不能为空 \n 文件：{1}", xbrlFile.URL);
                    if (string.IsNullOrEmpty(NodeBase.GetAttributes(arcroleRef, "arcroleURI")))
                        throw new XBRLServerException("link:arcroleRef的arcroleURI属性不能为空 \n 文件：{1}", xbrlFile.URL);
                }
            }
        }

        /// <summary>
        /// Checks every element with the tag name in every loaded file against each rule in dict,
        /// in dictionary order. It throws on the first rule that fails, so only one problem is
        /// reported per run. The match uses the qualified tag name, so a file using a different
        /// prefix for the same namespace is not matched.
        /// </summary>
        private static void XmlNodeValidator(string name, Dictionary<string, string> dict)
        {
            foreach (XBRLFile xbrlFile in DTS.Current.XBRLFileList)
            {
                foreach (XmlNode node in xbrlFile.Document.GetElementsByTagName(name))
                {
                    foreach (KeyValuePair<string, string> kvp in dict)
                    {
                        if (kvp.Value == null)
                        {
                            if (string.IsNullOrEmpty(NodeBase.GetAttributes(node, kvp.Key))) throw new XBRLServerException("{0}的{1}属性不能为空 \n 文件：{2}", name, kvp.Key, xbrlFile.URL);
                        }
                        else
                        {
                            if (NodeBase.GetAttributes(node, kvp.Key) != kvp.Value) throw new XBRLServerException("{0}的{1}属性必须为{2} \n 文件：{3}", name, kvp.Key, kvp.Value, xbrlFile.URL);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Elements whose Key is itself one of the listed base groups are skipped. Any other Key is
        /// resolved through SubstitutionGroup.baseSubstitution. Keys missing from that map are also
        /// skipped.
        /// </summary>
        public static void PeriodTypeValidate()
        {
            string baseSubstitution = string.Empty;
            foreach (Element element in DTS.Current.ElementList)
            {
                if (element.Key == "xbrli:item" || element.Key == "xbrli:tuple" || element.Key == "link:part" || element.Key == "xbrldt:hypercubeItem" || element.Key == "xbrldt:dimensionItem" || element.Key == "nonnum:domainItemType")
                {

                }
                else if (SubstitutionGroup.baseSubstitution.TryGetValue(element.Key, out baseSubstitution))
                {
                    // Only elements that resolve to the item group need a period type. Tuples and
                    // other groups pass without one.
                    if (baseSubstitution == "xbrli:item")
                    {
                        if (string.IsNullOrEmpty(element.PeriodType))
                        {
                            var message = "元素" + element.Name + "为数据项元素，需设置时期类型，请修改！";
                            Exception e = new Exception(message);
                            throw e;
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Reports only the first problem found: an empty ID is checked before an empty Type. Each
        /// failure shows a modal error box and returns false, so the caller can stop.
        /// </summary>
        public static bool ValidateElementAttribute(Element element)
        {
            if (string.IsNullOrEmpty(element.ID))
            {
                System.Windows.Forms.MessageBox.Show(string.Format("元素 {0} 标识为空。", element.Name), "提示"
                  , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            else if (string.IsNullOrEmpty(element.Type))
            {
                System.Windows.Forms.MessageBox.Show(string.Format("元素 {0} 类型为空。", element.Name), "提示"
                  , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证calculation链接库余额属性、权重对应关系
        /// </summary>
        public static IList<string> ValidateCalculationLinkBalance()
        {
            // Stays null until some parent with a balance is visited. So callers get null when no
            // calculation parent has a balance, and otherwise a list that may be empty.
            List<string> errorMsgList = null;
            foreach (var pair in DTS.Current.CalculationManager.DictRef)
            {
                // Each item in ParentList is treated as the root of a tree. Items without a
                // balance are skipped together with their whole subtree.
                foreach (TreeItem item in pair.Value.ParentList)
                {
                    var balance = item.Element.Balance;
                    if (string.IsNullOrEmpty(balance))
                        continue;

                    var errorItems = ValidateBalance(item, balance);
                    if (errorItems != null)
                    {
                        if (errorMsgList == null)
                            errorMsgList = new List<string>();
                        errorMsgList.AddRange(errorItems.ToList());
                    }
                }
            }
            return errorMsgList;
        }

        /// <summary>
        /// Returns errors for every descendant of item whose balance and weight disagree with its
        /// parent. A missing ArcWeight counts as 1.0.
        /// </summary>
        private static List<string> ValidateBalance(TreeItem item, string balance)
        {
            if (item == null || string.IsNullOrEmpty(balance))
                return null;
            var errorMsgList = new List<string>();

            // For a parent with balance "debit", a child with "credit" and weight 1.0 is reported,
            // and a child with "debit" and weight -1 is reported. "credit" with -1 and "debit"
            // with 1.0 pass. The comparison ignores case.
            foreach (TreeItem child in item.ChildNodes)
            {
                double weight = double.Parse(child.ArcWeight ?? "1.0");

                // A child without a balance is skipped before the recursion below, so its own
                // children are never checked.
                if (string.IsNullOrEmpty(child.Element.Balance))
                    continue;

                if (child.Element.Balance.ToUpper() != balance.ToUpper() && weight > 0)
                {
                    errorMsgList.Add(string.Format(
"计算链接库\n角色：{0}\n元素：{1}\n标签：{2}\n余额：{3}\n权重：{4}\n设置不正确。", child.XlinkTitle ?? child.XlinkRole
                        , child.Element.Name, child.Element.Text ?? string.Empty
                        , child.Element.Balance, child.ArcWeight ?? "1.0"));
                }
                else if (child.Element.Balance.ToUpper() == balance.ToUpper() && weight < 0)
                {
                    errorMsgList.Add(string.Format(
"计算链接库\n角色：{0}\n元素：{1}\n标签：{2}\n余额：{3}\n权重：{4}\n设置不正确。", child.XlinkTitle ?? child.XlinkRole
                        , child.Element.Name, child.Element.Text ?? string.Empty
                        , child.Element.Balance, child.ArcWeight ?? "1.0"));
                }
                // Each child's children are checked against that child's own balance, not against
                // the root's, so the rule applies at every level of the tree.
                var otherItems = ValidateBalance(child, child.Element.Balance);
                if (otherItems != null && otherItems.Count > 0)
                    errorMsgList.AddRange(otherItems.ToList());
            }

            return errorMsgList;
        }

    }
}
