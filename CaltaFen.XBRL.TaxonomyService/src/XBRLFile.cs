/*
 * Represents one file of a DTS and gives access to its DOM, its namespace declarations and the
 * schema components that belong to it. Its location is stored as a decoded, lower-cased path
 * relative to a root Uri supplied by the GetRootPath delegate, and every absolute form (URI, URL,
 * FileName) is rebuilt from that pair on demand. Component queries do not read the XML: they
 * filter the DTS-wide lists by reference equality with this file. The file tree is walked through
 * ChildNodes and XMLNodes, with a stack, a hash set and an instance flag keeping the recursive
 * walks from looping on cyclic references.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
#endregion
namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 类型说明:用于允许存在的文件类型
    /// </summary>
    [Serializable]
    public class XBRLFile
    {
        /// <summary>
        /// 文件所属DTS
        /// </summary>
        public DTS DTS { get; private set; }
        /// <summary>
        /// 文件类型
        /// </summary>
        public FileType Type { get; internal set; }
        /// <summary>
        /// 树的结点
        /// </summary>
        [NonSerialized]
        internal XmlNode Node;
        /// <summary>
        /// 相对于根文件的Uri地址
        /// </summary>
        string _relativeUri = null;
        /// <summary>
        /// 文件的相对Uri地址
        /// </summary>
        public string RelativeUri
        {
            // Stores the decoded, lower-cased form, so "Sub%20Dir/A.xsd" becomes "sub dir/a.xsd";
            // comparisons against RelativeUri elsewhere depend on this normalised text.
            set { _relativeUri = System.Web.HttpUtility.UrlDecode(value).ToLower(); }
            get { return _relativeUri; }
        }
        /// <summary>
        /// 文件的绝对Uri
        /// </summary>
        public Uri URI
        {
            // Builds a new Uri on every read by resolving the relative path against whatever root
            // the delegate returns at that moment, so a change of root moves every file with it.
            get { return new Uri(this.GetRootPath.Invoke(), this.RelativeUri); }
        }
        /// <summary>
        /// 获取taxonomy根地址方法
        /// </summary>
        public GetUri GetRootPath { get; private set; }

        /// <summary>
        /// 文件的绝对Uri地址
        /// </summary>
        public string URL { get { return URI.ToString(); } }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get { return System.Web.HttpUtility.UrlDecode(URI.Segments[URI.Segments.Length - 1]); } }
        /// <summary>
        /// 文件的DOM
        /// </summary>
        [NonSerialized]
        private XmlDataDocument _document = null;

        /// <summary>
        /// 文件的DOM
        /// </summary>
        public XmlDataDocument Document
        {
            // Loads lazily from URL only when no document has been assigned and a relative path
            // exists; otherwise it returns the stored instance, which may be null.
            get
            {
                if (_document == null && !string.IsNullOrEmpty(this._relativeUri))
                {
                    _document = new XmlDataDocument();
                    // With no resolver, loading does not fetch external DTDs or other referenced
                    // resources, so the file is parsed on its own.
                    _document.XmlResolver = null;
                    _document.Load(URL);
                }
                return this._document;
            }
            set { this._document = value; }
        }

        #region TargetNamespace

        /// <summary>
        /// 默认的前缀
        /// </summary>
        public string NamespacePrefix
        {
            get
            {
                // Returns the prefix that the root element binds to this file's target namespace,
                // or the empty string if no prefix declares it.
                return Document.DocumentElement.GetPrefixOfNamespace(this.FileNamespace);
            }
        }
        /// <summary>
        /// 命名空间
        /// </summary>
        private string _tarNamespace = null;
        /// <summary>
        /// 文件的命名空间
        /// </summary>
        public string FileNamespace
        {
            get
            {
                // Caches only a non-empty value: a schema without a targetNamespace attribute
                // yields the empty string and is re-read on every call.
                if (string.IsNullOrEmpty(_tarNamespace))
                {
                    _tarNamespace = this.Document.DocumentElement.GetAttribute("targetNamespace");
                }
                return _tarNamespace;
            }
        }
        #endregion

        /// <summary>
        /// 是否只读
        /// </summary>
        private bool _isReadOnlySetted = false;
        /// <summary>
        /// Backing value for ReadOnly. It is valid only once _isReadOnlySetted is true.
        /// </summary>
        private bool _isReadOnly = false;
        /// <summary>
        /// 是否只读
        /// </summary>
        public bool ReadOnly
        {
            // Computed once and cached, so setting IsEdit or moving the root after the first read
            // has no effect on the result.
            get
            {
                if (!this._isReadOnlySetted)
                {
                    // IsEdit takes priority over every other rule and makes the file writable.
                    if (this.IsEdit)
                    {
                        this._isReadOnly = false;
                    }
                    else if (this.Type == FileType.Schema && (this.RelativeUri.Contains(@"\") || this.RelativeUri.Contains(@"/")))
                    {
                        //目录内的所有Schema都不修改
                        this._isReadOnly = true;
                    }
                    else
                    {
                        //不是本地文件，属于只读
                        if (!this.URI.IsFile)
                        {
                            // Files reached over a non-file scheme (for example http) are treated
                            // as read-only.
                            this._isReadOnly = true;
                        }
                        else
                        {
                            // A local file is writable only when its local path contains the
                            // root's local path, so a file stored outside the taxonomy root
                            // directory stays read-only.
                            if (this.URI.LocalPath.Contains(this.GetRootPath.Invoke().LocalPath))
                            {
                                this._isReadOnly = false;
                            }
                            else
                            {
                                this._isReadOnly = true;
                            }
                        }
                    }
                    this._isReadOnlySetted = true;
                }
                return _isReadOnly;
            }
        }
        /// <summary>
        /// Forces ReadOnly to false, but only if it is set before ReadOnly is first read.
        /// </summary>
        public bool IsEdit = false;

        /// <summary>
        /// 基础结构的名称空间管理
        /// </summary>
        public XmlNamespaceManager NameSpaceMgr { get; private set; }

        /// <summary>
        /// 取得当前文件的下一级文件集合，子树集合
        /// </summary>      
        public List<XBRLFile> ChildNodes = new List<XBRLFile>();

        /// <summary>
        /// 从ChildNodes想起的子结点列表
        /// </summary>
        public List<XBRLFile> XMLNodes = new List<XBRLFile>();

        /// <summary>
        /// 创建文件实例
        /// </summary>
        /// <param name="dts">文件所属分类</param>
        /// <param name="uri">文件的本地Uri</param>
        /// <param name="linkType">文件类型</param>
        public XBRLFile(DTS dts, System.Uri uri, FileType linkType, GetUri getRootPath)
        {
            // Order matters here: GetRootPath must be assigned before RelativeUri, which calls it,
            // and Document before NameSpaceMgr, which uses its NameTable.
            this.DTS = dts;
            Type = linkType;
            // Because Document starts as an empty XmlDataDocument, the lazy load in its getter
            // only takes place after Document has been set back to null.
            this.Document = new XmlDataDocument();
            this.GetRootPath = getRootPath;
            // The path relative to the root is decoded here, and the RelativeUri setter decodes
            // and lower-cases it again.
            this.RelativeUri = System.Web.HttpUtility.UrlDecode(this.GetRootPath.Invoke().MakeRelativeUri(uri).OriginalString);
            this.NameSpaceMgr = new XmlNamespaceManager(Document.NameTable); //构造新的NS
        }
        /// <summary>
        /// 重写ToString方法，显示文件Url
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return URL;
        }

        /// <summary>
        /// 获取指定命名空间的前缀
        /// </summary>
        /// <param name="namespace">命名空间</param>
        /// <returns>指定命名空间的前缀</returns>
        public string GetPrefixOfNamespace(string @namespace)
        {
            // Both prefix lookups use the root element's declarations only, not those on nested
            // elements.
            return this.Document.DocumentElement.GetPrefixOfNamespace(@namespace);
        }

        /// <summary>
        /// 获取指定前缀的命名空间
        /// </summary>
        /// <param name="perfix"></param>
        /// <returns>指定前缀的命名空间</returns>
        public string GetNamespaceOfPrefix(string perfix)
        {
            return this.Document.DocumentElement.GetNamespaceOfPrefix(perfix);
        }

        /// <summary>
        /// 获取所有前缀和命名空间
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetAllPrefixNamespace()
        {
            Dictionary<string, string> collection = new Dictionary<string, string>();

            // Only prefixed declarations such as xmlns:xbrli are collected, keyed by the prefix.
            // The default xmlns attribute has an empty prefix and is skipped.
            foreach (var att in this.Document.DocumentElement.Attributes)
            {
                if ((att as XmlAttribute).Prefix == "xmlns")
                {
                    collection.Add((att as XmlAttribute).LocalName, (att as XmlAttribute).Value);
                }
            }
            return collection;
        }

        /// <summary>
        /// 修改命名空间和前缀
        /// </summary>
        /// <param name="oldPrefix">旧前缀</param>
        /// <param name="newPrefix">新前缀</param>
        /// <param name="namespaceURI">旧命名空间</param>
        public void ChangePrefixAndNamespace(string oldPrefix, string newPrefix, string namespaceURI)
        {
            // When the prefix is unchanged, the old declaration is kept and only its value is
            // overwritten, so the attribute and the manager entry are not removed first.
            if (oldPrefix != newPrefix)
            {
                this.Document.DocumentElement.RemoveAttribute("xmlns:" + oldPrefix);
                this.NameSpaceMgr.RemoveNamespace(oldPrefix, namespaceURI);
            }
            // The XML attribute and the namespace manager are updated together so that XPath
            // queries using NameSpaceMgr keep matching the prefixes written in the file.
            this.Document.DocumentElement.SetAttribute("xmlns:" + newPrefix, namespaceURI);
            this.NameSpaceMgr.AddNamespace(newPrefix, namespaceURI);

        }
        /// <summary>
        /// 添加前缀和命名空间
        /// </summary>
        /// <param name="prefix">前缀</param>
        /// <param name="namespaceURI">命名空间</param>
        public void AddPrefixAndNamespace(string prefix, string namespaceURI)
        {
            this.Document.DocumentElement.SetAttribute("xmlns:" + prefix, namespaceURI);
            this.NameSpaceMgr.AddNamespace(prefix, namespaceURI);
        }


        /// <summary>
        /// 移除命名空间和前缀
        /// </summary>
        /// <param name="prefix">前缀</param>
        public void RemovePrefixAndNamespace(string prefix)
        {
            this.Document.DocumentElement.RemoveAttribute("xmlns:" + prefix);
            // The namespace to drop is looked up in the manager rather than passed in, so the
            // manager entry is removed for whatever URI it currently maps the prefix to.
            this.NameSpaceMgr.RemoveNamespace(prefix, this.NameSpaceMgr.LookupNamespace(prefix));
        }


        /// <summary>
        /// 设置命名空间
        /// </summary>
        /// <param name="text">命名空间</param>
        public void SetTargetNamespace(string text)
        {
            // Each element declared in this file updates its prefix before the cached namespace
            // and the attribute change. While UpdatePrefix runs, FileNamespace still returns the
            // old value.
            foreach (Element i in this.DTS.ElementList)
            {
                if (i.XBRLFile == this)
                {
                    i.UpdatePrefix(text);
                }
            }
            this._tarNamespace = text;
            this.Document.DocumentElement.SetAttribute("targetNamespace", text);
        }
        /// <summary>
        /// 获取命名空间
        /// </summary>
        /// <returns>命名空间</returns>
        public string GetTargetNamespace()
        {
            return this.FileNamespace;
        }

        /// <summary>
        /// 获取指定角色文件类型
        /// </summary>
        /// <param name="role">角色</param>
        /// <returns>指定角色文件类型</returns>
        public static FileType FindFileType(string role)
        {
            // Maps the five standard linkbase roles to file types. A null role means no role was
            // given and maps to Other, and any other string throws.
            switch (role)
            {
                case "http://www.xbrl.org/2003/role/calculationLinkbaseRef":
                    return FileType.Calculation;
                case "http://www.xbrl.org/2003/role/definitionLinkbaseRef":
                    return FileType.Definition;
                case "http://www.xbrl.org/2003/role/labelLinkbaseRef":
                    return FileType.Label;
                case "http://www.xbrl.org/2003/role/referenceLinkbaseRef":
                    return FileType.Reference;
                case "http://www.xbrl.org/2003/role/presentationLinkbaseRef":
                    return FileType.Presentation;
                default:
                    if (role == null) return FileType.Other;
                    throw new TaxonomyServiceException("{0} 没有找到对应的类型。", role);
            }
        }
        /// <summary>
        /// 获取指定文件类型的角色url
        /// </summary>
        /// <param name="linkType">文件类型</param>
        /// <returns>文件类型的角色url</returns>
        public static string FindFileTypeText(FileType linkType)
        {
            // The inverse of FindFileType: Other maps back to null, so the two methods round-trip
            // for all six handled types.
            switch (linkType)
            {
                case FileType.Calculation:
                    return "http://www.xbrl.org/2003/role/calculationLinkbaseRef";
                case FileType.Definition:
                    return "http://www.xbrl.org/2003/role/definitionLinkbaseRef";
                case FileType.Label:
                    return "http://www.xbrl.org/2003/role/labelLinkbaseRef";
                case FileType.Reference:
                    return "http://www.xbrl.org/2003/role/referenceLinkbaseRef";
                case FileType.Presentation:
                    return "http://www.xbrl.org/2003/role/presentationLinkbaseRef";
                case FileType.Other:
                    return null;
                default:
                    throw new TaxonomyServiceException("{0} 没有找到对应的类型。", linkType);
            }
        }

        /// <summary>
        /// 取得element定义集合
        /// </summary>
        /// <returns>element定义集合</returns>
        public List<Element> GetElementDecls()
        {
            // Each Get*Decls method scans the whole DTS list and keeps the items whose XBRLFile is
            // this exact instance, so the cost grows with the size of the DTS, not of this file.
            List<Element> result = new List<Element>();
            if (this.DTS.ElementList == null) return result;
            foreach (Element i in this.DTS.ElementList)
            {
                if (i.XBRLFile == this)
                {
                    result.Add(i);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取属性定义集合
        /// </summary>
        /// <returns>属性定义集合</returns>
        public List<Attribute> GetAttrDecls()
        {
            List<Attribute> result = new List<Attribute>();
            if (this.DTS.AttributeList == null) return result;
            foreach (Attribute i in this.DTS.AttributeList)
            {
                if (i.XBRLFile == this)
                {
                    result.Add(i);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取简单类型集合
        /// </summary>
        /// <returns>简单类型集合</returns>
        public List<SimpleType> GetSimpleTypes()
        {
            List<SimpleType> result = new List<SimpleType>();
            if (this.DTS.SimpleTypeList == null) return result;
            foreach (SimpleType i in this.DTS.SimpleTypeList)
            {
                if (i.XBRLFile == this)
                {
                    result.Add(i);
                }
            }
            return result;
        }

        /// <summary>
        /// 复合类型
        /// </summary>
        /// <returns>复合类型集合</returns>
        public List<ComplexType> GetContentTypes()
        {
            List<ComplexType> result = new List<ComplexType>();
            // Unlike the element, attribute and simple-type queries, this one and the group
            // queries below do not return early when the DTS list is null.
            foreach (ComplexType i in this.DTS.ComplexTypeList)
            {
                if (i.XBRLFile == this)
                {
                    result.Add(i);
                }
            }
            return result;
        }



        /// <summary>
        /// 取得文件中简单类型的名称集合
        /// </summary>
        /// <returns>简单类型的名称集合</returns>
        public HashSet<string> GetSimpleTypeNames()
        {
            HashSet<string> result = new HashSet<string>();
            var stypes = GetSimpleTypes();
            foreach (var e in stypes)
            {
                // Adding to a HashSet collapses duplicate names into one entry.
                result.Add(e.Name);
            }
            return result;
        }

        /// <summary>
        /// 获取指定名称的复合类型是否为简单内容
        /// </summary>
        /// <param name="localName">类型名称</param>
        /// <returns>是否为简单内容</returns>
        public bool IsSimpleContent(string localName)
        {
            var contentTypes = GetContentTypes();
            foreach (var content in contentTypes)
            {
                // The first complex type whose Name matches decides the result. A null name or no
                // match returns false.
                if ((localName != null) && localName.Equals(content.Name))
                {
                    return content.GetContentType() == ComplexType.ContentType.SimpleContent;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取指定名称的复合类型是否为复合内容
        /// </summary>
        /// <param name="localName">类型名称</param>
        /// <returns>是否为复合内容</returns>
        public bool IsComplexContent(string localName)
        {
            var contentTypes = GetContentTypes();
            foreach (var content in contentTypes)
            {
                if ((localName != null) && localName.Equals(content.Name))
                {
                    return content.GetContentType() == ComplexType.ContentType.ComplexContent;
                }
            }
            return false;
        }

        /// <summary>
        /// 按名称取得文件中的简单类型
        /// </summary>
        /// <param name="str">简单类型名称</param>
        /// <returns>文件中的简单类型</returns>
        public SimpleType GetSimpleTypeByName(string str)
        {
            var simpleTypes = GetSimpleTypes();
            foreach (var simple in simpleTypes)
            {
                // Matches on Key rather than Name, unlike IsSimpleContent.
                if (str.Equals(simple.Key))
                {
                    return simple;
                }
            }
            return null;
        }

        /// <summary>
        /// 按全部类型名称取得文件中的复合类型
        /// </summary>
        /// <param name="fullName">全部类型名称</param>
        /// <returns>文件中的复合类型</returns>
        public ComplexType GetContentTypeByName(string fullName)
        {
            // Rejects a null or empty name before the search; a valid name that is not found
            // returns null.
            if (string.IsNullOrEmpty(fullName)) { throw new NullReferenceException(); }

            var contentTypes = GetContentTypes();
            foreach (var content in contentTypes)
            {
                if (fullName.Equals(content.Key))
                {
                    return content;
                }
            }
            return null;
        }

        /// <summary>
        /// 取得文件中属性组的集合
        /// </summary>
        /// <returns>属性组的集合</returns>
        public List<AttributeGroup> GetAttrGroupDecls()
        {
            List<AttributeGroup> result = new List<AttributeGroup>();
            foreach (AttributeGroup i in this.DTS.AttributeGroupList)
            {
                if (i.XBRLFile == this)
                {
                    result.Add(i);
                }
            }
            return result;
        }



        /// <summary>
        /// 获取组
        /// </summary>
        /// <returns> 组 </returns>
        public IEnumerable<Group> GetGroupDecls()
        {
            List<Group> result = new List<Group>();
            foreach (Group i in this.DTS.GroupList)
            {
                if (i.XBRLFile == this)
                {
                    result.Add(i);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取包含schema的目标命名空间
        /// </summary>
        /// <returns>包含schema的目标命名空间</returns>
        public string GetTargetNamespaceOfIncludingSchema()
        {
            // A schema with its own target namespace answers directly. Otherwise the search climbs
            // through parent schemas to borrow an including schema's namespace.
            string ns = this.GetTargetNamespace();
            if (!string.IsNullOrEmpty(ns)) { return ns; }
            return this.GetTargetNamespaceOfIncludingSchema_int(new Stack());
        }

        /// <summary>
        /// 获得包含 schema，目标命名空间为null 时，得到引用的目标命名空间
        /// </summary>
        /// <param name="stack">schema引用堆栈</param>
        /// <returns>包含schema的目标命名空间</returns>
        private string GetTargetNamespaceOfIncludingSchema_int(Stack stack)
        {
            string ns = GetTargetNamespace();
            if (!string.IsNullOrEmpty(ns)) { return ns; }
            // The stack holds the files on the current path, so a file met a second time ends that
            // branch with null instead of recursing forever.
            if (stack.Contains(this)) { return null; }

            stack.Push(this);
            try
            {
                // Only the first parent found is followed.
                List<XBRLFile> includingSchemas = GetParentSchemas();
                if (includingSchemas.Count > 0)
                    return includingSchemas[0].GetTargetNamespaceOfIncludingSchema_int(stack);
                else
                    return null;
            }
            finally
            {
                // Popping in finally keeps the stack matching the call path even if a lookup
                // throws.
                stack.Pop();
            }
        }
        private List<XBRLFile> GetParentSchemas()
        {
            List<XBRLFile> result = new List<XBRLFile>();
            var parentSchemas = this.GetParentSchemasSub();
            foreach (XBRLFile schema in parentSchemas)
            {
                // A file counts as a parent only if it is a ChildNodes owner and its
                // GetIncludedSchemas list also contains this file.
                if (schema.GetIncludedSchemas().Contains(this))
                    result.Add(schema);
            }
            return result;
        }
        public List<XBRLFile> GetParentSchemasSub()
        {
            List<XBRLFile> result = new List<XBRLFile>();

            // Scans every file the DTS knows and keeps those that list this file among their
            // ChildNodes.
            foreach (var schema in this.DTS.FileManager.AllFiles)
            {
                if (schema.ChildNodes.Contains(this))
                    result.Add(schema);
            }
            return result;
        }

        public List<XBRLFile> GetIncludedSchemas()
        {
            return new List<XBRLFile>();
        }

        /// <summary>
        /// 取得包含该schema文件的子树集合
        /// </summary>
        /// <returns>子树集合</returns>
        public List<XBRLFile> GetBaseSchemas()
        {
            return this.ChildNodes;
        }

        /// <summary>
        /// 是否正在取得后代schema
        /// </summary>
        [NonSerialized]
        private bool _walkingDescendants = false;
        /// <summary>
        /// 取得该schema的后代的schema文件集合
        /// </summary>
        /// <returns>后代的schema文件集合</returns>
        public List<XBRLFile> GetDescendantAndSelfSchemas()
        {
            // The list always starts with this file. If the walk re-enters this same instance
            // through a cycle, the inner call returns just [this] because of the flag.
            List<XBRLFile> newSchemas = new List<XBRLFile>();
            newSchemas.Add(this);
            if (_walkingDescendants) { return newSchemas; }
            // The flag is cleared in finally, so an exception does not leave the file stuck
            // returning only itself.
            _walkingDescendants = true;
            try
            {
                // One hash set is shared by all children in a call, so the cycle walk visits each
                // file at most once per call.
                HashSet<XBRLFile> hashSet = new HashSet<XBRLFile>();
                foreach (XBRLFile baseSchema in GetBaseSchemas())
                {
                    GetDescendantAndSelfSchemas(ref newSchemas, baseSchema, hashSet);
                }
            }
            finally
            {
                _walkingDescendants = false;
            }
            return newSchemas;
        }

        /// <summary>
        /// Example with A and B each in the other's ChildNodes: A's call reaches B, B's call
        /// reaches A and gets [A], so B returns [B, A]. That list contains A, so A's walk falls
        /// back to the cycle-safe XMLNodes traversal.
        /// </summary>
        private void GetDescendantAndSelfSchemas(ref List<XBRLFile> result, XBRLFile xbrlFile, HashSet<XBRLFile> hashSet)
        {
            List<XBRLFile> subs = xbrlFile.GetDescendantAndSelfSchemas();

            if (subs.Contains(this))
            {
                GetDescendantAndSelfSchemasSub(ref result, xbrlFile, hashSet);
            }
            else
            {
                // Without a cycle back to this file, the child's results are merged in order,
                // skipping any file already present.
                foreach (var item in subs)
                {
                    if (!result.Contains(item))
                    {
                        result.Add(item);
                    }
                }
            }
        }

        private void GetDescendantAndSelfSchemasSub(ref List<XBRLFile> result, XBRLFile xbrlFile, HashSet<XBRLFile> hashSet)
        {
            if (hashSet.Contains(xbrlFile))
            {
                return;
            }
            hashSet.Add(xbrlFile);

            if (!result.Contains(xbrlFile))
            {
                result.Add(xbrlFile);
            }

            // This walk follows XMLNodes rather than ChildNodes, and the hash set stops it at
            // files it has already seen.
            foreach (XBRLFile baseSchema in xbrlFile.XMLNodes)
            {
                GetDescendantAndSelfSchemasSub(ref result, baseSchema, hashSet);
            }
        }

        /// <summary>
        /// 获取指定目标命名空间的自身或后代schema文件
        /// </summary>
        /// <param name="namespaceStr">目标命名空间</param>
        /// <returns>自身或后代的schema文件</returns>
        public XBRLFile GetDescendantOrSelfSchema(string namespaceStr)
        {
            // A null or empty namespace throws. Otherwise the search covers this file first and
            // then its descendants, in the order GetDescendantAndSelfSchemas produces them.
            if (string.IsNullOrEmpty(namespaceStr)) { throw new NullReferenceException("命名空间为空"); }
            var schemas = GetDescendantAndSelfSchemas();
            foreach (var schema in schemas)
            {
                var ns = schema.GetTargetNamespace().Trim();
                // Namespaces are trimmed and compared ignoring case, so " urn:X " matches "urn:x".
                // The first match is returned, or null if none matches.
                if (namespaceStr.Equals(ns, StringComparison.OrdinalIgnoreCase))
                {
                    return schema;
                }
            }
            return null;
        }
    }
}
