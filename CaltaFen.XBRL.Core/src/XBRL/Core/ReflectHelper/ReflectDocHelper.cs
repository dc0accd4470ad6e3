/*
 * Builds, saves, reloads and merges a mapping between the cells of XBRL presentation tables and ZB
 * items. Init creates an instance from a std file and turns each presentation link into a Role,
 * keyed by a shortened role URI. Each Role gets one FormInfo per primary item, with one Link per
 * non-abstract cell, and the instance file is embedded as base64. SaveXml writes that
 * ReflectContent as a content/Role/Form/Link XML tree, and LoadRefInfo reads the same tree back
 * after balancing the brackets in ZBItem keys. SaveIni flattens ZBItem keys into INI sections, one
 * per role and one per table index. CompareReflect copies mapped values from an older content onto
 * a newer one, and GetUnit and GetLang read option lists from INI files in the application folder.
 */
namespace CaltaFen.XBRL.Core.ReflectHelper
{
    using CaltaFen.JavaLib.text;
    using CaltaFen.XBRL.Core;
    using CaltaFen.XBRL.Core.CellModel;
    using CaltaFen.XBRL.Core.Common;
    using CaltaFen.XBRL.Core.ConfigurationHelper;
    using CaltaFen.XBRL.Core.DimensionViewer;
    using CaltaFen.XBRL.InstanceService;
    using CaltaFen.XBRL.TaxonomyService;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// Helper class to manage Reflect.xml
    /// </summary>
    public class ReflectDocHelper
    {
        /// <summary>
        /// Element name of ZBItem nodes, shared by SaveXml, AddLink and the static bracket rewrite
        /// in UpdateZBKeyWithBrackets.
        /// </summary>
        private const string Const_ZBItem = "ZBItem";

        /// <summary>
        /// Attribute name that holds the key on Role, Link and ZBItem elements in the XML.
        /// </summary>
        private const string Const_Key = "key";

        /// <summary>
        /// These two characters are counted per item by CheckZBKeyWithBrackets to decide which side
        /// of a ZB key needs a bracket.
        /// </summary>
        private const char LeftBracket = '[';

        private const char RightBracket = ']';

        /// <summary>
        /// Set only by CreateInstance; FillRoleForms and FillForm read it, including its
        /// default-dimension keys, so they work only inside Init after the instance exists.
        /// </summary>
        private CaltaFen.XBRL.InstanceService.Instance Instance { get; set; }

        /// <summary>
        /// Document in which CreateElement and AppendAttribute create nodes; SaveXml replaces it
        /// with a fresh one before building each file.
        /// </summary>
        private XmlDocument Doc { get; set; }

        /// <summary>
        /// Filled by Init and written by the one-argument SaveXml; before Init it is an empty
        /// ReflectContent.
        /// </summary>
        private ReflectContent Content { get; set; }

        public ReflectDocHelper()
        {
            this.Content = new ReflectContent();
            this.Doc = new XmlDocument();
        }

        /// <summary>
        /// initital data from std file
        /// </summary>
        /// <param name="txtStdFileName"></param>
        /// <returns></returns>
        public ReflectContent Init(string txtStdFileName)
        {
            return this.Init(txtStdFileName, CommonConst.GetLangZh());
        }

        /// <summary>
        /// Returns the same Content object each time, overwriting its namespace, instance data and
        /// roles on every call.
        /// </summary>
        public ReflectContent Init(string txtStdFileName, string lan)
        {
            try
            {
                var content = new Dictionary<string, Role>();
                var keys = new List<string>();
                // Must come first: it sets Instance, which the loop and FillForm read, and it
                // writes instance.xml, which GetInstanceValue reads and deletes further down.
                this.CreateInstance(txtStdFileName, lan);
                foreach (var presentation in this.Instance.DTS.PresentationLinkList)
                {
                    var item = new Role();
                    // Role URIs become keys by dropping separators and file-name characters; keys
                    // longer than 28 characters keep only their first 28, so two long roles that
                    // differ only later collide and the second gets a "_1" suffix from GetRoleKey.
                    var keyTemp = this.ReplaceStr(presentation.Role);
                    item.Key = keyTemp.Length > 28 ? this.GetRoleKey(keys, keyTemp.Substring(0, 28)) : this.GetRoleKey(keys, keyTemp);
                    // GetRoleKey always returns a key not yet in the list, so this adds every key,
                    // and content.Add below never meets a duplicate.
                    if (!keys.Contains(item.Key))
                    {
                        keys.Add(item.Key);
                    }
                    item.RoleName = presentation.Role;
                    item.RoleTitle = presentation.RoleText;
                    // Segment, unit and divisor start as empty strings; Decimals and Precision are
                    // left unset here and only come from CompareReflect or a loaded file.
                    item.Segment = string.Empty;
                    item.Unit = string.Empty;
                    item.Sys_Divisor = string.Empty;
                    item.form = new List<FormInfo>();

                    // Each value of the returned dictionary becomes one form of this role in
                    // FillRoleForms.
                    var primaryFinder = InsViewHelper.GetPrimaryItems(presentation, null);
                    this.FillRoleForms(primaryFinder, item, presentation);
                    content.Add(item.Key, item);
                }

                // Written later as the nameSpace attribute of the XML root, which LoadRefInfo
                // reads back as the first attribute.
                this.Content.NameSpace = this.Instance.DTS.FileManager.PointFile.FileNamespace;
                // Null when instance.xml is missing; otherwise the base64 text of the saved
                // instance with a shortened schema reference.
                this.Content.InstanceInfo = this.GetInstanceValue();
                this.Content.Role = content;
                return this.Content;
            }
            catch (Exception exp)
            {
                // Only the inner message is kept; the original exception type and stack are not
                // carried into the new Exception.
                throw new Exception("生成新映射对象失败:" + exp.Message);
            }
        }

        /// <summary>
        /// Creates one FormInfo per primary item, giving each a unique FormId within the role, grid
        /// data from TableParas and the cell links found by FillForm.
        /// </summary>
        private void FillRoleForms(System.Collections.Generic.IDictionary<string, CaltaFen.XBRL.Core.DimensionViewer.InsViewLocWrapper> primaryItemFinder, Role role, CaltaFen.XBRL.TaxonomyService.PresentationLink preLinkItem)
        {
            foreach (var formItem in primaryItemFinder.Values)
            {
                var form = new FormInfo();
                var loc = formItem.Loc;
                form.Key = loc.Element.Key;
                form.FormId = loc.Element.LabelText;
                // Repeated labels get the lowest free numeric suffix: a second "Assets" becomes
                // "Assets_1", and a third becomes "Assets_2" because "Assets_1" is taken.
                if (role.form.Any(t => t.FormId == form.FormId))
                {
                    int count = 1;
                    while (role.form.Any(t => t.FormId == form.FormId + "_" + count))
                    {
                        count++;
                    }

                    form.FormId += "_" + count;
                }

                // Created fresh for each form, so one link key can appear in several forms but at
                // most once within a form.
                var dicNeedMappingLinks = new Dictionary<string, Link>();
                // The table layout is built from the whole link, this primary item and all primary
                // items, and its grid data is taken in the default language.
                var formParas = new CaltaFen.XBRL.Core.CellModel.TableParas(preLinkItem, loc, primaryItemFinder, Instance);
                form.GridData = formParas.GridInfo.GetGridData(CommonConst.GetDefaultLang());
                form.Link = new List<Link>();
                this.FillForm(formParas, dicNeedMappingLinks, form);
                role.form.Add(form);
            }
        }

        /// <summary>
        /// Adds a Link to the form for each cell that maps to a non-abstract element, building its
        /// key from the element's prefix and name plus any axis-member pairs.
        /// </summary>
        private void FillForm(CaltaFen.XBRL.Core.CellModel.TableParas formParas, System.Collections.Generic.Dictionary<string, Link> dicNeedMappingLinks, FormInfo form)
        {
            // Keeps cells whose element wrapper exists and whose Abstract flag is anything but
            // true; the two-part test accepts both false and null.
            var allItemCellFinder = formParas.CellFinder.Values.Where(t => t.ToElmWrappper() != null && (t.ToElmWrappper().ElmItem.Abstract != null && t.ToElmWrappper().ElmItem.Abstract != true || t.ToElmWrappper().ElmItem.Abstract == null));
            foreach (var itemCell in allItemCellFinder)
            {
                var wrapper = itemCell.ToElmWrappper();
                var linkElement = new Link();
                linkElement.Col = itemCell.Col;
                linkElement.Row = itemCell.Row;
                var linkInfo = new Elements();
                linkInfo.NamespacePrefix = wrapper.ElmItem.XBRLFile.NamespacePrefix;
                linkInfo.Id = string.Format("{0}:{1}", linkInfo.NamespacePrefix, wrapper.ElmItem.Name);
                linkInfo.Title = wrapper.ElmItem.LabelText;
                linkInfo.Name = wrapper.ElmItem.Name;
                linkInfo.Type = wrapper.ElmItem.Type;
                // Formatting null through "{0}" yields an empty string, so a missing period type
                // or nillable flag is stored as an empty string rather than null.
                linkInfo.PeriodType = string.Format("{0}", wrapper.ElmItem.PeriodType != null ? wrapper.ElmItem.PeriodType : null);
                linkInfo.Nillable = string.Format("{0}", wrapper.ElmItem.Nillable != null ? wrapper.ElmItem.Nillable : null);
                linkElement.Element = linkInfo;
                // For one domain on element p:Revenue with axis p:SegAxis and member
                // p:RetailMember, Dimention becomes "p:SegAxis-p:RetailMember" and the key
                // "p:Revenue,p:SegAxis-p:RetailMember".
                if (wrapper.Domains.Count > 0)
                {
                    string dimentionTitle = wrapper.ElmItem.LabelText;
                    string dimention = string.Empty;
                    string dimentionIsDefault = string.Empty;
                    foreach (var item in wrapper.Domains)
                    {
                        dimentionTitle = dimentionTitle + "," + string.Format("{0}-{1}", item.Axis.Element.LabelText, item.DomainItem.Element.LabelText);
                        dimention = dimention + "|" + string.Format("{0}:{1}-{2}:{3}", item.Axis.Element.XBRLFile.NamespacePrefix, item.Axis.Element.Name, item.DomainItem.Element.XBRLFile.NamespacePrefix, item.DomainItem.Element.Name);
                        // Adds "1" when the instance lists this dimension key among its defaults
                        // and "0" otherwise, one flag per domain in the same order as the
                        // Dimention parts.
                        dimentionIsDefault = dimentionIsDefault + "|" + (this.Instance.DimesionDefualtKey.ContainsKey(item.GetDimensionKey()) ? "1" : "0");
                    }

                    linkElement.MatchTitle = dimentionTitle;
                    // Each part was added with a leading "|", so trimming the start removes only
                    // the separator in front of the first pair.
                    linkElement.Dimention = dimention.TrimStart('|');
                    linkElement.IsDefault = dimentionIsDefault.TrimStart('|');
                    linkElement.Key = string.Format("{0}:{1},{2}", wrapper.ElmItem.XBRLFile.NamespacePrefix, wrapper.ElmItem.Name, linkElement.Dimention);
                }
                else
                {
                    // Cells without domains are keyed by element alone, so every such cell for the
                    // same element in a form shares one key.
                    linkElement.Key = string.Format("{0}:{1}", wrapper.ElmItem.XBRLFile.NamespacePrefix, wrapper.ElmItem.Name);
                }

                // Mapping fields start as empty strings; CompareReflect can later replace the
                // whole ZbItem with one from an older content, and Lang is left unset here.
                linkElement.ZbItem = new ZBItem() { Title = string.Empty, Key = string.Empty, DataInfo = string.Empty, Decimals = string.Empty, Precision = string.Empty, Unit = string.Empty, Sys_Divisor = string.Empty };
                // The first cell to produce a key wins; later cells with the same element and
                // dimensions in this form are dropped, keeping that first cell's row and column.
                if (!dicNeedMappingLinks.ContainsKey(linkElement.Key))
                {
                    dicNeedMappingLinks.Add(linkElement.Key, linkElement);
                    form.Link.Add(linkElement);
                }
            }
        }

        /// <summary>
        /// Returns true when every descendant of parentLoc outside primaryElmFinder is abstract and
        /// not a hypercube item, looking through locs that have no element; one concrete or
        /// hypercube child is enough to return false.
        /// </summary>
        private bool CheckAbstractElement(CaltaFen.XBRL.TaxonomyService.Loc parentLoc, System.Collections.Generic.Dictionary<string, CaltaFen.XBRL.TaxonomyService.Loc> primaryElmFinder)
        {
            foreach (var arc in parentLoc.GetArc())
            {
                var loc = arc.GetLoc();
                // Locs already in primaryElmFinder are skipped along with their whole subtree.
                if (loc != null && !primaryElmFinder.ContainsKey(loc.Label))
                {
                    if (loc.Element != null && (loc.Element.SubstitutionGroup.Equals("xbrldt:hypercubeItem") || !(loc.Element.Abstract.HasValue && (loc.Element.Abstract == true))))
                    {
                        return false;
                    }

                    if (!this.CheckAbstractElement(loc, primaryElmFinder))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Collects into primaryItemList each loc that has a hypercube-item child, keyed by its
        /// label, and descends into all other children.
        /// </summary>
        private void RecursivePrimaryItem(CaltaFen.XBRL.TaxonomyService.Loc parentLoc, ref System.Collections.Generic.Dictionary<string, CaltaFen.XBRL.TaxonomyService.Loc> primaryItemList)
        {
            foreach (var arc in parentLoc.GetArc())
            {
                var loc = arc.GetLoc();
                // If the parent is already in the list, a second hypercube child fails this test
                // and is descended into instead of being added again.
                if (loc.Element != null && loc.Element.SubstitutionGroup.Equals("xbrldt:hypercubeItem") && !primaryItemList.ContainsKey(parentLoc.Label))
                {
                    primaryItemList.Add(parentLoc.Label, parentLoc);
                }
                else
                {
                    this.RecursivePrimaryItem(loc, ref primaryItemList);
                }
            }
        }

        /// <summary>
        /// Builds the instance for the std file from the default config with the given language and
        /// the taxonomy cache as its XML path.
        /// </summary>
        private void CreateInstance(string stdFileName, string lan)
        {
            var configInfo = ConfigHelper.CreateDefConfig();
            configInfo.Lang = lan;
            // CommonConst.DefaultLang is static, so this language also applies to any other code
            // that reads the default language afterwards.
            CommonConst.DefaultLang = configInfo.Lang;
            configInfo.XMLPath = CaltaFen.XBRL.Core.ConfigurationHelper.TaxonomyConfiguration.Instance.CachePath;
            this.Instance = Instance.Create(configInfo, stdFileName);
            // GetInstanceValue reads this file back from the application base folder and deletes
            // it.
            this.Instance.SaveAs(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "instance.xml");
        }

        /// <summary>
        /// Returns rolekey unchanged if unused; otherwise tries rolekey_1, rolekey_2 and so on, so
        /// with "Sheet" and "Sheet_1" taken the result is "Sheet_2".
        /// </summary>
        private string GetRoleKey(List<string> keys, string rolekey)
        {
            var result = rolekey;
            if (!keys.Contains(rolekey))
            {
                return rolekey;
            }

            int i = 1;
            while (keys.Contains(result))
            {
                result = string.Format(rolekey + "_{0}", i);
                i++;
            }

            return result;
        }

        /// <summary>
        /// For example "urn:role:Balance Sheet/Main" becomes "urnroleBalanceSheetMain"; spaces,
        /// commas, brackets and the characters \/:*?"&lt;&gt;| are all dropped.
        /// </summary>
        private string ReplaceStr(string str)
        {
            //// normalized other mapping file name
            return str.Replace(" ", "").Replace(",", "").Replace("[", "").Replace("]", "").Replace("/", "").Replace("\\", "").Replace(":", "").Replace("*", "").Replace("?", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace("|", "");
        }

        /// <summary>
        /// Writes the content built by the last Init call.
        /// </summary>
        public void SaveXml(string xmlPath)
        {
            this.SaveXml(xmlPath, this.Content);
        }

        public void SaveXml(string xmlPath, ReflectContent xmlContent)
        {
            // A null content writes nothing and leaves any existing file as it is.
            if (xmlContent == null)
            {
                return;
            }

            // A new document per save, so nodes from an earlier save are never carried over.
            this.Doc = new XmlDocument();
            // XmlDocument.Save to a path encodes the file with the encoding named in this
            // declaration.
            XmlDeclaration xmldecl = this.Doc.CreateXmlDeclaration("1.0", "gb2312", null);
            //// root node
            this.Doc.AppendChild(xmldecl);
            XmlElement root = this.Doc.CreateElement("content");
            XmlAttribute xatt = this.Doc.CreateAttribute("nameSpace");
            xatt.Value = xmlContent.NameSpace;
            root.Attributes.Append(xatt);
            this.Doc.AppendChild(root);
            ////instance node
            this.CreateElement("instanceInfo", "value", xmlContent.InstanceInfo, root);
            foreach (var role in xmlContent.Role.Values)
            {
                ////Role node
                var roleElement = this.CreateElement("Role", Const_Key, role.Key, root);
                this.AppendAttribute(roleElement, "roleName", role.RoleName);
                this.AppendAttribute(roleElement, "roleTitle", role.RoleTitle);
                this.AppendAttribute(roleElement, "segment", role.Segment);
                this.AppendAttribute(roleElement, "decimal", role.Decimals);
                this.AppendAttribute(roleElement, "precision", role.Precision);
                this.AppendAttribute(roleElement, "unit", role.Unit);
                this.AppendAttribute(roleElement, "Sys_Divisor", role.Sys_Divisor);
                foreach (var form in role.form)
                {
                    //// Form node
                    var formElement = this.CreateElement("Form", "FormId", form.FormId, roleElement);
                    this.AppendAttribute(formElement, "FormKey", form.Key);
                    this.CreateElement("GridData", "value", form.GridData, formElement);
                    // Links are written in list order; LoadRefInfo rebuilds them in the same
                    // order.
                    if (form.Link != null)
                    {
                        foreach (Link link in form.Link)
                        {
                            //// Link node
                            if (link.Col == -1 && link.Row == -1)
                            {
                                var linkElement = this.CreateElement("Link", Const_Key, link.Key, formElement);
                                this.AppendAttribute(linkElement, "row", link.Row.ToString());
                                this.AppendAttribute(linkElement, "col", link.Col.ToString());

                                var linkItemElement = this.CreateElement(Const_ZBItem, Const_Key, link.ZbItem.Key, linkElement);
                                this.AppendAttribute(linkItemElement, "title", link.ZbItem.Title);                                
                                this.AppendAttribute(linkItemElement, "dataInfo", link.ZbItem.DataInfo);
                                this.AppendAttribute(linkItemElement, "decimal", link.ZbItem.Decimals);
                                this.AppendAttribute(linkItemElement, "precision", link.ZbItem.Precision);
                                this.AppendAttribute(linkItemElement, "unit", link.ZbItem.Unit);
                                this.AppendAttribute(linkItemElement, "Sys_Divisor", link.ZbItem.Sys_Divisor);
                                // Lang is written here and AddLink reads it back.
                                this.AppendAttribute(linkItemElement, "Lang", link.ZbItem.Lang);
                            }
                            else
                            {
                                var linkElement = this.CreateElement("Link", Const_Key, link.Key, formElement);
                                this.AppendAttribute(linkElement, "row", link.Row.ToString());
                                this.AppendAttribute(linkElement, "col", link.Col.ToString());
                                this.AppendAttribute(linkElement, "matchTitle", link.MatchTitle);

                                // Grid-cell links also store their element details and dimensions,
                                // which SaveIni uses to build INI keys.
                                var linkItemElement = this.CreateElement("Element", "id", link.Element.Id, linkElement);
                                this.AppendAttribute(linkItemElement, "name", link.Element.Name);
                                this.AppendAttribute(linkItemElement, "title", link.Element.Title);
                                this.AppendAttribute(linkItemElement, "type", link.Element.Type);
                                this.AppendAttribute(linkItemElement, "periodType", link.Element.PeriodType);
                                this.AppendAttribute(linkItemElement, "nillable", link.Element.Nillable);
                                this.AppendAttribute(linkItemElement, "NamespacePrefix", link.Element.NamespacePrefix);

                                var dimentionElement = this.CreateElement("Dimension", "value", link.Dimention, linkElement);
                                this.AppendAttribute(dimentionElement, "isDefault", link.IsDefault);

                                var zbitemElement = this.CreateElement(Const_ZBItem, Const_Key, link.ZbItem.Key, linkElement);
                                this.AppendAttribute(zbitemElement, "title", link.ZbItem.Title);
                                this.AppendAttribute(zbitemElement, "dataInfo", link.ZbItem.DataInfo);
                                this.AppendAttribute(zbitemElement, "decimal", link.ZbItem.Decimals);
                                this.AppendAttribute(zbitemElement, "precision", link.ZbItem.Precision);
                                this.AppendAttribute(zbitemElement, "unit", link.ZbItem.Unit);
                                this.AppendAttribute(zbitemElement, "Sys_Divisor", link.ZbItem.Sys_Divisor);
                                this.AppendAttribute(zbitemElement, "Lang", link.ZbItem.Lang);
                            }
                        }
                    }
                }
            }

            // Overwrites any file already at xmlPath.
            Doc.Save(xmlPath);
        }

        /// <summary>
        /// Writes a fixed TransConfig section, then for each role one section of plain ZB items and
        /// one section per table index referenced in its ZB keys.
        /// </summary>
        public void SaveIni(string iniPath, ReflectContent xmlContent)
        {
            // The file is removed first so no sections or keys from an older run remain.
            if (File.Exists(iniPath))
            {
                try
                {
                    File.Delete(iniPath);
                }
                catch (Exception exp)
                {
                    throw new Exception(exp.Message);
                }
            }

            var dicTranConfigInfo = new Dictionary<string, string>();
            // The TxtSplit value is the two characters backslash and t, not a tab character.
            dicTranConfigInfo.Add("TxtSplit", "\\t");
            dicTranConfigInfo.Add("IsEscape", "true");
            dicTranConfigInfo.Add("QuoteChr", "\"");
            dicTranConfigInfo.Add("DWZDMColumn", "0");
            dicTranConfigInfo.Add("SQColumn", "1");
            this.WriteINI(iniPath, "TransConfig", dicTranConfigInfo);

            if (xmlContent != null && xmlContent.Role != null)
            {
                foreach (var role in xmlContent.Role.Values)
                {
                    // Per role: dimentionIndex records table indexes in the order they are first
                    // seen, and dicSysDivisor maps INI keys to ZB items.
                    var dimentionIndex = new List<string>();
                    var dicSysDivisor = new Dictionary<string, string>();
                    // The role's divisor, when set, is stored as an ordinary entry and lands in
                    // whichever section its value belongs to.
                    if (!string.IsNullOrEmpty(role.Sys_Divisor))
                    {
                        dicSysDivisor.Add("Sys_Divisor", role.Sys_Divisor);
                    }

                    foreach (var form in role.form)
                    {
                        foreach (Link link in form.Link)
                        {
                            var zbKey = string.Empty;
                            // Links without element details use their stored key; element links
                            // use prefix:name, plus "," and the dimension string when they have
                            // one.
                            if (link.Element == null)
                            {
                                zbKey = link.Key;
                            }
                            else if (string.IsNullOrEmpty(link.Dimention))
                            {
                                zbKey = string.Format("{0}:{1}", link.Element.NamespacePrefix, link.Element.Name);
                            }
                            else
                            {
                                zbKey = string.Format("{0}:{1}", link.Element.NamespacePrefix, link.Element.Name) + "," + link.Dimention;  
                            }

                            // One link may map to several ZB items separated by ";"; each
                            // non-empty item becomes its own INI entry, and empty items are
                            // skipped.
                            var zbItems = link.ZbItem.Key.Split(new char[] { ';' });
                            foreach (string zbItem in zbItems)
                            {
                                if (!string.IsNullOrEmpty(zbKey) && !string.IsNullOrEmpty(zbItem))
                                {
                                    // Repeated keys get "@" prefixes until unique: items "A1;A2"
                                    // on key "p:Revenue" become "p:Revenue=A1" and
                                    // "@p:Revenue=A2".
                                    while (dicSysDivisor.ContainsKey(zbKey))
                                    {
                                        zbKey = "@" + zbKey;
                                    }

                                    dicSysDivisor.Add(zbKey, zbItem);
                                    // An item whose first comma-separated part contains ":" refers
                                    // to a table; for "[T1:B3],x" the index is "T1", found by
                                    // cutting at the first ":" and trimming brackets and spaces.
                                    if (zbItem.Split(new char[] { ',' }).First().Contains(":"))
                                    {
                                        string index = zbItem.Split(new char[] { ',' }).First().Split(new char[] { ':' })[0].Trim(new char[] { '[', ']', ' ' });
                                        if (!dimentionIndex.Contains(index))
                                        {
                                            dimentionIndex.Add(index);
                                        }
                                    }                                    
                                }
                            }
                        }
                    }

                    var refItems = new Dictionary<string, string>();
                    // Items whose first part has no ":" go into the section named by the role key;
                    // the section is skipped when there are none.
                    refItems = dicSysDivisor.Where(t => !t.Value.Split(new char[] { ',' }).First().Contains(":")).ToDictionary(t => t.Key, t => t.Value);
                    var keyValue = role.Key;
                    if (refItems.Count > 0)
                    {
                        this.WriteINI(iniPath, keyValue, refItems);
                    }

                    foreach (var index in dimentionIndex)
                    {
                        // The dictionary from the previous pass is cleared and replaced by the
                        // items for this index.
                        refItems.Clear();
                        // Each table index gets a section named role key + ".F" + its position in
                        // dimentionIndex, so the first index seen is ".F0". Items are matched on
                        // their exact index, so "T1" and "T10" stay apart.
                        refItems = dicSysDivisor.Where(t => (t.Value.Split(new char[] { ',' }).First().Contains(":") && t.Value.Split(new char[] { ',' }).First().Split(new char[] { ':' })[0].Trim(new char[] { '[', ']', ' ' }) == index)).ToDictionary(t => t.Key, t => t.Value);
                        keyValue = role.Key + ".F" + dimentionIndex.IndexOf(index);
                        if (refItems.Count > 0)
                        {
                            this.WriteINI(iniPath, keyValue, refItems);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// get instance
        /// </summary>
        /// <returns></returns>
        private string GetInstanceValue()
        {
            // Reads the instance.xml written by CreateInstance, so it gives a value only after
            // CreateInstance in the same application folder.
            var fileName = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "instance.xml";
            if (File.Exists(fileName))
            {
                var instanceDoc = new XmlDocument();
                instanceDoc.Load(fileName);
                // Only the first schemaRef element found by that qualified tag name is changed.
                var refNode = instanceDoc.GetElementsByTagName("link:schemaRef")[0] as XmlElement;
                var attrValue = refNode.GetAttribute("xlink:href");
                // Keeps only the text after the last "/", so a reference "a/b/c.xsd" becomes
                // "c.xsd".
                refNode.SetAttribute("xlink:href", attrValue.Split('/').Last());
                instanceDoc.Save(fileName);
                // The whole rewritten file becomes the base64 text stored in instanceInfo, and the
                // file is removed afterwards.
                string result = Convert.ToBase64String(File.ReadAllBytes(fileName));
                File.Delete(fileName);
                return result;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Creates an element in Doc, adds one attribute unless attributeName is null or empty,
        /// appends it to parentElement and returns it for further attributes or children.
        /// </summary>
        private XmlElement CreateElement(string elementName, string attributeName, string attributeValue, XmlElement parentElement)
        {
            var element = this.Doc.CreateElement(elementName);
            if (!string.IsNullOrEmpty(attributeName))
            {
                this.AppendAttribute(element, attributeName, attributeValue);
            }

            parentElement.AppendChild(element);
            return element;
        }

        /// <summary>
        /// Attributes are created in Doc as well, since XML nodes can only be appended within the
        /// document that created them.
        /// </summary>
        private void AppendAttribute(XmlElement elm, string attributeName, string attributeValue)
        {
            var attr = this.Doc.CreateAttribute(attributeName);
            attr.Value = attributeValue;
            elm.Attributes.Append(attr);
        }

        /// <summary>
        /// ZBKey编辑
        /// </summary>
        /// <param name="xmlDocument">要修改的xml文档</param>
        public static void UpdateZBKeyWithBrackets(ref XmlDocument xmlDocument)
        {
            // Rewrites the key of every ZBItem element in the document through
            // CheckZBKeyWithBrackets, changing it in place.
            var zbItems = xmlDocument.GetElementsByTagName(Const_ZBItem);

            foreach (XmlElement zbItem in zbItems)
            {
                if (zbItem.HasAttribute(Const_Key))
                {
                    var zbItemKey = zbItem.Attributes[Const_Key].Value;

                    var formatedZbItemKey = CheckZBKeyWithBrackets(zbItemKey);

                    // Keys that are empty, that rewrite to an empty string or that are already
                    // balanced are left as they are.
                    if (!string.IsNullOrEmpty(zbItemKey) && !string.IsNullOrEmpty(formatedZbItemKey) && !zbItemKey.Equals(formatedZbItemKey))
                    {
                        var xmlAttribute = zbItem.Attributes[Const_Key];
                        if (xmlAttribute != null)
                        {
                            xmlAttribute.Value = formatedZbItemKey;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// zbkey修改(去[]头部和结尾style)
        /// </summary>
        /// <param name="zbKey">要修改的zbkey</param>
        /// <returns>zbkey修改(去[]头部和结尾style)</returns>
        private static string CheckZBKeyWithBrackets(string zbKey)
        {
            // The key is rebuilt item by item; for "[T1:B3;C4]" the items "[T1:B3" and "C4]"
            // become "[T1:B3]" and "[C4]", giving "[T1:B3];[C4]". An empty key yields an empty
            // string, and empty items keep their separators.
            var result = new StringBuilder();

            //用;拆分zbitem的数组
            var zbItems = zbKey.Split(new char[] { ';' });

            foreach (var s in zbItems)
            {
                //指数[的计数,指数]的计数
                int indexLeftBracket = 0, indexRightBracket = 0;
                // Only the counts matter, not where the brackets stand, so "]A[" counts as
                // balanced and stays unchanged.
                for (var i = 0; i < s.Length; i++)
                {
                    var chartItem = s[i];

                    if (chartItem == LeftBracket)
                    {
                        indexLeftBracket++;
                    }

                    if (chartItem == RightBracket)
                    {
                        indexRightBracket++;
                    }
                }

                //指数[比指数]大时则字符拼接末端补尾
                if (indexLeftBracket > indexRightBracket)
                {
                    // Only one bracket is added whatever the difference, so "[[A" becomes "[[A]".
                    result.AppendFormat("{0}];", s);
                    continue;
                }

                //指数[比指数]小时则字符拼接头端补[
                if (indexLeftBracket < indexRightBracket)
                {
                    result.AppendFormat("[{0};", s);
                    continue;
                }

                //指数[和指数]相同时, 不做任何调用
                result.AppendFormat("{0};", s);
            }

            //截掉末尾;修改方式
            result.Length = result.Length <= 1 ? 0 : (result.Length - 1);

            // Each item added a trailing ";", and the last one is cut off above.
            return result.ToString();
        }

        /// <summary>
        /// load Reflect.xml
        /// </summary>
        /// <param name="refFilePath"></param>
        /// <returns></returns>
        public ReflectContent LoadRefInfo(string refFilePath)
        {
            // Every failure, including a missing file, malformed XML or a non-numeric row or
            // column, is rethrown as a plain Exception with a Chinese prefix and the original
            // message.
            try
            {
                var reflectHelper = new ReflectContent();

                var xml = new XmlDocument();
                // The ZBItem keys are balanced right after loading, so AddLink reads the corrected
                // keys; the file on disk is not changed.
                xml.Load(refFilePath);

                //ZBKey修改
                UpdateZBKeyWithBrackets(ref xml);

                // Reads the first attribute of content by position, which is nameSpace in files
                // written by SaveXml.
                reflectHelper.NameSpace = xml.SelectSingleNode("content").Attributes[0].Value;
                var nodelist = xml.SelectSingleNode("content").ChildNodes;
                var roleInfo = new Dictionary<string, Role>();
                foreach (XmlNode node in nodelist)
                {
                    if (node.Name.Equals("Role"))
                    {
                        var ele = node as XmlElement;
                        if (ele != null && ele.Attributes != null)
                        {
                            var gridInfo = new Role();
                            gridInfo.Key = ele.GetAttribute(Const_Key);
                            gridInfo.RoleName = ele.GetAttribute("roleName");
                            gridInfo.RoleTitle = ele.GetAttribute("roleTitle");
                            gridInfo.Segment = ele.GetAttribute("segment");
                            gridInfo.Decimals = ele.GetAttribute("decimal");
                            gridInfo.Precision = ele.GetAttribute("precision");
                            gridInfo.Unit = ele.GetAttribute("unit");
                            gridInfo.Sys_Divisor = ele.GetAttribute("Sys_Divisor");
                            gridInfo.form = new List<FormInfo>();
                            // Only Form children are read; other child nodes of a Role are
                            // ignored.
                            if (node.ChildNodes.Count > 0)
                            {
                                foreach (XmlNode formNode in node.ChildNodes)
                                {
                                    if (formNode.Name.Equals("Form"))
                                    {
                                        var form = new FormInfo();
                                        var linkitems = new List<Link>();
                                        // Link and GridData children may appear in any order;
                                        // links keep their document order.
                                        foreach (XmlNode formChild in formNode.ChildNodes)
                                        {
                                            if (formChild.Name.Equals("Link"))
                                            {
                                                this.AddLink(linkitems, formChild);
                                            }

                                            if (formChild.Name.Equals("GridData"))
                                            {
                                                var gridDataEle = formChild as XmlElement;
                                                if (gridDataEle != null && gridDataEle.Attributes != null)
                                                {
                                                    form.GridData = gridDataEle.GetAttribute("value");
                                                }
                                            }
                                        }

                                        // FormId and FormKey are read after the children, so a
                                        // Form without those attributes gets empty strings from
                                        // GetAttribute.
                                        var formEle = formNode as XmlElement;
                                        if (formEle != null && formEle.Attributes != null)
                                        {
                                            form.FormId = formEle.GetAttribute("FormId");
                                            form.Key = formEle.GetAttribute("FormKey");
                                        }

                                        form.Link = linkitems;
                                        gridInfo.form.Add(form);
                                    }
                                }
                            }

                            // A second Role with the same key makes Add throw, which fails the
                            // whole load.
                            roleInfo.Add(gridInfo.Key, gridInfo);
                        }
                    }

                    // When several instanceInfo nodes exist, the last one read wins.
                    if (node.Name.Equals("instanceInfo"))
                    {
                        var ele = node as XmlElement;
                        if (ele != null && ele.Attributes != null)
                        {
                            reflectHelper.InstanceInfo = ele.GetAttribute("value");
                        }
                    }
                }

                reflectHelper.Role = roleInfo;
                return reflectHelper;
            }
            catch (Exception e)
            {
                throw new Exception("导入映射文件失败:" + e.Message);
            }
        }

        /// <summary>
        /// Builds a Link from one Link node and adds it to links even when the node is not an
        /// element, in which case the link stays empty.
        /// </summary>
        private void AddLink(List<Link> links, XmlNode linkNode)
        {
            var linkInfo = new Link();
            var ele = linkNode as XmlElement;
            if (ele != null && ele.Attributes != null)
            {
                linkInfo.Key = ele.GetAttribute(Const_Key);
                var col = ele.GetAttribute("col");
                var row = ele.GetAttribute("row");
                // Missing row or column become 0, while SaveXml always writes both, so a saved -1
                // reloads as -1.
                linkInfo.Col = string.IsNullOrEmpty(col) ? 0 : int.Parse(col);
                linkInfo.Row = string.IsNullOrEmpty(row) ? 0 : int.Parse(row);
                linkInfo.MatchTitle = ele.GetAttribute("matchTitle");
                // Element, Dimension and ZBItem children are read when present; a later child of
                // the same name replaces the earlier one.
                if (ele.ChildNodes.Count > 0)
                {
                    foreach (XmlNode childNode in ele.ChildNodes)
                    {
                        if (childNode.Name.Equals("Element"))
                        {
                            var element = new Elements();
                            var childEle = childNode as XmlElement;
                            if (childEle != null && childEle.Attributes != null)
                            {
                                element.Id = childEle.GetAttribute("id");
                                element.Name = childEle.GetAttribute("name");
                                element.Title = childEle.GetAttribute("title");
                                element.Type = childEle.GetAttribute("type");
                                element.PeriodType = childEle.GetAttribute("periodType");
                                element.Nillable = childEle.GetAttribute("nillable");
                                element.NamespacePrefix = childEle.GetAttribute("NamespacePrefix");
                                linkInfo.Element = element;
                            }
                        }

                        if (childNode.Name.Equals("Dimension"))
                        {
                            var childEle = childNode as XmlElement;
                            if (childEle != null && childEle.Attributes != null)
                            {
                                linkInfo.Dimention = childEle.GetAttribute("value");
                                linkInfo.IsDefault = childEle.GetAttribute("isDefault");
                            }
                        }

                        // A ZBItem node that is not an element leaves the link's ZbItem unset.
                        if (childNode.Name.Equals(Const_ZBItem))
                        {
                            var childEle = childNode as XmlElement;
                            var zbItem = new ZBItem();
                            if (childEle != null && childEle.Attributes != null)
                            {
                                zbItem.Key = childEle.GetAttribute(Const_Key);
                                zbItem.Title = childEle.GetAttribute("title");
                                zbItem.DataInfo = childEle.GetAttribute("dataInfo");
                                zbItem.Unit = childEle.GetAttribute("unit");
                                zbItem.Decimals = childEle.GetAttribute("decimal");
                                zbItem.Precision = childEle.GetAttribute("precision");
                                zbItem.Sys_Divisor = childEle.GetAttribute("Sys_Divisor");
                                zbItem.Lang = childEle.GetAttribute("Lang");
                                linkInfo.ZbItem = zbItem;
                            }
                        }
                    }
                }
            }

            links.Add(linkInfo);
        }

        /// <summary>
        /// Opens the INI file and writes every pair under sectionName, one key at a time.
        /// </summary>
        private void WriteINI(string iniPath, string sectionName, Dictionary<string, string> keyValue)
        {
            var ini = new IniFiles(iniPath);
            foreach (var item in keyValue)
            {
                ini.WriteString(sectionName, item.Key, item.Value);
            }
        }

        /// <summary>
        /// merge the comped ref file zbitem with original ref file
        /// </summary>
        /// <param name="newContent">compaired ref file</param>
        /// <param name="oldContent">original ref file</param>
        public void CompareReflect(ReflectContent newContent, ReflectContent oldContent)
        {
            // For each new role with a matching old role, copies the role settings and then the
            // ZbItem of every link whose key matches within the matched form.
            foreach (var item in newContent.Role)
            {
                Role role = null;
                // Null when neither RoleName nor the cleaned-up RoleTitle matches any old role;
                // such roles keep their fresh empty mapping.
                role = this.GetOriginalRole(oldContent, item);

                if (role != null)
                {
                    // RoleName, RoleTitle and the form list of the new role are kept; only these
                    // formatting fields are taken from the old role.
                    item.Value.Segment = role.Segment;
                    item.Value.Decimals = role.Decimals;
                    item.Value.Precision = role.Precision;
                    item.Value.Unit = role.Unit;
                    item.Value.Sys_Divisor = role.Sys_Divisor;
                    foreach (var form in item.Value.form)
                    {
                        IEnumerable<FormInfo> formNameMatch;
                        // Forms match first by element key and only then by FormId, so a renamed
                        // label still matches through its key.
                        if (role.form.Where(t => t.Key == form.Key).Count() > 0)
                        {
                            formNameMatch = role.form.Where(t => t.Key == form.Key);
                        }
                        else if (role.form.Where(t => t.FormId == form.FormId).Count() > 0)
                        {
                            formNameMatch = role.form.Where(t => t.FormId == form.FormId);
                        }
                        else
                        {
                            // Unmatched forms keep their empty ZB items.
                            continue;
                        }

                        foreach (var link in form.Link)
                        {
                            // When several old forms or links match, the first one is used.
                            var linkMatch = formNameMatch.ElementAt(0).Link.Where(t => t.Key == link.Key);
                            if (linkMatch.Count() > 0)
                            {
                                link.ZbItem = linkMatch.ElementAt(0).ZbItem;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the old role matching a new one, first by exact RoleName and then by the title
        /// text after the first "]".
        /// </summary>
        private Role GetOriginalRole(ReflectContent oldContent, KeyValuePair<string, Role> role)
        {
            Role reRole = null;
            IEnumerable<KeyValuePair<string, Role>> sameRoleTitle;
            sameRoleTitle = oldContent.Role.Where(t => t.Value.RoleName == role.Value.RoleName);
            if (sameRoleTitle.Count() <= 0)
            {
                // Titles "[100] Balance Sheet" and "[200] Balance Sheet" both reduce to "Balance
                // Sheet" and match; a title without "]" is compared whole because IndexOf returns
                // -1.
                sameRoleTitle = oldContent.Role.Where(t => !string.IsNullOrEmpty(t.Value.RoleTitle) && (t.Value.RoleTitle.Substring(t.Value.RoleTitle.IndexOf("]") + 1).Trim() == role.Value.RoleTitle.Substring(role.Value.RoleTitle.IndexOf("]") + 1).Trim()));
                if (sameRoleTitle.Count() <= 0)
                {
                    return reRole;
                }
            }

            // The first matching old role wins when several share the name or title.
            if (sameRoleTitle.Count() > 0)
            {
                var oldRole = sameRoleTitle.First();
                reRole = oldRole.Value;
            }

            return reRole;
        }

        /// <summary>
        /// ZB比较是否符合编辑
        /// </summary>
        /// <param name="zbItem">要修改的ZBItem</param>
        private void CheckZBitem(ZBItem zbItem)
        {
            // A key with "]" somewhere after the first character and none of , ; + - * / has all
            // brackets removed: "[T1:B3]" becomes "T1:B3", but "[T1:B3]+[T1:B4]" is left alone
            // because of the "+".
            if (zbItem.Key.IndexOf("]") > 0 && zbItem.Key.IndexOfAny(new char[] { ',', ';', '+', '-', '*', '/' }) < 0)
            {
                zbItem.Key = zbItem.Key.Replace("[", string.Empty).Replace("]", string.Empty);
            }
        }

        /// <summary>
        /// Returns the values of the Sys_Divisor section of unit.ini in the application folder, in
        /// the order ReadSectionValues collected them.
        /// </summary>
        public string[] GetUnit()
        {
            var ini = new IniFiles(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "unit.ini");
            var divis = new NameValueCollection();
            ini.ReadSectionValues("Sys_Divisor", divis);
            // Keys.Count equals Count for a NameValueCollection, so the array has one slot per key
            // and divis[i] reads the value at index i.
            string[] div = new string[divis.Keys.Count];
            for (int i = 0; i < divis.Count; i++)
            {
                div[i] = divis[i];
            }

            return div;
        }

        /// <summary>
        /// Same steps as GetUnit, reading the Lang section of lang.ini in the application folder.
        /// </summary>
        public string[] GetLang()
        {
            var ini = new IniFiles(AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "lang.ini");
            var divis = new NameValueCollection();
            ini.ReadSectionValues("Lang", divis);
            string[] div = new string[divis.Keys.Count];
            for (int i = 0; i < divis.Count; i++)
            {
                div[i] = divis[i];
            }

            return div;
        }
    }
}
