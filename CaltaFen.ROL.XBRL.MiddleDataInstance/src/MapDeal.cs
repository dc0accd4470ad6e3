/*
 * Loads an XML mapping file and turns it into lookup tables for building an instance. The
 * constructor loads the document first. It then fills DictionaryElementZB from the Role/Link
 * structure and DictionaryNameSpace from the namespace declarations of an embedded instance
 * template, so both properties are ready once construction succeeds. GetDicRoleAttribute and
 * GetDicUnit are separate lookups that callers run when needed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

namespace CaltaFen.ROL.XBRL.MiddleDataInstance
{
    public class MapDeal
    {
        #region 构造和字段


        /// <summary>
        /// Every failure surfaces as one Exception whose message adds a prefix to the original
        /// message, and the original exception is not attached. This covers a missing file,
        /// unreadable XML, a missing template and a duplicate role key.
        /// </summary>
        public MapDeal(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    throw new Exception("不存在该路径！");
                }
                _document = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                _document.XmlResolver = null;
                // Loading must come before DealRole and GetNameSpace run, because both read
                // _document or the template stored in it.
                _document.Load(path);

                //初始化为属性
                DictionaryElementZB = DealRole();

                //初始化为属性
                DictionaryNameSpace = GetNameSpace();

                
                
            }
            catch (Exception ex)
            {
                throw new Exception("初始化xml格式的映射文件时出错：" + ex.Message);
            }

        }


        private XmlDocument _document;
        /// <summary>
        /// Maps each namespace prefix to its URI; GetNameSpace fills it from the template's root
        /// element.
        /// </summary>
        private Dictionary<string, string> _dictionaryNameSpace;
        public Dictionary<string, string> DictionaryNameSpace
        {
            get { return _dictionaryNameSpace; }
            set { _dictionaryNameSpace = value; }
        }

        /// <summary>
        /// Maps each role key to the list of ElementZBInfo entries that DealRole builds, one per
        /// Link.
        /// </summary>
        private Dictionary<string, List<ElementZBInfo>> _dictionaryElementZB;
        public Dictionary<string, List<ElementZBInfo>> DictionaryElementZB
        {
            get { return _dictionaryElementZB; }
            set { _dictionaryElementZB = value; }
        }
        /// <summary>
        /// Builds one list per Role element, keyed by the role's key attribute. Each Link under the
        /// role, at any depth, gives one ElementZBInfo. The role's key, name and title and the
        /// FormId of the Link's parent are copied in. The Element, Dimension and ZBItem children
        /// then fill their own fields, and children with other names are ignored.
        /// </summary>
        public Dictionary<string, List<ElementZBInfo>> DealRole()
        {
            Dictionary<string, List<ElementZBInfo>> dictionaryElementZB;

            XmlNodeList roleList = _document.GetElementsByTagName("Role");//取出Role集合
            dictionaryElementZB = new Dictionary<string, List<ElementZBInfo>>();
            List<ElementZBInfo> roleInfos;
            ElementZBInfo itemInfo;
            XmlElement parentElement;
            foreach (XmlNode role in roleList)
            {
                if (role.NodeType == XmlNodeType.Element)
                {
                    roleInfos = new List<ElementZBInfo>();//key String
                    foreach (XmlNode link in (role as XmlElement).GetElementsByTagName("Link"))
                    {
                        itemInfo = new ElementZBInfo();//key String
                        parentElement = link.ParentNode as XmlElement;                        
                        // If a Link has two children of the same name, the later child's
                        // attributes overwrite the earlier ones.
                        foreach (XmlElement item in link.ChildNodes)
                        {
                            itemInfo.RoleKey = (role as XmlElement).GetAttribute("key");
                            itemInfo.RoleName = (role as XmlElement).GetAttribute("roleName");
                            itemInfo.RoleTitle = (role as XmlElement).GetAttribute("roleTitle");
                            itemInfo.FormId = (link.ParentNode as XmlElement).GetAttribute("FormId");
                            switch (item.Name)
                            {
                                case "Element":
                                    itemInfo.Id = item.GetAttribute("id");
                                    itemInfo.ElementName = item.GetAttribute("name");
                                    itemInfo.Type = item.GetAttribute("type");
                                    itemInfo.PeriodType = item.GetAttribute("periodType");
                                    itemInfo.Prefix = item.GetAttribute("NamespacePrefix");
                                    break;
                                case "Dimension":
                                    itemInfo.Dimension = item.GetAttribute("value");
                                    itemInfo.DefaultDimension = item.GetAttribute("isDefault");
                                    break;
                                case "ZBItem":
                                    itemInfo.ZB = item.GetAttribute("key");
                                    itemInfo.Decimal = item.GetAttribute("decimal");
                                    itemInfo.Precision = item.GetAttribute("precision");
                                    itemInfo.Unit = item.GetAttribute("unit");
                                    itemInfo.Lang = item.GetAttribute("Lang");
                                    itemInfo.Sys_Divisor = item.GetAttribute("Sys_Divisor");
                                    break;
                                default:
                                    break;
                            }

                        }
                        roleInfos.Add(itemInfo);
                    }
                    // A role without a key attribute, or with a key seen before, makes this line
                    // throw, which ends loading.
                    dictionaryElementZB.Add(role.Attributes["key"].Value, roleInfos);
                }


            }
            return dictionaryElementZB;
        }


        /// <summary>
        /// 以前的CS代码
        /// </summary>
        public string GetInstanceFile()
        {
            // Returns an empty string when no document is loaded or when no instanceInfo node with
            // a value attribute exists.
            string instanceStr = string.Empty;
            if (_document == null) return instanceStr;
            if (_document.SelectSingleNode("//instanceInfo") != null && _document.SelectSingleNode("//instanceInfo").Attributes["value"] != null)
            {
                string valueStr = _document.SelectSingleNode("//instanceInfo").Attributes["value"].Value;
                // The instance template is stored as base64 of UTF-8 text in the value attribute,
                // with or without a byte order mark (022 stores the saved file, which has one).
                instanceStr = Encoding.UTF8.GetString(Convert.FromBase64String(valueStr)).TrimStart('\uFEFF');

            }
            return instanceStr;
        }

        /// <summary>
        /// Parses the decoded template and maps each prefix declared on its root element to its
        /// namespace, so xmlns:abc="u" gives abc mapped to u. A default xmlns declaration has no
        /// prefix and is skipped. An empty template cannot be parsed, so construction fails.
        /// </summary>
        public Dictionary<string, string> GetNameSpace()
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            string xml = GetInstanceFile();
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xml.Trim());
            foreach (XmlAttribute att in xmlDoc.DocumentElement.Attributes)
            {
                if (att.Prefix == "xmlns")
                    dict.Add(att.LocalName, att.Value);
            }
            return dict;
        }
        /// <summary>
        /// Maps each Role's key attribute to its name, title, segment, decimal, precision, unit and
        /// divisor attributes, and absent attributes read as empty strings. The first Role with a
        /// given key wins and later duplicates are skipped, whereas DealRole throws on them.
        /// </summary>
        public Dictionary<string, RoleAttribute> GetDicRoleAttribute()
        {
            Dictionary<string, RoleAttribute> dictinoryRoleAttribute = new Dictionary<string, RoleAttribute>();
            XmlNodeList roleList = _document.GetElementsByTagName("Role");
            RoleAttribute roleInfos;
            string roleKeyStr;
            foreach (XmlElement item in roleList)
            {
                roleInfos = new RoleAttribute();
                roleInfos.RoleName = item.GetAttribute("roleName");
                roleInfos.RoleTitle = item.GetAttribute("roleTitle");
                roleInfos.Segment = item.GetAttribute("segment");
                roleInfos.Decimal = item.GetAttribute("decimal");
                roleInfos.Precision = item.GetAttribute("precision");
                roleInfos.Unit = item.GetAttribute("unit");
                roleInfos.Sys_Divisor = item.GetAttribute("Sys_Divisor");
                roleKeyStr = item.GetAttribute("key");
                if (!dictinoryRoleAttribute.ContainsKey(roleKeyStr))
                    dictinoryRoleAttribute.Add(roleKeyStr, roleInfos);
               
            }
            return dictinoryRoleAttribute;

        }

        /// <summary>
        /// 取出单位
        /// </summary>
        /// <param name="dictionary"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetDicUnit(Dictionary<string, string> dictionary)
        {
            // Collects the distinct values of the input as keys with empty-string values and drops
            // the input's own keys. For example, {a: CNY, b: CNY, c: USD} gives {CNY, USD}.
            Dictionary<string, string> unitDic = new Dictionary<string, string>();
            foreach (var item in dictionary)
            {
                if (!unitDic.ContainsKey(item.Value))
                    unitDic.Add(item.Value,"");
            }
            return unitDic;
        }


        #endregion
    }
}
