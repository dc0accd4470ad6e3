/*
 * Builds and maintains the set of schema and linkbase files that make up a DTS, registering each
 * file once in DictFile under its RelativeUri, a path relative to the shared rootPath. Loading
 * starts at an entry schema (PointFile) and recursively follows xsd:import, link:linkbaseRef,
 * every xlink href inside a linkbase and the .xsd entries of its xsi:schemaLocation. Each file
 * registered since the last notification gathers in tempList, which Load, Create, ImportFile and
 * AdditionalLinkFile pass to InternalFileLoaded and then clear. Editing methods rewrite the entry
 * schema's XML and set IsEdit flags. SaveAs raises InternalFileSaveing, then writes the chosen
 * files under rootPath. Files reached over the network are cached under Config.XMLPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.XPath;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 文件管理器
    /// </summary>
    [Serializable]
    public class XBRLFileManager
    {
        /// <summary>
        /// DTS.
        /// </summary>
        internal DTS DTS;

        /// <summary>
        /// 文件加载事件.
        /// </summary>
        internal event FileOperationHandler InternalFileLoaded;

        /// <summary>
        /// 文件保存事件.
        /// </summary>
        internal event FileOperationHandler InternalFileSaveing;

        /// <summary>
        /// 集合XBRLFile
        /// </summary>
        internal Dictionary<string, XBRLFile> DictFile = new Dictionary<string, XBRLFile>();

        /// <summary>
        /// 入口文件
        /// </summary>
        public XBRLFile PointFile { get; internal set; }

        /// <summary>
        /// 外部应用标准文件集合
        /// </summary>
        public OtherFiles OtherFiles { get; internal set; }

        /// <summary>
        /// 临时集合.
        /// </summary>
        List<XBRLFile> tempList = new List<XBRLFile>();

        internal XBRLFileManager(DTS dts)
        {
            this.DTS = dts;
            // A placeholder root exists before any Load, because every XBRLFile receives a closure
            // that reads rootPath whenever it is evaluated.
            rootPath = new Uri("file://");
            this.OtherFiles = new OtherFiles();

            // The W3C XML Schema document is registered first. It is not cleared from tempList
            // here, so the first Load or Create also reports it to InternalFileLoaded listeners.
            XBRLFile schemaFile = CreateFile(new Uri("http://www.w3.org/2001/XMLSchema.xsd"), FileType.Schema);
            AnalyseFile(schemaFile);
        }

        /// <summary>
        /// 是否已编辑标记
        /// </summary>
        public bool IsEdit { get { return DictFile.Values.Any(t => t.IsEdit); } }

        /// <summary>
        /// 基准地址.
        /// </summary>
        Uri rootPath;


        /// <summary>
        /// 所有文件集合.
        /// </summary>
        /// <returns></returns>
        public List<XBRLFile> AllFiles
        {
            get { return DictFile.Values.ToList(); }
        }

        /// <summary>
        /// 加载XBRL扩展资源.
        /// </summary>
        /// <param name="xsdFile">xsd文件.</param>
        internal void Load(string xsdFile)
        {
            // The root is the folder of the entry schema: "C:\tax\a.xsd" minus the length of
            // "a.xsd" gives "C:\tax\".
            rootPath = new Uri(xsdFile.Substring(0, xsdFile.Length - Path.GetFileName(xsdFile).Length));

            PointFile = CreateFile(new Uri(xsdFile), FileType.Schema);
            AnalyseFile(PointFile);

            InternalFileLoaded(tempList);
            tempList.Clear();
        }

        /// <summary>
        /// 创建XBRL资源.
        /// </summary>
        internal void Create(string savePath)
        {
            // The template default.xsd is read while rootPath points at the template folder.
            // rootPath then moves to savePath, so the files resolved by AnalyseFile and every
            // later save are relative to the new project folder.
            rootPath = new Uri(this.DTS.Config.XMLPath + @"\");
            PointFile = CreateFile(new Uri(this.DTS.Config.XMLPath + @"\default.xsd"), FileType.Schema);
            rootPath = new Uri(savePath + @"\");
            // The copied template is marked edited so the first Save writes it even if nothing
            // else changes.
            PointFile.IsEdit = true;

            AnalyseFile(PointFile);

            InternalFileLoaded(tempList);
            tempList.Clear();
        }

        /// <summary>
        /// 创建一个链接文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public XBRLFile CreateLink(string fileName, FileType type)
        {
            LinkbaseRef linkbaseRef = new LinkbaseRef();
            // The new linkbase starts from the default.xml template and is placed under the
            // current root by its plain file name.
            XBRLFile file = new XBRLFile(this.DTS, new Uri(rootPath, fileName), type, () => rootPath);
            file.Document.Load(this.DTS.Config.XMLPath + @"\default.xml");
            linkbaseRef.Role = XBRLFile.FindFileTypeText(type);
            linkbaseRef.Href = HttpUtility.UrlPathEncode(fileName).ToLower();
            // The written linkbaseRef node is kept in file.Node; UpdateFileName edits its href
            // through it and RemoveFile detaches it.
            file.Node = NodeFactory.WriteXmlNode(typeof(LinkbaseRef), PointFile, linkbaseRef);
            file.IsEdit = true;
            PointFile.IsEdit = true;
            PointFile.XMLNodes.Add(file);

            // DictFileAdd also puts the file in tempList, but no event is raised here, so
            // listeners see it with the next Load, ImportFile or AdditionalLinkFile.
            DictFileAdd(file);
            return file;
        }


        /// <summary>
        /// 引入外部schema文件.
        /// </summary>
        /// <param name="path">绝对路径.</param>
        public void ImportFile(string path)
        {
            // Writes the schemaLocation as a path relative to the root rather than the absolute
            // path given.
            ImportFile(path, false);
        }

        /// <summary>
        /// 引入外部schema文件.
        /// </summary>
        /// <param name="path">绝对路径.</param>
        /// <param name="notModify">不修改.</param>
        public void ImportFile(string path, bool notModify)
        {
            // The schema is loaded before the checks below; if a check throws, the file has not
            // been registered anywhere.
            var file = this.CreateFile(new Uri(path), FileType.Schema);

            // The duplicate check looks only at the entry schema's direct imports, comparing URLs.
            if (PointFile.ChildNodes.Any(t => t.URL == file.URL))
                throw new TaxonomyServiceException("已经包含{0}的引用！", path);

            //判断新加入的模式文件是否与项目内的其他模式文件 使用同一元素的命名空间
            foreach (var oldFile in AllFiles)
            {
                // Every registered schema counts here, including the W3C XML Schema document added
                // by the constructor, so two schemas can never share a target namespace.
                if (oldFile.Type == FileType.Schema && file.FileNamespace.Equals(oldFile.FileNamespace, StringComparison.OrdinalIgnoreCase))
                    throw new TaxonomyServiceException("引入分类标准的元素命名空间已被其他模式文件使用，请修改！", path);
            }

            Import import = new Import();
            import.Namespace = file.FileNamespace;
            import.SchemaLocation = HttpUtility.UrlPathEncode(notModify ? path : file.RelativeUri);
            // With notModify the import keeps the caller's absolute path; otherwise it stores the
            // file's relative URI. Either form is URL-path-encoded.
            NodeFactory.WriteXmlNode(typeof(Import), PointFile, import);

            PointFile.ChildNodes.Add(file);

            PointFile.IsEdit = true;

            // Each prefix declared by the imported schema is copied onto the entry schema, so its
            // elements can use those prefixes.
            foreach (var nns in file.GetAllPrefixNamespace())
            {
                PointFile.AddPrefixAndNamespace(nns.Key, nns.Value);
            }

            // AnalyseFile registers the schema and, recursively, everything it imports or links,
            // before listeners are told.
            AnalyseFile(file);

            InternalFileLoaded(tempList);
            tempList.Clear();
        }

        /// <summary>
        /// 附加链接文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="type"></param>
        public void AdditionalLinkFile(string path, FileType type)
        {
            var uriRel = new UriAndRelative();
            uriRel.URI = new Uri(path);

            // A duplicate is any linkbase already attached to the entry schema with the same
            // absolute URI text.
            if (PointFile.XMLNodes.Any(t => t.URI.ToString() == uriRel.URI.ToString()))
                throw new TaxonomyServiceException("已经包含{0}的引用！", path);

            // The stored relative path is the decoded path from the root, e.g. root "C:/t/" and
            // path "C:/t/cal%20a.xml" give "cal a.xml". Unlike GetUriAndRelative, it is not
            // lowercased.
            uriRel.RelativeUri = HttpUtility.UrlDecode(rootPath.MakeRelativeUri(uriRel.URI).OriginalString);

            LinkbaseRef linkbaseRef = new LinkbaseRef();
            linkbaseRef.Role = XBRLFile.FindFileTypeText(type);
            linkbaseRef.Href = HttpUtility.UrlPathEncode(uriRel.RelativeUri);
            var node = NodeFactory.WriteXmlNode(typeof(LinkbaseRef), PointFile, linkbaseRef);

            // The linkbase is registered and analysed against the node just written, so its href
            // targets are loaded too.
            AnalyseLinkFile(uriRel, PointFile, node);

            InternalFileLoaded(tempList);
            tempList.Clear();

            PointFile.IsEdit = true;
        }

        /// <summary>
        /// 修改文件名称.
        /// </summary>
        /// <param name="file"></param>
        /// <param name="newName"></param>
        public void UpdateFileName(XBRLFile file, string newName)
        {
            if (file.ReadOnly)
                throw new TaxonomyServiceException("{0}文件为只读，不能修改！", file.URL);

            // Only the file-name part of the relative path is swapped: "sub/calc.xml" with
            // FileName "calc.xml" and newName "calc2.xml" becomes "sub/calc2.xml". Renaming to the
            // same name passes the duplicate check.
            string newRelative = file.RelativeUri.Replace(file.FileName, newName);
            if (newRelative != file.RelativeUri && DictFile.ContainsKey(newRelative))
                throw new TaxonomyServiceException("{0}文件已存在，不能修改！", newName);

            // The old URI and encoded relative path are captured first, because locator and
            // role-type rewrites below must find references written against the old location.
            var oldUri = file.URI;
            string oldRelativeUri = HttpUtility.UrlPathEncode(file.RelativeUri);
            if (file.Node != null)
            {
                // The linkbaseRef href in the entry schema is updated by replacing the encoded,
                // lowercased old file name with the new one.
                NodeBase.SetAttributes(file.Node, "xlink:href", NodeBase.GetAttributes(file.Node, "xlink:href").Replace(HttpUtility.UrlPathEncode(file.FileName).ToLower(), HttpUtility.UrlPathEncode(newName).ToLower()));
            }

            // The dictionary key follows RelativeUri, so the entry is removed here and re-added
            // under the new key at the end.
            DictFile.Remove(file.RelativeUri);

            file.RelativeUri = newRelative;

            // Only schemas are pointed at by locators and role types, so only a schema rename
            // rewrites the definition, presentation, calculation and label links.
            if (file.Type == FileType.Schema)
            {
                foreach (var dl in DTS.DefinitionLinkList)
                {
                    UpdateLinkFile(file, dl, oldUri);
                }

                foreach (var pl in DTS.PresentationLinkList)
                {
                    UpdateLinkFile(file, pl, oldUri);
                }

                foreach (var cl in DTS.CalculationLinkList)
                {
                    UpdateLinkFile(file, cl, oldUri);
                }

                foreach (var ll in DTS.LabelLinkList)
                {
                    UpdateLinkFile(file, ll, oldUri);
                }

                foreach (var r in DTS.RoleTypeList)
                {
                    string newRelativeUri = HttpUtility.UrlPathEncode(file.RelativeUri);
                    if (r.RelativeUri.Contains(oldRelativeUri))
                    {
                        // The old encoded path is used as a case-insensitive regex pattern on the
                        // role type's stored path, and the role type's own file is flagged for
                        // saving.
                        r.RelativeUri = Regex.Replace(r.RelativeUri, oldRelativeUri, newRelativeUri, RegexOptions.IgnoreCase);
                        r.XBRLFile.IsEdit = true;
                    }
                }
            }
            file.IsEdit = true;
            PointFile.IsEdit = true;
            // Re-registers the renamed file under its new key.
            DictFile.Add(file.RelativeUri, file);
        }

        /// <summary>
        /// Rewrites the locators in one role link that point at a renamed schema, then flags every
        /// file of that link as edited if any locator changed.
        /// </summary>
        private static void UpdateLinkFile(XBRLFile file, IRoleLink roleLink, Uri oldUri)
        {
            bool isEdited = false;
            foreach (Loc loc in roleLink.LocList)
            {
                if (loc != null && loc.Element != null)
                {
                    // The old target is expressed relative to the linkbase's own location and
                    // lowercased. For a linkbase at "root/cal.xml" and old schema "root/a.xsd"
                    // this gives "a.xsd", so href "a.xsd#cash" becomes "b.xsd#cash".
                    string regexUri = roleLink.GetFile().URI.MakeRelativeUri(oldUri).OriginalString.ToLower();
                    if (loc.Href.ToLower().Contains(regexUri))
                    {
                        string relativeUri = roleLink.GetFile().URI.MakeRelativeUri(file.URI).OriginalString;
                        loc.Href = Regex.Replace(loc.Href, regexUri, relativeUri, RegexOptions.IgnoreCase);
                        // The locator's stored relative path is refreshed from the element it
                        // resolves to.
                        loc.RelativeUri = loc.Element.RelativeUri;
                        isEdited = true;
                    }
                }
            }
            if (isEdited)
            {
                foreach (XBRLFile f in roleLink.GetFiles())
                {
                    f.IsEdit = true;
                }
            }
        }

        /// <summary>
        /// 移除链接文件.
        /// </summary>
        /// <param name="file">The nodeBase.</param>
        public void RemoveFile(XBRLFile file)
        {
            // Schemas cannot be removed through this method; only linkbases can.
            if (file.Type == FileType.Schema)
                throw new TaxonomyServiceException("只能删除链接库文件！");

            if (file.ReadOnly)
                throw new TaxonomyServiceException("{0}文件为只读，不能修改！", file.URL);

            DictFile.Remove(file.RelativeUri);
            PointFile.XMLNodes.Remove(file);

            // Detaches the linkbaseRef recorded in file.Node, so the file needs a Node set by
            // CreateLink or AnalyseLinkFile.
            file.Node.ParentNode.RemoveChild(file.Node);

            PointFile.IsEdit = true;
        }

        /// <summary>
        /// 回写临时文件至第三方文件，保存文件名不变.
        /// </summary>
        public void WriteBack()
        {
            // Selects every local file whose path lies under the root and hands them to the saving
            // listeners without writing anything to disk.
            List<XBRLFile> list = DictFile.Values.Where(t => t.URI.IsFile && t.URI.LocalPath.Contains(rootPath.LocalPath)).ToList();
            InternalFileSaveing(list);
        }

        /// <summary>
        /// 保存.
        /// </summary>
        public void Save()
        {
            SaveAs(rootPath.LocalPath, false);
        }

        /// <summary>
        /// 保存.
        /// </summary>
        /// <param name="forceSave">忽略IsEdit强制保存.</param>
        public void Save(bool forceSave)
        {
            SaveAs(rootPath.LocalPath, forceSave);
        }

        /// <summary>
        /// 另存为.
        /// </summary>
        /// <param name="path">另存路径.</param>
        public void SaveAs(string path)
        {
            SaveAs(path, false);
        }

        /// <summary>
        /// 另存为.
        /// </summary>
        /// <param name="path">另存路径.</param>
        /// <param name="forceSave">忽略IsEdit强制保存.</param>
        public void SaveAs(string path, bool forceSave)
        {
            // A trailing backslash is added so the path can match rootPath.LocalPath, which ends
            // in a separator.
            if (!path.EndsWith(@"\"))
                path += @"\";

            //强制全局写
            List<XBRLFile> files = null;
            // Saving to a new folder selects every local file under the old root. The root then
            // moves, so each file is written to the new folder at the same relative path.
            if (path != rootPath.LocalPath)
            {
                files = DictFile.Values.Where(t => t.URI.IsFile && t.URI.LocalPath.Contains(rootPath.LocalPath)).ToList();
                rootPath = new Uri(path);
            }
            else if (forceSave)
                files = DictFile.Values.Where(t => !t.ReadOnly).ToList();
            else
                files = DictFile.Values.Where(t => t.IsEdit).ToList();
            // Listeners see the selected files before anything is sorted or written.
            InternalFileSaveing(files);

            // Children of the entry schema's root are reordered by the tags annotation, import and
            // element.
            NodeBase.Sort(PointFile.Document.DocumentElement, new string[] { "xsd:annotation", "xsd:import", "xsd:element" });

            foreach (var file in files)
            {
                if (this.DTS.Config.IsCleanFile)
                    CleanFile(file);

                // The target path is resolved against the current root, and missing folders are
                // created first.
                string uriText = new Uri(rootPath, file.RelativeUri).LocalPath;
                Directory.CreateDirectory(Path.GetDirectoryName(uriText));
                file.Document.Save(uriText);
                // Clearing IsEdit after each write means the next plain Save skips this file until
                // it changes again.
                file.IsEdit = false;
            }
        }

        /// <summary>
        /// 清理多余文件命名空间
        /// </summary>
        /// <param name="file"></param>
        void CleanFile(XBRLFile file)
        {
            // Finds namespaces bound to more than one prefix. Prefixes whose namespace has a
            // single binding are never touched, even if unused.
            var list = (from t in file.GetAllPrefixNamespace() group t by t.Value into j where j.Count() > 1 select j);
            foreach (var group in list)
            {
                foreach (string key in group.Select(t => t.Key))
                {
                    // A duplicate prefix is dropped when "prefix:" appears nowhere in the root's
                    // inner XML. With "xbrli" and "x" bound to one URI and only "xbrli:" used, "x"
                    // is removed.
                    if (!file.Document.DocumentElement.InnerXml.Contains(key + ":"))
                        file.RemovePrefixAndNamespace(key);
                }
            }
        }


        /// <summary>
        /// 更改根uri
        /// </summary>
        /// <param name="directory"></param>
        public Uri UpdateRootPath(string directory)
        {
            // A trailing backslash makes the directory act as a base URI, so relative keys resolve
            // inside it.
            rootPath = new Uri(directory + @"\");
            return rootPath;
        }

        /// <summary>
        /// 是否包含文件
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool ContainsFile(string key)
        {
            return DictFile.ContainsKey(key);
        }

        /// <summary>
        /// 添加文件集合
        /// </summary>
        /// <param name="file"></param>
        private void DictFileAdd(XBRLFile file)
        {
            // The first file under a key wins. A later file with the same key is neither stored
            // nor reported to listeners.
            if (!DictFile.ContainsKey(file.RelativeUri))
            {
                tempList.Add(file);
                DictFile.Add(file.RelativeUri, file);
            }
        }

        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="linkType"></param>
        /// <returns></returns>
        private XBRLFile CreateFile(Uri uri, FileType linkType)
        {
            // The file gets a closure over rootPath rather than a fixed value, so it always sees
            // the root as it currently stands.
            XBRLFile file = new XBRLFile(this.DTS, uri, linkType, () => rootPath);

            string url = file.URL;

            try
            {
                // Non-loopback URIs, such as http ones, go through the local cache; local file
                // URIs are loaded directly.
                if (!file.URI.IsLoopback)
                {
                    string fileName = file.URL.Contains("http://") ? file.URL.Substring(7) : file.URL;
                    fileName = fileName.Replace("/", @"\");
                    //网络路径 文件保存到本地
                    string tempName = GetCachePath(fileName);
                    // A cached copy is preferred. Otherwise the document is downloaded and then
                    // saved into the cache for next time.
                    if (tempName != null && File.Exists(tempName))
                    {
                        file.Document.Load(tempName);
                    }
                    else
                    {
                        file.Document.Load(url);

                        if (tempName != null)
                        {
                            var path = Path.GetDirectoryName(tempName);
                            if (!Directory.Exists(path))
                                Directory.CreateDirectory(path);

                            file.Document.Save(tempName);
                        }
                    }
                }
                else
                {
                    //本地文件
                    file.Document.Load(url);
                }
            }
            catch
            {
                // On any load failure, the configured GetFilePath callback is asked for a
                // replacement path; without one, the original exception is rethrown.
                if ((this.DTS.Config.GetFilePath != null))
                {
                    string returnPath = this.DTS.Config.GetFilePath(url);

                    // The callback is asked again for as long as it returns a non-empty path that
                    // does not exist.
                    while (!string.IsNullOrEmpty(returnPath) && !File.Exists(returnPath))
                    {
                        returnPath = this.DTS.Config.GetFilePath(url);
                    }

                    //针对路径位置为空的情况一直执行的情况进行处理
                    if (string.IsNullOrEmpty(returnPath))
                    {
                        // An empty or null answer abandons the file and returns null to the
                        // caller.
                        return null;
                    }

                    //XmlDataDocument方便处理命名空间问题
                    file.Document = new XmlDataDocument();
                    file.Document.Load(returnPath);

                    // While no entry file exists yet, i.e. during the first load, the root moves
                    // to the chosen file's folder and the file is keyed by its bare file name.
                    if (PointFile == null)
                    {
                        UpdateRootPath(Path.GetDirectoryName(returnPath));
                        file.RelativeUri = Path.GetFileName(returnPath);
                    }

                    // A replacement for a remote file is written into the cache, so later loads of
                    // the same URL find it there.
                    if (!file.URI.IsLoopback)
                    {
                        string fileName = file.URL.Contains("http://") ? file.URL.Substring(7) : file.URL;
                        fileName = fileName.Replace("/", @"\");
                        //网络路径 文件保存到本地
                        string tempName = GetCachePath(fileName);

                        if (tempName != null)
                        {
                            var path = Path.GetDirectoryName(tempName);
                            if (!Directory.Exists(path))
                                Directory.CreateDirectory(path);

                            file.Document.Save(tempName);
                        }
                    }
                }
                else
                    throw;
            }

            return file;
        }

        /// <summary>
        /// 获取本地缓存路径，不在缓存目录内时返回null
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private string GetCachePath(string fileName)
        {
            // Both paths are normalised, so ".." segments are resolved before the prefix check.
            string basePath = Path.GetFullPath(this.DTS.Config.XMLPath + @"\");
            string tempName = Path.GetFullPath(basePath + fileName);
            // A name that escapes the cache folder yields null: XMLPath "C:\x" with "..\y.xsd"
            // gives "C:\y.xsd", which lacks the prefix "C:\x\". Callers then load without caching.
            if (!tempName.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                return null;
            return tempName;
        }

        /// <summary>
        /// 分析文件
        /// </summary>
        /// <param name="file">XSD文件.</param>
        private void AnalyseFile(XBRLFile file)
        {
            // An already registered file is skipped. Registering before recursing stops schemas
            // that import each other from looping.
            if (ContainsFile(file.RelativeUri))
                return;
            DictFileAdd(file);

            //解析依赖的schema文件
            foreach (XmlNode childNode in NodeBase.GetElementsByTagName(file.Document, "xsd:import"))
            {
                // Imports without a schemaLocation name only a namespace and are ignored.
                if (childNode.Attributes["schemaLocation"] == null)
                    continue;
                var uriRel = GetUriAndRelative(file.URI, childNode.Attributes["schemaLocation"].Value);

                //加载外部schema文件
                if (!ContainsFile(uriRel.RelativeUri))
                {
                    var newFile = CreateFile(uriRel.URI, FileType.Schema);
                    AnalyseFile(newFile);
                }

                // The child is taken from DictFile, so a schema reached from several places is one
                // shared object.
                file.ChildNodes.Add(DictFile[uriRel.RelativeUri]);
            }

            //解析依赖的link文件
            foreach (XmlNode linkbaseRef in NodeBase.GetElementsByTagName(file.Document, "link:linkbaseRef"))
            {
                // Each linkbaseRef href is resolved against this schema's URI.
                AnalyseLinkFile(GetUriAndRelative(file.URI, linkbaseRef.Attributes["xlink:href"].Value), file, linkbaseRef);
            }
        }

        /// <summary>
        /// 解析link文件
        /// </summary>
        /// <param name="uriRel"></param>
        /// <param name="xsdFile"></param>
        /// <param name="node"></param>
        private void AnalyseLinkFile(UriAndRelative uriRel, XBRLFile xsdFile, XmlNode node)
        {
            XBRLFile otherFile = null;
            // A known linkbase is reused; a new one gets its FileType from the xlink:role of the
            // referencing node.
            if (!ContainsFile(uriRel.RelativeUri))
            {
                otherFile = CreateFile(uriRel.URI, FileType.Other);
                otherFile.Type = XBRLFile.FindFileType(NodeBase.GetAttributes(node, "xlink:role"));
                DictFileAdd(otherFile);
            }
            else
            {
                otherFile = DictFile[uriRel.RelativeUri];
            }
            xsdFile.XMLNodes.Add(otherFile);
            // The node that references the linkbase is stored on it, replacing any earlier one.
            otherFile.Node = node;


            HashSet<string> hrefDic = new HashSet<string>();
            RecursiveHref(otherFile.Document.ChildNodes, ref hrefDic);

            //解析链接文件中的隐藏schema文件
            var schemaLocations = (NodeBase.GetAttributes(otherFile.Document.DocumentElement, "xsi:schemaLocation") ?? string.Empty).Split(' ');
            foreach (string sl in schemaLocations)
            {
                if (sl.ToLower().EndsWith(".xsd") && !hrefDic.Contains(sl))
                    hrefDic.Add(sl);
            }
            // Each referenced document not yet registered is loaded as a schema, listed in
            // OtherFiles and analysed recursively.
            foreach (string hrefStr in hrefDic)
            {
                var uri = GetUriAndRelative(otherFile.URI, hrefStr);

                //加载外部schema文件
                if (!ContainsFile(uri.RelativeUri))
                {
                    var newFile = CreateFile(uri.URI, FileType.Schema);
                    this.OtherFiles.Add(newFile);
                    AnalyseFile(newFile);
                }
            }
        }

        /// <summary>
        /// 递归获取所有的href
        /// </summary>
        /// <param name="childNodes"></param>
        /// <param name="hrefDic"></param>
        private void RecursiveHref(XmlNodeList childNodes, ref HashSet<string> hrefDic)
        {
            foreach (XmlNode node in childNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    if (node.Attributes != null)
                    {
                        // Both the XBRL 2003 XLink namespace and the W3C XLink namespace are
                        // checked for href.
                        var attr = node.Attributes["href", "http://www.xbrl.org/2003/XLink"];

                        if (attr == null)
                            attr = node.Attributes["href", "http://www.w3.org/1999/xlink"];

                        if (attr != null)
                        {
                            // Only the document part is kept: "a.xsd#cash" becomes "a.xsd".
                            string href = attr.Value.Split('#')[0];

                            if (!hrefDic.Contains(href))
                                hrefDic.Add(href);

                            // Children are searched whether or not the element had an href; the
                            // continue only avoids searching them twice.
                            RecursiveHref(node.ChildNodes, ref hrefDic);

                            continue;
                        }
                    }
                    RecursiveHref(node.ChildNodes, ref hrefDic);
                }
            }
        }

        /// <summary>
        /// 获取uri和相对路径
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private UriAndRelative GetUriAndRelative(Uri parent, string value)
        {
            UriAndRelative nameAndRelative = new UriAndRelative();
            // The value is URL-decoded and resolved against the referencing file.
            nameAndRelative.URI = new Uri(parent, HttpUtility.UrlDecode(value));
            nameAndRelative.RelativeUri = HttpUtility.UrlDecode(rootPath.MakeRelativeUri(nameAndRelative.URI).OriginalString).ToLower();
            return nameAndRelative;
        }

        /// <summary>
        /// 获得指定命名空间的文件.
        /// </summary>
        /// <param name="nameSpace">The name space.</param>
        public XBRLFile GetFileByNameSpace(string nameSpace)
        {
            if (string.IsNullOrEmpty(nameSpace))
                return null;
            // Returns the first file whose namespace matches, ignoring case, in dictionary order;
            // null or empty input yields null.
            foreach (var item in this.AllFiles)
            {
                if (nameSpace.Equals(item.FileNamespace, StringComparison.OrdinalIgnoreCase))
                    return item;
            }


            return null;
        }

        /// <summary>
        /// UrlModel.
        /// </summary>
        [Serializable]
        private class UriAndRelative
        {
            /// <summary>
            /// Absolute location used for loading.
            /// </summary>
            public Uri URI;

            /// <summary>
            /// Lowercased root-relative path used as the DictFile key.
            /// </summary>
            public string RelativeUri;
        }
    }

    /// <summary>
    /// 外部应用标准文件集合
    /// </summary>
    public class OtherFiles : List<XBRLFile>
    {
        /// <summary>
        /// Rebuilds the namespace list from the current items. The list stays unchanged between
        /// calls, so additions are not reflected until this runs.
        /// </summary>
        internal void UpdateDic()
        {
            _fileNamespaceList.Clear();
            foreach (var item in this)
            {
                _fileNamespaceList.Add(item.FileNamespace);
            }
        }

        /// <summary>
        /// 获取已经加载的分类标准文件的命名空间
        /// </summary>
        /// <returns></returns>
        public List<string> GetFileNamespaces()
        {
            // Returns the internal list itself, so callers see later UpdateDic results through it.
            return _fileNamespaceList;
        }

        private List<string> _fileNamespaceList = new List<string>();
    }
}
