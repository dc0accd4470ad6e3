/*
 * Turns an XBRL taxonomy into a mapping of report roles, forms and cell links, and moves that
 * mapping between memory, an XML file and an INI file. Init builds the global XBRL instance from a
 * taxonomy file. It then walks every definition role and its tree items, making one FormInfo per
 * table and one Link per non-abstract cell, and attaches the instance as base64 text. SaveXml and
 * LoadRefInfo write and read the same Content, Role, FormInfo, Link, Elements and ZBItem shape.
 * CompareReflectInfo carries ZBItem data and role settings from a loaded mapping onto a freshly
 * built one, and SaveIni flattens each role's link keys to ZBItem keys. SaveXml and its node
 * helpers share the Doc field, so Doc must be the document being built when they run.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using CaltaFen.JavaLib.text;

namespace CaltaFen.ROL.XBRL.Common.ReflectHelper
{
    /// <summary>
    /// Keeps one Content, which Init fills in place and SaveXml(string) writes, and one
    /// XmlDocument, which SaveXml replaces on each call.
    /// </summary>
    public class ReflectDocHelper
    {

        /// <summary>
        ///报表文件信息类
        /// </summary>
        private Service.DTS dtsValue;

 
        /// <summary>
        /// CreateElement and AppenAttribute create their nodes through this document, so any
        /// element they touch must belong to it.
        /// </summary>
        private XmlDocument doc;
        /// <summary>
        /// Init fills and returns this same object, and SaveXml(string) writes it.
        /// </summary>
        private Content contentValue;

        public Service.DTS dts
        {
            get { return dtsValue; }
            set { dtsValue = value; }
        }
        public XmlDocument Doc
        {
            get { return doc; }
            set { doc = value; }
        }
        public Content content
        {
            get { return contentValue; }
            set { contentValue = value; }
        }
        
        /// <summary>
        /// Creates the empty Content that Init later fills in place, and a blank document that
        /// SaveXml replaces before use.
        /// </summary>
        public ReflectDocHelper()
        {
            content = new Content();
            Doc = new XmlDocument();
        }

        /// <summary>
        /// Builds the mapping for the taxonomy at txtStdFileName and returns the helper's own
        /// content object, overwriting its nameSpace, instanceInfo and role. Any failure is
        /// rethrown as a plain Exception whose message is the original exception's full text, stack
        /// trace included.
        /// </summary>
        public Content Init(string txtStdFileName)
        {
            try
            {
                // Result roles keyed by Role.key. Add would throw on a repeated key, and
                // GetRoleKey prevents that by giving each role a key not yet in keys.
                Dictionary<string, Role> roles = new Dictionary<string, Role>();
                // Every role key handed out so far in this call; GetRoleKey reads and extends it.
                List<string> keys = new List<string>();
                
                //创建instance、schame等对象
                CreateInstance(txtStdFileName);
                Role role;
                string rolekey = string.Empty;


                FormInfo formInfo;
                Dictionary<string, Link> linkInfo;

                // CreateInstance must run before this loop, because the loop reads the definition
                // roles from the global instance it creates. GetInstanceValue, at the end, reads
                // the instance.xml file that CreateInstance saved.
                foreach (Service.LinkRefItem refItem in XBRL.Instance.Instance.DTS.DefinitionList)
                {
                    role = new Role();
                    // For example, RoleText "[100] Balance Sheet" becomes "100BalanceSheet". Keys
                    // longer than 28 characters are cut to their first 28 before de-duplication,
                    // so a suffixed result such as one ending in "_1" can run past 28.
                    rolekey = ReplaceStr(refItem.RoleText);
                    if (rolekey.Length > 28)
                    {
                        role.key = GetRoleKey(keys, rolekey.Substring(0, 28));

                        // GetRoleKey adds the plain and "_1" results itself but returns higher
                        // numbers without adding them; this check records those and keeps the list
                        // free of repeats.
                        if (!keys.Contains(role.key))
                            keys.Add(role.key);
                    }
                    else
                    {
                        role.key = GetRoleKey(keys, rolekey);

                        if (!keys.Contains(role.key))
                            keys.Add(role.key);
                    }
                    // roleName keeps the raw RoleText; only the key is cleaned and shortened.
                    role.roleName = refItem.RoleText;
                    role.roleTitle = refItem.Title;

                    // These start empty. CompareReflectInfo later copies unit and Sys_Divisor from
                    // a loaded mapping, but it does not copy segment.
                    role.segment = "";
                    role.unit = "";
                    role.Sys_Divisor = "";

                    // Each parent item of the role becomes one FormInfo, even when none of its
                    // cells yields a link; in that case formInfo.Link stays null.
                    foreach (var treeitem in refItem.ParentList)
                    {
                        formInfo = new FormInfo();
                        // Link keys already used in this form. Two cells that resolve to the same
                        // element and dimension combination keep only the first.
                        linkInfo = new Dictionary<string, Link>();

                        // 获取表格参数
                        GridHelper.TableParas tableParas = new GridHelper.TableParas(refItem, treeitem);

                        // TableParas lays out the table for this role and tree item. Its Key
                        // becomes the form id, and its grid data string is stored as it is.
                        formInfo.formId = tableParas.Key;
                        //GridData数据
                        formInfo.GridData = tableParas.GridInfo.GridData;
                        // Cells with no wrapper, or whose element's Abstract value is anything but
                        // the exact string "false", produce no link.
                        foreach (var cellInfo in tableParas.CellFinder.Values)
                        {
                            CellModel.ElmWrapper item = cellInfo.ToElmWrappper();

                            //Element是否抽象
                            if (item != null && item.ElmItem.Abstract == "false")
                            {
                                Link link = new Link();
                                // The cell's grid position is saved with the link and written back
                                // as the row and col attributes.
                                link.col = cellInfo.Col;
                                link.row = cellInfo.Row;

                                Elements element = new Elements();
                                element.NamespacePrefix =
                                item.ElmItem.XBRLFile.NamespacePrefix;
                                element.id = string.Format("{0}:{1}",
                                    element.NamespacePrefix, item.ElmItem.Name);
                                element.title = item.ElmItem.Text;
                                element.name = item.ElmItem.Name;
                                element.type = item.ElmItem.Type;
                                element.periodType = item.ElmItem.PeriodType;
                                element.nillable = item.ElmItem.Nillable;
                                link.element = element;
                                // For a dimensional cell, matchTitle, Dimention and isDefault each
                                // gain one part per axis, in the order of item.Domains.
                                if (item.Domains.Count > 0)
                                {
                                    string matchTitle = item.ElmItem.Text;
                                    string Dimention = string.Empty;
                                    string isDefault = string.Empty;
                                    foreach (CellModel.AxisWrapper axis in item.Domains)
                                    {
                                        // For one axis, element text "Revenue", axis text "Region"
                                        // and member text "North" give matchTitle
                                        // "Revenue,Region-North".
                                        matchTitle += "," +
                                            string.Format("{0}-{1}",
                                        axis.Axis.Element.Text,
                                        axis.DomainItem.Element.Text);

                                        // Each part is "prefix:axisName-prefix:memberName", and
                                        // both halves use the axis element's namespace prefix.
                                        // Every part starts with "|", so the leading one is
                                        // trimmed below.
                                        Dimention += "|"
                                            + string.Format("{0}:{1}-{0}:{2}",
                                            axis.Axis.Element.XBRLFile.NamespacePrefix,
                                            axis.Axis.Element.Name, axis.DomainItem.Element.Name);

                                        // The part is 1 when the member's dimension key is among
                                        // the current instance's default keys, else 0. The list
                                        // lines up with Dimention part by part, e.g. "1|0" for two
                                        // axes.
                                        isDefault += "|" + (Instance.Instance.Current.DimesionDefualtKey.ContainsKey(Instance.Instance.GetDimensionKey(axis.DomainItem))
                                            ? "1" : "0");
                                    }
                                   
                                    link.matchTitle = matchTitle;
                                    link.Dimention = Dimention.TrimStart('|');
                                    link.isDefault = isDefault.TrimStart('|');

                                    // With prefix "p", name "Revenue" and Dimention
                                    // "p:RegionAxis-p:North", the key is
                                    // "p:Revenue,p:RegionAxis-p:North"; a cell without domains
                                    // gets just "p:Revenue".
                                    link.key = string.Format("{0}:{1},{2}",
                                        item.ElmItem.XBRLFile.NamespacePrefix,
                                        item.ElmItem.Name, link.Dimention);
                                }
                                else
                                    link.key = string.Format("{0}:{1}",
                                        item.ElmItem.XBRLFile.NamespacePrefix,item.ElmItem.Name);
                                
                                // Every new link gets a ZBItem of empty strings, so SaveXml has
                                // values to write and CompareReflectInfo has an object to copy
                                // into.
                                link.zbItem = new ZBItem
                                {
                                    title = "",
                                    key = "",
                                    dataInfo = "",
                                    decimals = ""
                                };

                                // For a repeated key the first cell wins. The list is created on
                                // the first link, so a form with no links keeps Link null.
                                if (!linkInfo.ContainsKey(link.key))
                                {
                                    linkInfo.Add(link.key, link);

                                    #region
                                    if (formInfo.Link == null)
                                    {
                                        formInfo.Link = new List<Link>();
                                    }
                                    formInfo.Link.Add(link);
                                    #endregion
                                }
                                
                            }
                        }

                        #region
                        // The form list is created on first use; every parent item adds one form,
                        // including forms with no links.
                        if (role.form == null)
                        {
                            role.form = new List<FormInfo>();
                        }
                        role.form.Add(formInfo);
                        #endregion
                    }
      

                    #region 添加 Role
                    // A role whose ParentList is empty has form null and is left out of the
                    // result.
                    if (role.form != null)
                    {
                        roles.Add(role.key, role);
                    }
                    #endregion
                }
                // These are filled after the loop. GetInstanceValue consumes the instance.xml
                // saved by CreateInstance, so the file is gone once this call returns.
                content.nameSpace = XBRL.Instance.Instance.DTS.ElementFile.FileNamespace;
                content.instanceInfo = GetInstanceValue();
                content.role = roles;
                return content;
            }
            catch (Exception ex)
            {
               throw new Exception(ex.ToString());
            }
        }


        /// <summary>
        /// Builds the global XBRL instance from the taxonomy file and saves it as instance.xml in
        /// the application base folder, where GetInstanceValue picks it up. Failures are rethrown
        /// as a plain Exception carrying the original full text.
        /// </summary>
        private void CreateInstance(string stdFileName)
        {
            try
            {
                XBRL.Instance.Instance.Create(stdFileName);
                XBRL.Instance.Instance.Current.SaveAs(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "instance.xml");
            }
            catch (Exception ex)
            { throw new Exception(ex.ToString()); }
            
          
        }
        /// <summary>
        /// 保存XML文件
        /// </summary>
        public void SaveXml(string xmlPath)
        {
            // Writes whatever the content property holds, whether Init built it or a caller
            // assigned it.
            SaveXml(xmlPath, content);
        }

        /// <summary>
        /// 保存XML文件
        /// </summary>
        public void SaveXml(string xmlPath, Content xmlContent)
        {
            // A null content writes nothing and leaves any existing file at xmlPath untouched.
            if (xmlContent == null)
                return;



            // A fresh document for each call. CreateElement and AppenAttribute build nodes through
            // Doc, so this assignment must come before them.
            Doc = new XmlDocument();


            // XmlDocument.Save writes using the encoding named in this declaration, so the file is
            // gb2312-encoded.
            XmlDeclaration declaration = Doc.CreateXmlDeclaration("1.0", "gb2312", null);
            Doc.AppendChild(declaration);

            // The root's only attribute is nameSpace; LoadRefInfo reads it back as the root's
            // first attribute.
            XmlElement root = Doc.CreateElement("content");
            XmlAttribute attr = Doc.CreateAttribute("nameSpace");
            attr.Value = xmlContent.nameSpace;
            root.Attributes.Append(attr);
            Doc.AppendChild(root);

            #region 创建instance节点
            // The base64 instance text goes into an instanceInfo element, placed before all Role
            // elements.
            CreateElement("instanceInfo", "value", xmlContent.instanceInfo, root);
            #endregion
            XmlElement roleElement;
            XmlElement formElement;
            XmlElement linkElement;
            XmlElement elementElement;
            XmlElement zbItemElement;
            XmlElement DimensionElement;
            // The layout for each role is a Role element, then one Form per FormInfo holding a
            // GridData child followed by its Link children. LoadRefInfo reads these same names.
            foreach (Role role in xmlContent.role.Values)
            {
                roleElement = CreateElement("Role", "key", role.key, root);
                AppenAttribute(roleElement, "roleName", role.roleName);
                AppenAttribute(roleElement, "roleTitle", role.roleTitle);
                AppenAttribute(roleElement, "segment", role.segment);
                AppenAttribute(roleElement, "unit", role.unit);
                AppenAttribute(roleElement, "Sys_Divisor", role.Sys_Divisor);


                foreach (FormInfo form in role.form)
                {
                    formElement = CreateElement("Form", "FormId", form.formId, roleElement);
                    CreateElement("GridData", "value", form.GridData, formElement);
                    if (form.Link != null)
                    {
                        foreach (Link link in form.Link)
                        {

                            #region 填报表与报表单位格的情形
                            // Links with both row and col equal to -1 are written with key,
                            // position and ZBItem only, without matchTitle, Element or Dimension.
                            if (link.col == -1 && link.row == -1)
                            {
                                linkElement = CreateElement("Link", "key", link.key, formElement);
                                AppenAttribute(linkElement, "row", link.row.ToString());
                                AppenAttribute(linkElement, "col", link.col.ToString());




                                #region 实体/期间描点
                                zbItemElement = CreateElement("ZBItem", "key", link.zbItem.key, linkElement);
                                AppenAttribute(zbItemElement, "title", link.zbItem.title);
                                AppenAttribute(zbItemElement, "dataInfo", link.zbItem.dataInfo);
                                AppenAttribute(zbItemElement, "decimal", link.zbItem.decimals);
                                #endregion/实体/期间描点
                            }
                            #endregion

                           
                            else
                            {
                                // Every other link also carries matchTitle, its Element, a
                                // Dimension and its ZBItem, in that order.
                                linkElement = CreateElement("Link", "key", link.key, formElement);
                                AppenAttribute(linkElement, "row", link.row.ToString());
                                AppenAttribute(linkElement, "col", link.col.ToString());

                                AppenAttribute(linkElement, "matchTitle", link.matchTitle);





                                #region element节点
                                elementElement = CreateElement("Element", "id", link.element.id, linkElement);
                                AppenAttribute(elementElement, "name", link.element.name);
                                AppenAttribute(elementElement, "title", link.element.title);
                                AppenAttribute(elementElement, "type", link.element.type);
                                AppenAttribute(elementElement, "periodType", link.element.periodType);
                                AppenAttribute(elementElement, "nillable", link.element.nillable);
                                AppenAttribute(elementElement, "NamespacePrefix", link.element.NamespacePrefix);
                                
                                


                                #region 维度Dimension
                                // A Dimension child is written for every such link, including
                                // links with no axes.
                                DimensionElement = CreateElement("Dimension", "value", link.Dimention, linkElement);
                                AppenAttribute(DimensionElement, "isDefault", link.isDefault);
                                #endregion/维度





                                #region 描点ZBItem
                                zbItemElement = CreateElement("ZBItem", "key", link.zbItem.key, linkElement);
                                AppenAttribute(zbItemElement, "title", link.zbItem.title);
                                AppenAttribute(zbItemElement, "dataInfo", link.zbItem.dataInfo);
                                AppenAttribute(zbItemElement, "decimal", link.zbItem.decimals);
                                #endregion/描点
                                #endregion/Element节点
                                
                            }

                        }
                    }
                }

            }
            // Save replaces any existing file at xmlPath.
            Doc.Save(xmlPath);
        }


        /// <summary>
        /// Rebuilds the INI file from scratch. It deletes any existing file, writes the fixed
        /// TransConfig section, then writes one section per role named by the role key. A delete
        /// failure is rethrown with only its message.
        /// </summary>
        public void SaveIni(string iniPath, Content xmlContent)
        {
            if (File.Exists(iniPath))
            {
                try
                {
                    File.Delete(iniPath);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            Dictionary<string, string> KeyValue2 = new Dictionary<string, string>();
            // This is a verbatim string, so the stored value is the two characters backslash and
            // t, not a tab character. QuoteChr is the double-quote character, code 34.
            KeyValue2.Add("TxtSplit", @"\t");
            KeyValue2.Add("IsEscape", "true");
            KeyValue2.Add("QuoteChr", Convert.ToChar(34).ToString());
            KeyValue2.Add("DWZDMColumn", "0");
            KeyValue2.Add("SQColumn", "1");

            WriteINI(iniPath, "TransConfig", KeyValue2);


            // With null content or null roles, only the TransConfig section is written.
            if (xmlContent != null && xmlContent.role != null)
            {
                foreach (Role role in xmlContent.role.Values)
                {
                    string roleKey = role.key;//角色key：T000000

                    // Entries for this role's section; Sys_Divisor goes in first when it is set.
                    Dictionary<string, string> KeyValue = new Dictionary<string, string>();
                    if (!string.IsNullOrEmpty(role.Sys_Divisor))
                    {
                        KeyValue.Add("Sys_Divisor", role.Sys_Divisor);
                    }
                    foreach (FormInfo form in role.form)
                    {
                        if (form.Link == null)
                            continue;
                        foreach (Link link in form.Link)
                        {
                            string key = string.Empty;
                            // The key is rebuilt from element and Dimention. A link without an
                            // element uses link.key. It matches Init's key format, and a loaded
                            // Dimention of "" gives the non-dimensional form.
                            if (link.element == null)
                            {
                                key = link.key;
                            }
                            else if (string.IsNullOrEmpty(link.Dimention))
                            {
                                key = string.Format("{0}:{1}", link.element.NamespacePrefix, link.element.name);
                            }
                            else key = string.Format("{0}:{1}", link.element.NamespacePrefix, link.element.name) + "," + link.Dimention;
                            // The value is the ZBItem key. A link whose rebuilt key or ZBItem key
                            // is empty is skipped, and for a key repeated across the role's forms
                            // the first link wins.
                            string value = link.zbItem.key;

                            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                            {
                                if (!KeyValue.ContainsKey(key))
                                {
                                    KeyValue.Add(key, value);
                                }
                            }   
                        }
                    }
                    // A role with no entries gets no section in the file.
                    if (KeyValue.Count > 0)
                    {
                        WriteINI(iniPath, roleKey, KeyValue);
                    }
                 
                }
            }
        }




        /// <summary>
        /// 获取instance的Value
        /// </summary>  
        private string GetInstanceValue()
        {
            // Returns the saved instance file as base64 text of its bytes and deletes the file, so
            // a second call returns null until CreateInstance saves the file again.
            string fileName = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "instance.xml";
            if (File.Exists(fileName))
            {
                // The schemaRef keeps only the taxonomy's file name, as SaveAs wrote an absolute
                // file URL for this folder.
                XmlDocument instanceDoc = new XmlDocument();
                instanceDoc.Load(fileName);
                XmlElement refNode = instanceDoc.GetElementsByTagName("link:schemaRef")[0] as XmlElement;
                string href = refNode.GetAttribute("xlink:href");
                refNode.SetAttribute("xlink:href", href.Substring(href.LastIndexOf('/') + 1));
                instanceDoc.Save(fileName);
                // The encoding covers the file's bytes as saved after the href rewrite, and the
                // file is removed once it has been read.
                string txt = Convert.ToBase64String(File.ReadAllBytes(fileName));
                File.Delete(fileName);
                return txt;
            }
            else
                return null;
        }

        /// <summary>
        /// 创建节点
        /// </summary>
        private XmlElement CreateElement(string elementName, string attributeName, string attributeValue, XmlElement parentElement)
        {
            // Appends a new element with one attribute to parentElement and returns it. A null or
            // empty attributeName gives an element with no attributes.
            XmlElement element = Doc.CreateElement(elementName);
            if (!string.IsNullOrEmpty(attributeName))
            {
                AppenAttribute(element, attributeName, attributeValue);
            }

            parentElement.AppendChild(element);
            return element;
        }

        private void AppenAttribute(XmlElement elm, string attributeName, string attributeValue)
        {
            // The attribute is created through Doc, so elm must belong to the current Doc.
            XmlAttribute attr = Doc.CreateAttribute(attributeName);
            attr.Value = attributeValue;
            elm.Attributes.Append(attr);
        }

        /// <summary>
        /// Reads a file written by SaveXml back into a new Content, separate from the helper's own
        /// content field.
        /// </summary>
        public Content LoadRefInfo(string refFilePath)
        {
            Content oriContnet = new Content();

            try
            {
                XmlDocument oriDoc = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the file are not
                // fetched.
                oriDoc.XmlResolver = null;
                oriDoc.Load(refFilePath);
                // nameSpace is the root's first attribute, which SaveXml makes nameSpace. A root
                // without attributes throws, and the error is rethrown wrapped.
                oriContnet.nameSpace = oriDoc.SelectSingleNode("content").Attributes[0].Value;

                //读取角色
                XmlNodeList oriheTextNodeList = oriDoc.SelectSingleNode("content").ChildNodes;
                Dictionary<string, Role> roles = new Dictionary<string, Role>();

                // Only Role and instanceInfo children of the root are read; children with other
                // names are ignored.
                foreach (XmlNode heText in oriheTextNodeList)
                {
                    if (heText.Name.Equals("Role"))
                    {
                        XmlElement roleElm = heText as XmlElement;
                        if (roleElm != null && roleElm.Attributes != null)
                        {
                            Role role = new Role();
                            role.key = roleElm.GetAttribute("key");
                            role.roleName = roleElm.GetAttribute("roleName");
                            role.roleTitle = roleElm.GetAttribute("roleTitle");
                            role.segment = roleElm.GetAttribute("segment");
                            // GetAttribute returns an empty string for a missing attribute, so
                            // these fields end up "" rather than null.
                            role.unit = roleElm.GetAttribute("unit");
                            role.Sys_Divisor = roleElm.GetAttribute("Sys_Divisor");

                            // A Role element without children keeps form null.
                            if (heText.ChildNodes.Count > 0)
                            {
                                List<FormInfo> ltForm = new List<FormInfo>();
                                foreach (XmlNode formNode in heText.ChildNodes)
                                {
                                    if (formNode.Name.Equals("Form"))
                                    {
                                        FormInfo form = new FormInfo();
                                        List<Link> ltLink = new List<Link>();
                                        // A Form's children are read as either Link or GridData.
                                        // Every Link element is kept, even one with an empty key.
                                        foreach (XmlNode linkNode in formNode.ChildNodes)
                                        {
                                            //获取链接信息
                                            Link link = new Link();
                                            // A Link object is created for every child node, but
                                            // it is only kept when the node is a Link element.
                                            if (linkNode.Name.Equals("Link"))
                                            {
                                                XmlElement linkElm = linkNode as XmlElement;
                                                if (linkElm != null && linkElm.Attributes != null)
                                                {
                                                    link.key = linkElm.GetAttribute("key");
                                                    string col = linkElm.GetAttribute("col");
                                                    string row = linkElm.GetAttribute("row");
                                                    // A missing row or col becomes 0. A non-numeric
                                                    // value makes int.Parse throw, which ends the whole
                                                    // load.
                                                    link.col = string.IsNullOrEmpty(col) ? 0 : int.Parse(col);
                                                    link.row = string.IsNullOrEmpty(row) ? 0 : int.Parse(row);
                                                    link.matchTitle = linkElm.GetAttribute("matchTitle");

                                                    if (linkNode.ChildNodes.Count > 0)
                                                    {
                                                        foreach (XmlNode linkChildNode in linkNode.ChildNodes)
                                                        {
                                                            if (linkChildNode.Name.Equals("Element"))
                                                            {
                                                                Elements element = new Elements();
                                                                XmlElement elementElm = linkChildNode as XmlElement;
                                                                if (elementElm != null && elementElm.Attributes != null)
                                                                {
                                                                    element.id = elementElm.GetAttribute("id");
                                                                    element.name = elementElm.GetAttribute("name");
                                                                    element.title = elementElm.GetAttribute("title");
                                                                    element.type = elementElm.GetAttribute("type");
                                                                    element.periodType = elementElm.GetAttribute("periodType");
                                                                    element.nillable = elementElm.GetAttribute("nillable");
                                                                    element.NamespacePrefix = elementElm.GetAttribute("NamespacePrefix");
                                                                    // The element is attached only when the Element node
                                                                    // is an XmlElement.
                                                                    link.element = element;
                                                                }
                                                            }
                                                            if (linkChildNode.Name.Equals("Dimension"))
                                                            {
                                                                XmlElement elementElm = linkChildNode as XmlElement;
                                                                if (elementElm != null && elementElm.Attributes != null)
                                                                {
                                                                    // Dimention and isDefault come back as the same
                                                                    // "|"-joined strings that SaveXml wrote.
                                                                    link.Dimention = elementElm.GetAttribute("value");
                                                                    link.isDefault = elementElm.GetAttribute("isDefault");
                                                                }
                                                            }
                                                            //赋值zbitem
                                                            if (linkChildNode.Name.Equals("ZBItem"))
                                                            {
                                                                XmlElement elementElm = linkChildNode as XmlElement;
                                                                ZBItem zbItem = new ZBItem();
                                                                if (elementElm != null && elementElm.Attributes != null)
                                                                {
                                                                    zbItem.key = elementElm.GetAttribute("key");
                                                                    zbItem.title = elementElm.GetAttribute("title");
                                                                    zbItem.dataInfo
                                                                        = elementElm.GetAttribute("dataInfo");
                                                                    zbItem.decimals = elementElm.GetAttribute("decimal");
                                                                    // zbItem stays null for a Link that has no ZBItem
                                                                    // child.
                                                                    link.zbItem = zbItem;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                ltLink.Add(link);
                                            }

                                            if (linkNode.Name.Equals("GridData"))
                                            {
                                                XmlElement formElm = linkNode as XmlElement;
                                                if (formElm != null && formElm.Attributes != null)
                                                {
                                                    form.GridData = formElm.GetAttribute("value");
                                                }
                                            }
                                        }
                                        //获取formId
                                        XmlElement linkElms = formNode as XmlElement;
                                        if (linkElms != null && linkElms.Attributes != null)
                                        {
                                            // The form id comes from the Form element's FormId
                                            // attribute, read after its children.
                                            form.formId = linkElms.GetAttribute("FormId");
                                        }
                                        form.Link = ltLink;
                                        ltForm.Add(form);
                                    }
                                }
                                role.form = ltForm;
                            }

                            // A repeated Role key makes Add throw, which fails the whole load.
                            roles.Add(role.key, role);
                        }
                    }

                    if (heText.Name.Equals("instanceInfo"))
                    {
                        XmlElement roleElm = heText as XmlElement;
                        if (roleElm != null && roleElm.Attributes != null)
                        {
                            oriContnet.instanceInfo = roleElm.GetAttribute("value");
                        }
                    }
                }


                oriContnet.role = roles;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception carrying the original full text.
                throw new Exception(ex.ToString());
            }
                return oriContnet;
        }

        /// <summary>
        /// Returns rolekey if it is unused, otherwise the first free one among rolekey_1, rolekey_2
        /// and so on; with "A" and "A_1" taken, "A" yields "A_2". The plain and _1 results are
        /// added to keys here, and higher numbers are returned without being added.
        /// </summary>
        private string GetRoleKey(List<string> keys, string rolekey)
        {
            string resKeys = rolekey;
            if (!keys.Contains(rolekey))
            {
                keys.Add(rolekey);
                return rolekey;
            }
            else
            {
                while (keys.Contains(resKeys))
                {
                    int len = resKeys.Length;
                    // On the first pass the candidate still equals rolekey, so the _1 suffix is
                    // tried. If that is taken, later passes parse the number and increase it.
                    if (len == rolekey.Length)
                    {
                        resKeys = rolekey + "_1";

                        if (!keys.Contains(resKeys))
                        {
                            keys.Add(resKeys);
                        }
                        else
                        {
                            continue;
                        }


                        return resKeys;
                    }
                    else
                    {
                        int pos = rolekey.Length;

                        // The number follows the "_", and pos is rolekey's length, so the suffix
                        // starts at pos+1. For "A_1" with rolekey "A" it is "1", which gives the
                        // next candidate "A_2".
                        string suffix = resKeys.Substring(pos + 1, resKeys.Length - pos - 1);

                        int number = int.Parse(suffix);
                        number++;

                        resKeys = resKeys.Substring(0, pos + 1) + number.ToString();

                    }
                }
                return resKeys;
            }
        }

        /// <summary>
        /// Removes spaces and the characters , [ ] / \ : * ? " &lt; &gt; | and keeps every other
        /// character, including letters outside ASCII.
        /// </summary>
        private string ReplaceStr(string str)
        {
            return str.Replace(" ", "")
                .Replace(",", "")
                .Replace("[", "")
                .Replace("]", "")
                .Replace("/", "")
                .Replace(@"\", "")
                .Replace(":", "")
                .Replace("*", "")
                .Replace("?", "")
                .Replace(@"""", "")
                .Replace(@"<", "")
                .Replace(@">", "")
                .Replace(@"|", "");
        }

        /// <summary>
        /// Writes each pair into sectionName, with one WriteString call per pair, through a new
        /// IniFiles object opened on iniPath.
        /// </summary>
        private void WriteINI(string iniPath, string sectionName, Dictionary<string, string> keyValue)
        {
            IniFiles ini = new IniFiles(iniPath);
            foreach (KeyValuePair<string, string> kvp in keyValue)
            {
                ini.WriteString(sectionName, kvp.Key, kvp.Value);
            }
        }
        /// <summary>
        /// 比较更新的报表和已有中的报表
        /// </summary>
        /// <param name="newContent">新报表</param>
        /// <param name="oldContent">老报表</param>
        /// <returns></returns>
        public Content CompareReflectInfo(Content newContent, Content oldContent)
        {

            // Copies values from an earlier mapping onto newContent in place and returns
            // newContent. Roles are matched by key; each match takes unit and Sys_Divisor from the
            // old role. Each new link takes all four ZBItem fields from an old link of that role
            // with an equal key and matchTitle.
            try
            {
                foreach (Role nrole in newContent.role.Values)
                {
                    foreach (Role orole in oldContent.role.Values)
                    {
                        if (nrole.key == orole.key)
                        {
                            nrole.unit = orole.unit;
                            nrole.Sys_Divisor = orole.Sys_Divisor;
                            foreach (FormInfo nform in nrole.form)
                            {
                                // New forms without links have nothing to receive, and old forms
                                // without links have nothing to give, so both are skipped.
                                if (nform.Link == null)
                                    continue;
                                // Every old form of the role is searched, not only the one with
                                // the same formId. The break only leaves the current old form, so
                                // a match in a later old form overwrites an earlier one.
                                foreach (FormInfo oform in orole.form)
                                {
                                    if (oform.Link == null)
                                        continue;

                                    foreach (Link nlik in nform.Link)
                                    {
                                        foreach (Link olik in oform.Link)
                                        {
                                            if (nlik.key == olik.key && nlik.matchTitle == olik.matchTitle)
                                            {
                                                // Fields are copied into the new link's own ZBItem,
                                                // so the new and old mappings do not share ZBItem
                                                // objects.
                                                nlik.zbItem.dataInfo = olik.zbItem.dataInfo;
                                                nlik.zbItem.decimals = olik.zbItem.decimals;
                                                nlik.zbItem.key = olik.zbItem.key;
                                                nlik.zbItem.title = olik.zbItem.title;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            { throw new Exception(ex.ToString()); }
            return newContent;
        }

        /// <summary>
        /// 钞票规格的记录
        /// </summary>
        public string[] GetUnit()
        {
            // Returns the values of the Sys_Divisor section of unit.ini in the application base
            // folder, in the order the collection holds them, without their keys.
            try
            {
                IniFiles ini = new IniFiles(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "unit.ini");
                System.Collections.Specialized.NameValueCollection keyValue = new System.Collections.Specialized.NameValueCollection();
                ini.ReadSectionValues("Sys_Divisor", keyValue);
                // Keys.Count equals Count for a NameValueCollection, so the array size matches the
                // loop.
                string[] value = new string[keyValue.Keys.Count];
                for (int i = 0; i < keyValue.Count; i++)
                {
                    value[i] = keyValue[i];
                }
                return value;
            }
            catch (Exception ex) { throw new Exception(ex.ToString()); }

        }
    }
   

    /// <summary>
    /// Root of the mapping: the namespace, the base64 instance text and the roles keyed by
    /// Role.key. SaveXml writes it as the content element, and LoadRefInfo rebuilds it.
    /// </summary>
    public class Content
    {
        #region global

        private string nameSpaceValue;

        /// <summary>
        /// Base64 text of the instance file from GetInstanceValue, or null when no file was found.
        /// </summary>
        private string instanceInfoValue;

        /// <summary>
        /// Keyed by Role.key; the same key is also stored on each Role.
        /// </summary>
        private Dictionary<string, Role> roleValue;
        #endregion

        #region public properties
        public string nameSpace
        {
            get
            {
                return nameSpaceValue;
            }

            set
            {
                nameSpaceValue = value;
            }
        }

        /// <summary>
        /// 获取或设置instance
        /// </summary> 

        public string instanceInfo
        {
            get
            {
                return instanceInfoValue;
            }
            set
            {
                instanceInfoValue = value;
            }
        }
        /// <summary>
        /// 获取或设置role
        /// </summary> 

        public Dictionary<string, Role> role
        {
            get
            {
                return roleValue;
            }
            set
            {
                roleValue = value;
            }
        }
        #endregion

        #region constructor

        public Content()
        {
        }

        #endregion
    }

    /// <summary>
    /// One definition role: a unique key, the raw role text and title, the unit and Sys_Divisor
    /// settings that CompareReflectInfo carries over, and the role's forms.
    /// </summary>
    public class Role
    {
        #region global

        /// <summary>
        /// The cleaned role text, cut to 28 characters, plus any _n suffix from GetRoleKey. SaveIni
        /// also uses it as the INI section name.
        /// </summary>
        private string keyValue;

        private string roleNameValue;

        private string roleTitleValue;

        private string segmentValue;

        private string unitValue;

        private string Sys_DivisorValue;

        /// <summary>
        /// Null when a loaded Role element has no children; Init only keeps roles where it is set.
        /// </summary>
        private List<FormInfo> formValue;
        #endregion

        #region public properties
        public string key
        {
            get
            {
                return keyValue;
            }

            set
            {
                keyValue = value;
            }
        }

        public string roleName
        {
            get
            {
                return roleNameValue;
            }

            set
            {
                roleNameValue = value;
            }
        }

        public string roleTitle
        {
            get
            {
                return roleTitleValue;
            }

            set
            {
                roleTitleValue = value;
            }
        }

        public string segment
        {
            get
            {
                return segmentValue;
            }

            set
            {
                segmentValue = value;
            }
        }

        public string unit
        {
            get
            {
                return unitValue;
            }

            set
            {
                unitValue = value;
            }
        }

        public string Sys_Divisor
        {
            get
            {
                return Sys_DivisorValue;
            }

            set
            {
                Sys_DivisorValue = value;
            }
        }
        #endregion
        public List<FormInfo> form
        {
            get
            {
                return formValue;
            }

            set
            {
                formValue = value;
            }
        }
        #region constructor

        public Role()
        {
        }
        #endregion
    }

    /// <summary>
    /// One table of a role: an id from TableParas.Key, the grid data string as TableParas gave it,
    /// and the table's cell links.
    /// </summary>
    public class FormInfo
    { 
        #region global
        private string formIdValue;
	    
        private string GridDataValue;

        /// <summary>
        /// Init creates the list only when it adds the first link, while LoadRefInfo always sets a
        /// list, which may be empty.
        /// </summary>
        private List<Link> linkValue;
        #endregion

        #region public properties
        /// <summary>
        /// 获取或设置key
        /// </summary> 

        public string formId
        {
            get
            {
                return formIdValue;
            }
            set
            {
                formIdValue = value;
            }
        }

        public string GridData
        {
            get
            {
                return GridDataValue;
            }

            set
            {
                GridDataValue = value;
            }
        }

        public List<Link> Link
        {
            get
            {
                return linkValue;
            }
            set
            {
                linkValue = value;
            }
        }

        #endregion
    }
    /// <summary>
    /// Maps one table cell to an element, its dimension members and a ZBItem.
    /// </summary>
    public class Link
    {
        #region global

        /// <summary>
        /// Written as "prefix:name" or "prefix:name," followed by Dimention; unique within one form
        /// in Init.
        /// </summary>
        private string keyValue;

        /// <summary>
        /// When both row and col are -1, SaveXml writes the shorter form of the Link element.
        /// LoadRefInfo turns a missing row or col into 0.
        /// </summary>
        private int rowValue;

        private int colValue;

        /// <summary>
        /// Element text plus ",axis-member" for each axis. CompareReflectInfo matches links on this
        /// together with key; Init sets it only for links with axes.
        /// </summary>
        private string matchTitleValue;

        private Elements elementValue;

        /// <summary>
        /// "|"-joined parts of the form "prefix:axis-prefix:member". SaveIni appends it to the
        /// element's prefix and name to rebuild the key.
        /// </summary>
        private string DimentionValue;

        /// <summary>
        /// One "1" or "0" for each Dimention part, in the same order and joined by "|".
        /// </summary>
        private string isDefaultValue;

        /// <summary>
        /// Init gives every link a ZBItem; LoadRefInfo leaves it null when the XML has none.
        /// </summary>
        private ZBItem zbItemValue;
        #endregion

        #region public properties
        public string key
        {
            get
            {
                return keyValue;
            }

            set
            {
                keyValue = value;
            }
        }

        public int row
        {
            get
            {
                return rowValue;
            }

            set
            {
                rowValue = value;
            }
        }

        public int col
        {
            get
            {
                return colValue;
            }

            set
            {
                colValue = value;
            }
        }
        public string matchTitle
        {
            get
            {
                return matchTitleValue;
            }

            set
            {
                matchTitleValue = value;
            }
        }

        public Elements element
        {
            get
            {
                return elementValue;
            }

            set
            {
                elementValue = value;
            }
        }

        public string Dimention
        {
            get
            {
                return DimentionValue;
            }

            set
            {
                DimentionValue = value;
            }
        }

        public string isDefault
        {
            get
            {
                return isDefaultValue;
            }

            set
            {
                isDefaultValue = value;
            }
        }
        public ZBItem zbItem
        {
            get
            {
                return zbItemValue;
            }

            set
            {
                zbItemValue = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Values the mapping carries for a link. Init creates it with empty strings,
    /// CompareReflectInfo copies it from an older mapping, and SaveIni writes its key as the INI
    /// value.
    /// </summary>
    public class ZBItem
    {
        #region global

        private string keyValue;

        private string titleValue;

        private string dataInfoValue;

        /// <summary>
        /// Written and read through the XML attribute named "decimal".
        /// </summary>
        private string decimalsValue;


        #endregion

        #region public properties
        public string key
        {
            get
            {
                return keyValue;
            }

            set
            {
                keyValue = value;
            }
        }

        /// <summary>
        /// 获取或设置title
        /// </summary> 

        public string title
        {
            get
            {
                return titleValue;
            }
            set
            {
                titleValue = value;
            }
        }

        /// <summary>
        /// 获取或设置dataInfo
        /// </summary> 

        public string dataInfo
        {
            get
            {
                return dataInfoValue;
            }
            set
            {
                dataInfoValue = value;
            }
        }

        /// <summary>
        /// 获取或设置decimals(保留小数点位数)
        /// </summary> 

        public string decimals
        {
            get
            {
                return decimalsValue;
            }
            set
            {
                decimalsValue = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Element data copied from the taxonomy. Abstract is not stored, since Init skips abstract
    /// elements.
    /// </summary>
    public class Elements
    {
        #region global

        /// <summary>
        /// "prefix:name", e.g. "p:Revenue", built by Init from the element's namespace prefix and
        /// name.
        /// </summary>
        private string idValue;

        private string nameValue;

        private string titleValue;

        private string typeValue;

        private string periodTypeValue;

        /// <summary>
        /// Kept as the taxonomy's string value, not as a bool.
        /// </summary>
        private string nillableValue;

        private string NamespacePrefixValue;
        #endregion

        #region public properties
        /// <summary>
        /// 获取或设置id
        /// </summary> 

        public string id
        {
            get
            {
                return idValue;
            }
            set
            {
                idValue = value;
            }
        }

        /// <summary>
        /// 获取或设置name
        /// </summary> 

        public string name
        {
            get
            {
                return nameValue;
            }
            set
            {
                nameValue = value;
            }
        }

        /// <summary>
        /// 获取或设置title
        /// </summary> 

        public string title
        {
            get
            {
                return titleValue;
            }
            set
            {
                titleValue = value;
            }
        }

        /// <summary>
        /// 获取或设置type
        /// </summary> 

        public string type
        {
            get
            {
                return typeValue;
            }
            set
            {
                typeValue = value;
            }
        }

        /// <summary>
        /// 获取或设置periodType
        /// </summary> 

        public string periodType
        {
            get
            {
                return periodTypeValue;
            }
            set
            {
                periodTypeValue = value;
            }
        }

        /// <summary>
        /// 获取或设置nillable
        /// </summary> 

        public string nillable
        {
            get
            {
                return nillableValue;
            }
            set
            {
                nillableValue = value;
            }
        }
        /// <summary>
        /// 获取或设置namespace
        /// </summary> 
        public string NamespacePrefix
        {
            get
            {
                return NamespacePrefixValue;
            }
            set
            {
                NamespacePrefixValue = value;
            }
        }
        #endregion

    }


}
