/*
 * Loads an XBRL instance against a local taxonomy file and writes the viewer's buffers; it can
 * also make one instance match another. Init points the instance's schemaRef at the taxonomy,
 * parses the DTS into CurInstance, restores the file and loads the facts into an InsDataTable. It
 * then writes Sys_InstanceInfo plus one ini per presentation role, and serializes the table to
 * insData.dat. Refresh later rebuilds one primary item from that buffer file. Make2SameInstance
 * loads both instances the same way and edits the destination's XML until its facts match the
 * source. ParseXBRL logs through InfoWriter, so InfoWriter must be set before Init or
 * Make2SameInstance is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using System.IO;

using CaltaFen.JavaLib.text;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.Core.DimensionViewer;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.InstanceViewer
{
    /// <summary>
    /// 提供实例文件处理的服务
    /// </summary>
    class Service : IDisposable
    {
        /// <summary>
        /// 当前实例文档
        /// </summary>
        public Instance CurInstance;
        /// <summary>
        /// 当前解析的UBRL文件名
        /// </summary>
        private string _instanceFileName;

        /// <summary>
        /// Local taxonomy path that is put into schemaRef. DeleGetFilePath also returns it when its
        /// flag is false.
        /// </summary>
        private string _taxonomyFileName;

        private string _workDir;

        /// <summary>
        /// Replaced by every ParseInstance call. LoadInsTable hands out the current table, so each
        /// load yields a separate object.
        /// </summary>
        private InsDataTable _insDataTable;
        private bool _removeSameData;

        /// <summary>
        /// When true, DoDelWithError removes duplicate facts from the loaded XML. Make2SameInstance
        /// sets it.
        /// </summary>
        private bool _isCompareXBRL;
        /// <summary>
        /// 当前DTS
        /// </summary>
        public DTS CurDTS
        {
            // Null before a successful parse, because ParseXBRL leaves CurInstance null when
            // parsing fails.
            get
            {
                if (CurInstance != null)
                    return CurInstance.DTS;
                else
                    return null;
            }
        }
        /// <summary>
        /// Relative to the work directory. Init writes this file and Refresh reads it.
        /// </summary>
        string _dataBufferFileName = "insData.dat";


        private IServeiceInfoWriter _infoWriter;
        /// <summary>
        /// 显示信息的对象
        /// </summary>
        public IServeiceInfoWriter InfoWriter
        {
            get { return _infoWriter; }
            set { _infoWriter = value; }
        }
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="instanceFileName">XBRL实例文件名</param>
        /// <param name="taxonomyFileName">Taxonomy文件名</param>
        /// <param name="workDir">工作路径</param>
        public void Init(string instanceFileName,string taxonomyFileName, string workDir)
        {
            _instanceFileName = instanceFileName;
            _taxonomyFileName = taxonomyFileName;
            _workDir = workDir;
            // With no resolver, Load reads the instance without fetching any external DTD or
            // entity.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(instanceFileName);
            XmlNodeList schemaRefNodeList = doc.DocumentElement.GetElementsByTagName("link:schemaRef");
            if (schemaRefNodeList.Count > 0)
            {
                // The first schemaRef is pointed at the local taxonomy file and the change is
                // saved into the instance while its schema is parsed, so the parse finds the schema
                // on disk rather than at its original location; the file's own bytes are put back
                // afterwards. A rooted path ("/tmp/a.xsd") loses its leading slash, so the href
                // stays "file:///tmp/a.xsd" and not four slashes.
                schemaRefNodeList[0].Attributes["xlink:href"].Value = "file:///" + taxonomyFileName.Replace("\\", "/").TrimStart('/');
            }
            // The bytes are captured before the edited document is saved, so the finally block can
            // put the exact original file back even if parsing throws.
            byte[] instanceBytes = File.ReadAllBytes(instanceFileName);
            doc.Save(instanceFileName);
            try
            {
                // Instance.Load reads the file at this point, so it sees the local schemaRef that
                // was just saved.
                ParseXBRL(_instanceFileName);
            }
            finally
            {
                File.WriteAllBytes(instanceFileName, instanceBytes);
            }
            // Runs after the restore, so the fact table is read from the instance with its
            // original schemaRef.
            ParseInstance(_instanceFileName);
            // Throws here when ParseXBRL failed, because WriteIniFile checks CurDTS.
            WriteIniFile();
            // Create truncates an existing file, so no bytes of an older, longer buffer remain at
            // the end.
            using (FileStream fs = new FileStream(Path.Combine(_workDir, _dataBufferFileName), FileMode.Create, FileAccess.Write))
            {
                _insDataTable.Serialize(fs);
            }
        }
        /// <summary>
        /// 获得候选文件名的方法
        /// </summary>
        /// <param name="url">地址</param>
        /// <param name="flag">行、列标志</param>
        /// <returns></returns>
        private string DeleGetFilePath(string url, bool flag)
        {
            // Returns url when flag is true and the local taxonomy path otherwise.
            if (flag)
            {
                return url;
            }
            else
            {
                return _taxonomyFileName;
            }
        }
        private void WriteIniFile()
        {
            IniFiles iniFile = new IniFiles(XmlUtil.GetFullIniFileName(_workDir, "Sys_InstanceInfo"));
            // The TAXONOMY key holds the instance file name. It is written before the DTS check,
            // so it is set even when the method then throws.
            iniFile.WriteString("INFO", "TAXONOMY", _instanceFileName);
            if (CurDTS == null)
            {
                throw new Exception("获取DTS信息失败。");
            }
            // ROLECOUNT equals the number of ROLE-n sections written below, which are numbered
            // from ROLE-0.
            iniFile.WriteString("INFO", "ROLECOUNT", CurDTS.PresentationLinkList.Count().ToString());
            iniFile.WriteString("INFO", "LAN", "CN-中文;EN-English");
            iniFile.WriteString("FOOTNOTE", "DATASTR",_insDataTable.FootBuffer.Serialize());
            int idx = 0;
            Dictionary<string, IRoleLink> presentList = new Dictionary<string, IRoleLink>();
            foreach (PresentationLink item in CurDTS.PresentationLinkList)
            {
                string roleIndex = "ROLE-" + idx++;
                presentList.Add(roleIndex, item);
                iniFile.WriteString(roleIndex, "ROLETITLE_EN", item.RoleText);
                // Both title keys get the same RoleText.
                iniFile.WriteString(roleIndex, "ROLETITLE_CN", item.RoleText);
                iniFile.WriteString(roleIndex, "ROLENAME", item.Role);
                iniFile.UpdateFile();
            }
            // Role ini files are written only after every section of the info ini. Each file is
            // named by its section key, so the first role goes to the ini that XmlUtil builds for
            // "ROLE-0".
            foreach (var item in presentList)
            {
                WriteRoleInfiFile(item.Key, item.Value);
            }
        }
        private void WriteRoleInfiFile(string fileName, IRoleLink linkRefItem)
        {
            IniFiles roleIni = new IniFiles(XmlUtil.GetFullIniFileName(_workDir, fileName));
            try
            {
                RoleBuffer rl = new RoleBuffer(_workDir, roleIni, _insDataTable, this.CurInstance);
                rl.LoadAndWriteIni(linkRefItem);
            }
            finally
            {
                // UpdateFile runs in finally, so it is called even when loading the role throws.
                roleIni.UpdateFile();
            }
        }


        /// <summary>
        /// 解析XBRL实例文件
        /// </summary>
        /// <param name="instanceFileName">XBRL实例文件</param>
        private void ParseInstance(string instanceFileName)
        {
            _insDataTable = new InsDataTable();
            // InsDataTable reports duplicate-data errors through this delegate; DoDelWithError
            // handles them.
            _insDataTable.DelWithError = DoDelWithError;
            // With FileShare.ReadWrite, opening succeeds while other handles have the file open
            // for reading or writing.
            _insDataTable.LoadInstance(new FileStream(instanceFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));

        }
        /// <summary>
        /// 解析XBRL
        /// </summary>
        /// <param name="instanceFileName">XBRL实例文件</param>
        private void ParseXBRL(string instanceFileName)
        {
            InfoWriter.Log(logType.lt_Info, "解析分类标准","开始解析分类标准");
            try
            {
                CurInstance = Instance.Load(new TaxonomyService.Config(), instanceFileName);
                InfoWriter.Log(logType.lt_Info, "解析分类标准", "解析分类标准完成");
            }
            catch (Exception ex)
            {
                // The error is logged, not thrown, and CurInstance is left null.
                CurInstance = null;
                InfoWriter.Log(logType.lt_Error, "解析分类标准", "解析分类标准失败：" + ex.Message);
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// Disposes only the table that _insDataTable refers to now.
        /// </summary>
        public void Dispose()
        {
            if (_insDataTable != null)
                _insDataTable.Dispose();
        }

        #endregion

        public void Refresh(string roleKey, string workDir, string primaryItemStr, string[] contextList, string[] unitList)
        {
            _workDir = workDir;
            // Reads the info ini and insData.dat that an earlier Init wrote into the same work
            // directory, so Init must have run there first.
            IniFiles infoIni = new IniFiles(XmlUtil.GetFullIniFileName(workDir, "Sys_InstanceInfo"));
            _insDataTable = new InsDataTable();
            _insDataTable.LoadInstance(XmlUtil.GetFullFileName(_workDir, _dataBufferFileName), infoIni);
            IniFiles roleIni = new IniFiles(XmlUtil.GetFullIniFileName(workDir, roleKey));
            // CurInstance is whatever this object last parsed, and it is null when Init was not
            // run on this object.
            RoleBuffer mRoleLoader = new RoleBuffer(_workDir, roleIni, _insDataTable, this.CurInstance);
            mRoleLoader.WriteCurIni(primaryItemStr, contextList,unitList);
        }

        public void CompareInstance(string instFile1, string instFile2)
        {
            
        }
        
        /// <summary>
        /// 根据实例(srcFile)内容更新实例(destFile)中的内容
        /// </summary>
        /// <param name="destFile"></param>
        /// <param name="srcFile"></param>
        public void Make2SameInstance(string destFile, string srcFile,string taxonomyFileName)
        {
            // Set first, so duplicate facts found while loading either instance are removed from
            // that instance's XML by DoDelWithError.
            _isCompareXBRL = true;
            try
            {
                _instanceFileName = srcFile;
                _taxonomyFileName = taxonomyFileName;
                string srcTaxonomyScheme;
                _removeSameData = false;
                // Loading the source replaces CurInstance and _insDataTable, and so does the
                // destination load below. Only the returned tables are used afterwards.
                InsDataTable srcInsDataTable = LoadInsTable(srcFile, taxonomyFileName, out srcTaxonomyScheme);

                // Facts are keyed by GetFactKey. When two facts share a key, the first one in
                // FactList is kept.
                Dictionary<string, XbrlFact> srcFactDict = new Dictionary<string, XbrlFact>();
                foreach (var item in srcInsDataTable.FactList)
                {
                    string key = GetFactKey(item, srcInsDataTable.ContextFinder, srcInsDataTable.UnitFinder);
                    if (!srcFactDict.ContainsKey(key))
                        srcFactDict.Add(key, item);
                }

                Dictionary<string, DataRow> srcRowDict = new Dictionary<string, DataRow>();
                foreach (DataRow dr in srcInsDataTable.InsTable.Rows)
                {
                    // Add throws on a duplicate row key, so GetRowKey must be unique per row. The
                    // later srcFactDict[item.Key] lookups also need GetRowKey to return the same
                    // key as GetFactKey for the row's fact.
                    srcRowDict.Add(srcInsDataTable.GetRowKey(dr), dr);
                }

                _removeSameData = true;
                // srcTaxonomyScheme is overwritten here with the destination's original schemaRef
                // href, and that value is written back before saving.
                InsDataTable destInsDataTable = LoadInsTable(destFile, taxonomyFileName, out srcTaxonomyScheme);
                Dictionary<string, XbrlFact> destFactDict = new Dictionary<string, XbrlFact>();
                foreach (var item in destInsDataTable.FactList)
                {
                    string key = GetFactKey(item, destInsDataTable.ContextFinder, destInsDataTable.UnitFinder);
                    if (!destFactDict.ContainsKey(key))
                        destFactDict.Add(key, item);
                }

                Dictionary<string, DataRow> destRowDict = new Dictionary<string, DataRow>();
                foreach (DataRow dr in destInsDataTable.InsTable.Rows)
                {
                    destRowDict.Add(destInsDataTable.GetRowKey(dr), dr);
                }

                Dictionary<string, XbrlContext> destContextKeyCache = new Dictionary<string, XbrlContext>();

                // Maps each redundant destination context id to the id of the first context with
                // the same GetContextKey. For C1 and C2 with equal keys, it holds C2 -> C1.
                Dictionary<string, string> contextMapping = new Dictionary<string, string>();
                // 建立对应关系
                foreach (var item in destInsDataTable.ContextFinder.Values)
                {
                    string key = item.GetContextKey();
                    XbrlContext context;
                    if (!destContextKeyCache.TryGetValue(key, out context))
                    {
                        destContextKeyCache.Add(key, item);
                    }
                    else
                    {
                        contextMapping.Add(item.ContextRef, context.ContextRef);
                    }
                }


                // 将实例一的数据复制到实例二
                XmlDocument destXmlDoc = ((XmlElement)destInsDataTable.FactList[0].Tag).OwnerDocument;

                // Parents are taken from the first context and the first fact. The destination
                // needs at least one of each, because FactList[0] and these nodes are used below.
                XmlElement contextParentNode = null;
                XmlElement factParentNode = null;
                foreach (var item in destContextKeyCache)
                {
                    contextParentNode = (XmlElement)((XmlElement)item.Value.Tag).ParentNode;
                    break;
                }
                foreach (var item in destFactDict)
                {
                    factParentNode = (XmlElement)((XmlElement)item.Value.Tag).ParentNode;
                    break;
                }


                // Step 1: each source row with no destination row has its fact copied, using a
                // destination context found by context key or a newly imported one.
                foreach (var item in srcRowDict)
                {
                    if (!destRowDict.ContainsKey(item.Key))
                    {
                        XbrlContext context = srcInsDataTable.ContextFinder[item.Value[InsDataTable.IdxFieldContextRef].ToString()];
                        string key = context.GetContextKey();
                        XbrlContext dc;
                        // Cache values are first-seen contexts, so a copied fact never points at a
                        // context that is removed at the end.
                        if (!destContextKeyCache.TryGetValue(key, out dc))
                        {
                            XmlElement element = (XmlElement)destXmlDoc.ImportNode((XmlElement)context.Tag, true);
                            // The new id is "Context" plus 32 hex digits, which keeps it from
                            // clashing with existing ids.
                            element.Attributes["id"].Value = "Context" + Guid.NewGuid().ToString("N");
                            contextParentNode.AppendChild(element);
                            dc = XbrlContext.LoadFromXml(element, destXmlDoc.DocumentElement.Prefix);
                            destContextKeyCache.Add(key, dc);
                            InfoWriter.Log(logType.lt_Info, "新增Context" + dc.ContextRef, null);
                        }
                        XbrlFact fact = srcFactDict[item.Key];

                        XmlElement factElement = (XmlElement)destXmlDoc.ImportNode((XmlElement)srcFactDict[item.Key].Tag, true);
                        factElement.Attributes["contextRef"].Value = dc.ContextRef;
                        // The unitRef is switched to the destination unit whose definition equals
                        // the source's. With no match, it keeps the source id.
                        if (factElement.HasAttribute("unitRef"))
                        {
                            foreach (var u in destInsDataTable.UnitFinder)
                            {
                                if (!u.Value.Equals(srcInsDataTable.UnitFinder[fact.UnitRef]))
                                    continue;
                                factElement.Attributes["unitRef"].Value = u.Key;
                                break;
                            }
                        }
                        factParentNode.AppendChild(factElement);
                        InfoWriter.Log(logType.lt_Info, string.Format("新增Fact, elmName:{0} dimInfo:{1} contextRef{2}", fact.ElmName, dc.DimInfo, dc.EntityId), null);
                    }
                }
                // 删除原来的数据
                foreach (var item in destRowDict)
                {
                    // Step 2: each destination row with no source row has its fact element
                    // removed.
                    if (!srcRowDict.ContainsKey(item.Key))
                    {
                        XbrlFact fact= destFactDict[item.Key];
                        XmlElement factElement = (XmlElement)fact.Tag;
                        factElement.ParentNode.RemoveChild(factElement);
                        InfoWriter.Log(logType.lt_Warnning, "事实值多余", string.Format("删除context, contextRef = {0} ", fact.ContextRef));
                    }
                }
                // 检查数据是否有变更
                foreach (var item in srcRowDict)
                {
                    // Step 3: for facts present in both instances, the text, decimals, unit and
                    // xml:lang are copied from the source.
                    XbrlFact srcFact = srcFactDict[item.Key];

                    XbrlFact destFact;
                    if (destFactDict.TryGetValue(item.Key, out destFact))
                    {
                        XbrlContext context = srcInsDataTable.ContextFinder[item.Value[InsDataTable.IdxFieldContextRef].ToString()];
                        XmlElement destFactElement = (XmlElement)destFact.Tag;
                        XmlElement srcFactElement = (XmlElement)srcFact.Tag;
                        // Any difference in InnerText, including whitespace, overwrites the
                        // destination text.
                        if (destFactElement.InnerText != srcFactElement.InnerText)
                        {
                            destFactElement.InnerText = srcFactElement.InnerText;
                            InfoWriter.Log(logType.lt_Warnning, string.Format("修改Fact, elmName:{0} dimInfo:{1} contextRef{2}", srcFact.ElmName, context.DimInfo, context.EntityId), null);
                        }

                        // Decimals are compared only when both facts have the attribute.
                        if (destFactElement.HasAttribute("decimals") && srcFactElement.HasAttribute("decimals") && destFactElement.Attributes["decimals"].Value != srcFactElement.Attributes["decimals"].Value)
                        {
                            destFactElement.Attributes["decimals"].Value = srcFactElement.Attributes["decimals"].Value;
                            InfoWriter.Log(logType.lt_Warnning, string.Format("修改Fact, elmName:{0} dimInfo:{1} contextRef{2}", srcFact.ElmName, context.DimInfo, context.EntityId), null);
                        }
                        // Unit definitions are compared by string value. The unitRef is rewritten
                        // only when a destination unit with the source definition exists.
                        if (!string.IsNullOrEmpty(srcFact.UnitRef) && srcInsDataTable.UnitFinder[srcFact.UnitRef] != destInsDataTable.UnitFinder[destFact.UnitRef])
                        {
                            foreach (var unit in destInsDataTable.UnitFinder)
                            {
                                if (!unit.Value.Equals(srcInsDataTable.UnitFinder[srcFact.UnitRef]))
                                    continue;
                                destFactElement.Attributes["unitRef"].Value = unit.Key;
                                break;
                            }
                        }
                        
                        // 最后检查Lang属性
                        if (string.IsNullOrEmpty(srcFact.Lang))
                        {
                            // An empty source lang clears the destination's xml:lang.
                            if (destFactElement.HasAttribute("xml:lang"))
                                destFactElement.Attributes["xml:lang"].RemoveAll();
                        }
                        else
                        {
                            // CreateAttribute with the xml prefix binds the attribute to the XML
                            // namespace, so the new attribute is the standard xml:lang.
                            if (!destFactElement.HasAttribute("xml:lang"))
                                destFactElement.Attributes.Append(destFactElement.OwnerDocument.CreateAttribute("xml:lang"));
                            if (srcFact.Lang != destFactElement.Attributes["xml:lang"].Value)
                            {
                                // The value is copied from the source element's attribute, not
                                // from srcFact.Lang.
                                destFactElement.Attributes["xml:lang"].Value = srcFactElement.Attributes["xml:lang"].Value;
                                InfoWriter.Log(logType.lt_Warnning, string.Format("修改Fact xml:lang, elmName:{0} dimInfo:{1} contextRef{2} to{3}", srcFact.ElmName, context.DimInfo, context.EntityId, destFactElement.Attributes["xml:lang"].Value), null);
                            }
                        }
                       
                    }
                }
                // Step 4: facts that use a redundant context are repointed to the kept context,
                // and then each redundant context element is removed.
                InfoWriter.Log(logType.lt_Info, "============去除重复上下文===========", null);
                foreach (var item in destRowDict)
                {
                    XbrlFact fact = destFactDict[item.Key];
                    if (contextMapping.ContainsKey(fact.ContextRef))
                    {
                        //修改引用以及删除上下文
                        XmlElement factElement = (XmlElement)fact.Tag;
                        // The lookup uses the upper-cased id, as GetFactKey does.
                        XbrlContext context = destInsDataTable.ContextFinder[contextMapping[fact.ContextRef].ToUpper()];
                        factElement.Attributes["contextRef"].Value = context.ContextRef;
                        InfoWriter.Log(logType.lt_Warnning, string.Format("修改Fact的引用 elmName:{0} 从{1}到{2}", fact.ElmName, fact.ContextRef, context.ContextRef), null);
                    }
                }
                foreach(var item in contextMapping)
                {
                    // RemoveChild requires every redundant context to sit under the same parent as
                    // the first context.
                    XbrlContext context= destInsDataTable.ContextFinder[item.Key.ToUpper()];
                    contextParentNode.RemoveChild((XmlElement)context.Tag);
                }

                // ToList copies the children first, because removing from the live ChildNodes list
                // while enumerating it would change that list.
                foreach (XmlNode node in destXmlDoc.ChildNodes.Cast<XmlNode>().ToList())
                {
                    if (node.NodeType == XmlNodeType.Comment)
                        destXmlDoc.RemoveChild(node);
                }
                // destXmlDoc was loaded while the local taxonomy href was on disk. That href is
                // replaced by the destination's original one, unless there is no schemaRef or the
                // original href was empty.
                XmlNodeList nodeList = destXmlDoc.DocumentElement.GetElementsByTagName("link:schemaRef");
                if (nodeList.Count > 0 && !string.IsNullOrEmpty(srcTaxonomyScheme))
                {
                    nodeList[0].Attributes["xlink:href"].Value = srcTaxonomyScheme;
                }
                // The result goes to a new file; for example, a.xml becomes a-new.xml. A name
                // with another extension is saved over the destination itself.
                string destExt = Path.GetExtension(destFile);
                destXmlDoc.Save(destExt.Equals(".xml", StringComparison.OrdinalIgnoreCase) ? Path.ChangeExtension(destFile, null) + "-new" + destExt : destFile);
            }
            finally
            {
                _removeSameData = false;
            }
        }
        /// <summary>
        /// The key is ElmName|DimInfo|EntityId|StartDate|EndDate in upper case. For example,
        /// Revenue, dimA, E1, start and end give "REVENUE|DIMA|E1|START|END". The unit is not part
        /// of the key, so facts that differ only by unit share a key.
        /// </summary>
        private string GetFactKey(XbrlFact fact, Dictionary<string, XbrlContext> contextFinder, Dictionary<string, string> unitFinder)
        {
            XbrlContext context = contextFinder[fact.ContextRef.ToUpper()];
            string unitRef = string.IsNullOrEmpty(fact.UnitRef) ? "" : unitFinder[fact.UnitRef.ToUpper()];
            return string.Join("|", fact.ElmName, context.DimInfo, context.EntityId, context.StartDate, context.EndDate).ToUpper();
        }
        private InsDataTable LoadInsTable(string instFile, string taxonomyFileName,out string srcTaxonomyScheme)
        {
            srcTaxonomyScheme = null;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(instFile);
            XmlNodeList schemaRefNodeList = doc.DocumentElement.GetElementsByTagName("link:schemaRef");
            string strTax = null;
            try
            {
                if(schemaRefNodeList.Count > 0){
                    strTax = schemaRefNodeList[0].Attributes["xlink:href"].Value;
                    srcTaxonomyScheme = strTax;
                    schemaRefNodeList[0].Attributes["xlink:href"].Value = "file:///" + taxonomyFileName.Replace("\\", "/");
                }
                // Saved even when there is no schemaRef; in that case the re-serialized file is
                // left as it is.
                doc.Save(instFile);
                ParseXBRL(instFile);
                ParseInstance(instFile);
                return _insDataTable;
            }
            finally
            {
                if (schemaRefNodeList.Count > 0)
                {
                    // This restores the href and saves it, so on disk the instance keeps its
                    // original reference.
                    schemaRefNodeList[0].Attributes["xlink:href"].Value = strTax;
                    doc.Save(instFile);
                }
            }
        }

        private void DoDelWithError(Exception ex, XbrlFact fact, XbrlContext context, string unitref)
        {
            // Outside compare mode, duplicate facts stay in the XML.
            if (!_isCompareXBRL) return;
            InfoWriter.Log(logType.lt_Warnning, "数据重复", string.Format("删除fact, contextRef = {0} elmName:{1} unitRef{2}", context.ContextRef, fact.ElmName, unitref));
            XmlElement element = (XmlElement)fact.Tag;
            // Removes the duplicate fact element from the document being loaded, so the fact is
            // absent when the destination is saved.
            element.ParentNode.RemoveChild(element);
        }
        /// <summary>
        /// Writes the table as text. Rows are ordered by element name, dimension info, start time
        /// and end time. Each line holds the first ten columns separated by spaces and ends with
        /// CRLF.
        /// </summary>
        private void Write2DataFile(InsDataTable insDataTable, string fileName)
        {
            DataTable dt = insDataTable.InsTable;
            DataRow[] drs = dt.Select("", InsDataTable.FieldElmName + "," + InsDataTable.FieldDimInfo + "," + InsDataTable.FieldStartTime + "," + InsDataTable.FieldEndTime);
            // Deleting first makes OpenOrCreate start from an empty file.
            if (File.Exists(fileName)) File.Delete(fileName);
            using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    foreach (DataRow dr in drs)
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            if (i > 0) sw.Write(" ");
                            // Column 3 text longer than 20 characters is replaced by a fixed
                            // marker.
                            if (i == 3)
                            {
                                string cellText = dr[i].ToString();
                                if (cellText.Length > 20) sw.Write("too lang");
                                else
                                    sw.Write(cellText);
                            }
                            else
                                sw.Write(dr[i].ToString());
                        }
                        sw.Write("\r\n");
                    }
                }
            }
        }
    }
}
