/*
 * Models XBRL extended links as lists of locators and arcs, where each arc joins a from label to a
 * to label. RoleLink stores LocList and ArcList and builds four lookup dictionaries from them on
 * first use. UpdateDict rebuilds those dictionaries and must run after the lists change. Links of
 * one role loaded from several files are merged into one with MergeData, which remembers each
 * locator's file, and GetMultiRoleLink splits them back into one link per file for saving.
 * ResourceLink adds a resource list that follows the same merge, removal and split rules; the
 * remaining classes are the definition and label links, their arcs, role and arcrole references
 * and arcrole declarations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 弧：从From标签（Loc）指向To标签（Loc或资源）
    /// </summary>
    [Serializable]
    public abstract class Arc : NodeBase, IXBRLFilePropertie
    {
        /// <summary>
        /// Decides which file an arc is saved to when GetMultiRoleLink splits a merged link; an arc
        /// with no file goes to the first, main file.
        /// </summary>
        public XBRLFile XBRLFile { get; set; }

        /// <summary>
        /// 所属的链接
        /// </summary>
        public IRoleLink RoleLink { get; set; }

        [NodeSet("xlink:type")]
        public XlinkTypeEnum Type { get; set; }

        [NodeSet("xlink:arcrole")]
        public string Arcrole { get; set; }

        [NodeSet("xlink:from")]
        public string From { get; set; }

        [NodeSet("xlink:to")]
        public string To { get; set; }

        /// <summary>
        /// An arc is told apart by its from and to labels.
        /// </summary>
        public string Key
        {
            // For From "loc_A" and To "loc_B" the key is "loc_A-loc_B"; two arcs between the same
            // pair share a key whatever their arcrole.
            get { return From + "-" + To; }
        }

        [NodeSet("xlink:title")]
        public string Title { get; set; }

        [NodeSet("order")]
        public decimal Order { get; set; }

        [NodeSet("use")]
        public string Use { get; set; }

        [NodeSet("priority")]
        public int? Priority { get; set; }

        [NodeSet("xbrldt:closed")]
        public string Closed { get; set; }

        [NodeSet("xbrldt:contextElement")]
        public string ContextElement { get; set; }

        /// <summary>
        /// 代码中新建的弧：xlink:type为arc，order为1，文件取链接的文件
        /// </summary>
        protected void Init(IRoleLink link, Loc parentLoc, string to)
        {
            // RoleLink is set first because GetLoc and GetParentLoc resolve labels through it.
            RoleLink = link;
            // May be null when the link itself was created without a writable file.
            XBRLFile = link.GetFile();
            Type = XlinkTypeEnum.arc;
            From = parentLoc.Label;
            To = to;
            Order = 1;
            // Must run after From and To are assigned, since the title is built from them, e.g.
            // "loc_A to loc_B".
            Title = GenerateTitle();
        }

        /// <summary>
        /// To所指的Loc（指向资源时为null）
        /// </summary>
        public Loc GetLoc()
        {
            // Looks the label up in the link's locator index, so it returns null when To names a
            // resource, when no locator has that label, or when To is null.
            return RoleLink.GetLoc(To);
        }

        /// <summary>
        /// From所指的Loc
        /// </summary>
        public Loc GetParentLoc()
        {
            return RoleLink.GetLoc(From);
        }

        public string GenerateTitle()
        {
            return From + " to " + To;
        }
    }

    /// <summary>
    /// 扩展链接：一个角色下的Loc与弧
    /// </summary>
    [Serializable]
    public abstract class RoleLink<TArc> : IRoleLink, IMultiFileSave, IXBRLFilePropertie
        where TArc : Arc
    {
        /// <summary>
        /// Not serialized: after deserialization DTS is null until set again, and RoleText then
        /// falls back to the role URI.
        /// </summary>
        [NonSerialized]
        private DTS _dts;

        /// <summary>
        /// The four indexes are not serialized; they stay null until the first lookup, which
        /// rebuilds all of them through UpdateDict.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, Loc> _locDict;

        /// <summary>
        /// Has no lazy property of its own; GetArcByRelativeUri reads it only after reading
        /// UriDict, which ensures it exists because UpdateDict assigns all four dictionaries
        /// together.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, List<Arc>> _fromDict;

        [NonSerialized]
        private Dictionary<string, List<Arc>> _toDict;

        [NonSerialized]
        private Dictionary<string, List<string>> _uriDict;

        /// <summary>
        /// 合并后的来源文件，第一个为主文件
        /// </summary>
        private List<XBRLFile> _files;

        /// <summary>
        /// 合并时记录各Loc的来源文件
        /// </summary>
        [NonSerialized]
        private Dictionary<Loc, XBRLFile> _locFiles;

        public DTS DTS
        {
            get { return _dts; }
            set { _dts = value; }
        }

        public XBRLFile XBRLFile { get; set; }

        public FileType LinkType { get; set; }

        [NodeSet("xlink:type")]
        public XlinkTypeEnum Type { get; set; }

        [NodeSet("xlink:role")]
        public string Role { get; set; }

        [NodeSet("id")]
        public string ID { get; set; }

        [NodeSet("xml:lang")]
        public string Lang { get; set; }

        [NodeSet("xlink:title")]
        public string Title { get; set; }

        [NodeSet(typeof(Loc))]
        public NodeCollection<Loc> LocList { get; set; }

        public virtual NodeCollection<TArc> ArcList { get; set; }

        /// <summary>
        /// 角色的显示文本，没有角色类型时为角色URI
        /// </summary>
        public string RoleText
        {
            get
            {
                // The first declared role type with a matching URI supplies the text; with no DTS
                // or no match the raw Role is returned.
                RoleType roleType = DTS == null ? null : DTS.RoleTypeList.FirstOrDefault(t => t.RoleURI == Role);
                return roleType == null ? Role : roleType.Text;
            }
        }

        /// <summary>
        /// 代码中新建的链接，文件取DTS中第一个可写的同类型文件
        /// </summary>
        protected void Init(DTS dts, FileType type, string role)
        {
            DTS = dts;
            LinkType = type;
            Role = role;
            Type = XlinkTypeEnum.extended;
            LocList = new NodeCollection<Loc>();
            ArcList = new NodeCollection<TArc>();
            // Picks the first writable file of the link's type; with a null DTS or no such file
            // XBRLFile stays null and the link starts with no source files.
            if (dts != null)
                XBRLFile = dts.FileManager.AllFiles.FirstOrDefault(t => t.Type == type && !t.ReadOnly);
            _files = new List<XBRLFile>();
            if (XBRLFile != null)
                _files.Add(XBRLFile);
        }

        public virtual XBRLFile GetFile()
        {
            return XBRLFile;
        }

        public virtual List<XBRLFile> GetFiles()
        {
            // When _files was never set by Init, MasterInit or a split, it is seeded from XBRLFile
            // alone; the same list object is returned each time, and MergeData appends to it.
            if (_files == null)
                _files = XBRLFile == null ? new List<XBRLFile>() : new List<XBRLFile> { XBRLFile };
            return _files;
        }

        public List<Arc> GetAllArc()
        {
            // Builds a new list on each call, typed as the base Arc so every link type can be
            // handled alike; a null ArcList gives an empty list.
            return ArcList == null ? new List<Arc>() : ArcList.Cast<Arc>().ToList();
        }

        public Loc GetLoc(string label)
        {
            Loc loc = null;
            // The null check comes first because Dictionary lookups reject null keys; reading
            // LocDict builds the indexes if needed.
            if (label != null)
                LocDict.TryGetValue(label, out loc);
            return loc;
        }

        /// <summary>
        /// 从该元素（相对路径）的Loc出发的弧
        /// </summary>
        public List<Arc> GetArcByRelativeUri(string relativeUri)
        {
            var result = new List<Arc>();
            List<string> labels;
            // Several locators may point to the same element under different labels, so all of
            // their labels are followed; labels "a" and "a_2" for one URI yield the arcs starting
            // at both.
            if (relativeUri != null && UriDict.TryGetValue(relativeUri, out labels))
            {
                foreach (string label in labels)
                {
                    List<Arc> arcs;
                    if (_fromDict.TryGetValue(label, out arcs))
                        result.AddRange(arcs);
                }
            }
            return result;
        }

        /// <summary>
        /// 指向该标签的弧
        /// </summary>
        public List<Arc> GetArcByTo(string label)
        {
            List<Arc> arcs;
            if (label != null && ToDict.TryGetValue(label, out arcs))
                return new List<Arc>(arcs);
            return new List<Arc>();
        }

        /// <summary>
        /// 没有弧指向的Loc（每个标签一个）
        /// </summary>
        public List<Loc> GetRootLoc()
        {
            var result = new List<Loc>();
            var seen = new HashSet<string>();
            foreach (Loc loc in LocList)
            {
                // A locator is a root when no arc's To uses its label; the seen set keeps one
                // locator per label when merged files repeat a label.
                if (!ToDict.ContainsKey(loc.Label) && seen.Add(loc.Label))
                    result.Add(loc);
            }
            return result;
        }

        private Dictionary<string, Loc> LocDict
        {
            get
            {
                // The first read of any of the three index properties rebuilds all four
                // dictionaries.
                if (_locDict == null)
                    UpdateDict();
                return _locDict;
            }
        }

        private Dictionary<string, List<Arc>> ToDict
        {
            get
            {
                if (_toDict == null)
                    UpdateDict();
                return _toDict;
            }
        }

        private Dictionary<string, List<string>> UriDict
        {
            get
            {
                if (_uriDict == null)
                    UpdateDict();
                return _uriDict;
            }
        }

        /// <summary>
        /// 重建标签、弧的索引，并把Loc、弧、资源关联到本链接
        /// </summary>
        public virtual void UpdateDict()
        {
            // Everything is rebuilt from the lists and nothing updates the indexes incrementally,
            // so any direct edit of LocList or ArcList needs a call here before the next lookup.
            _locDict = new Dictionary<string, Loc>();
            _fromDict = new Dictionary<string, List<Arc>>();
            _toDict = new Dictionary<string, List<Arc>>();
            _uriDict = new Dictionary<string, List<string>>();
            if (LocList == null)
                LocList = new NodeCollection<Loc>();
            if (ArcList == null)
                ArcList = new NodeCollection<TArc>();
            foreach (Loc loc in LocList)
            {
                // The owner is set for every locator, including unlabeled ones that are left out
                // of the indexes.
                loc.RoleLink = this;
                if (loc.Label == null)
                    continue;
                // With duplicate labels, the first locator in the list is the one GetLoc returns.
                if (!_locDict.ContainsKey(loc.Label))
                    _locDict.Add(loc.Label, loc);
                if (loc.RelativeUri != null)
                {
                    List<string> labels;
                    // Groups labels by the locator's relative URI without repeats; two locators
                    // for one element under labels "a" and "a_1" give one entry listing both.
                    if (!_uriDict.TryGetValue(loc.RelativeUri, out labels))
                        _uriDict.Add(loc.RelativeUri, labels = new List<string>());
                    if (!labels.Contains(loc.Label))
                        labels.Add(loc.Label);
                }
            }
            foreach (TArc arc in ArcList)
            {
                // Arcs are re-owned too, which matters after MergeData brings in arcs from another
                // link.
                arc.RoleLink = this;
                AddTo(_fromDict, arc.From, arc);
                AddTo(_toDict, arc.To, arc);
            }
        }

        private static void AddTo(Dictionary<string, List<Arc>> dict, string key, Arc arc)
        {
            // Arcs with a null From or To are left out of that index.
            if (key == null)
                return;
            List<Arc> arcs;
            if (!dict.TryGetValue(key, out arcs))
                dict.Add(key, arcs = new List<Arc>());
            arcs.Add(arc);
        }

        /// <summary>
        /// 删除from到to的弧；不再被弧引用的Loc（及资源）一并删除
        /// </summary>
        public virtual void RemoveItem(string to, string from)
        {
            // Removes every arc with exactly this pair, duplicates included; arcs go first so the
            // checks below see whether any remaining arc still uses each label. Note the parameter
            // order is to, then from.
            ArcList.RemoveAll(t => t.To == to && t.From == from);
            RemoveUnused(to);
            RemoveUnused(from);
            // The removals bypass the indexes, so they are rebuilt last.
            UpdateDict();
        }

        protected bool IsReferenced(string label)
        {
            // Scans ArcList directly rather than the indexes, so it is correct before UpdateDict
            // runs.
            return ArcList.Any(t => t.From == label || t.To == label);
        }

        protected virtual void RemoveUnused(string label)
        {
            if (!IsReferenced(label))
                LocList.RemoveAll(t => t.Label == label);
        }

        /// <summary>
        /// 加载后初始化：记录来源文件并建立索引
        /// </summary>
        public virtual void MasterInit()
        {
            // A later load runs this again on links already merged; their files are kept.
            if (_files == null)
                _files = XBRLFile == null ? new List<XBRLFile>() : new List<XBRLFile> { XBRLFile };
            // Also attaches every locator and arc to this link, which their label lookups need.
            UpdateDict();
        }

        /// <summary>
        /// 合并同一角色的另一链接（来自其它文件）
        /// </summary>
        public virtual void MergeData(IMultiFileSave other)
        {
            // The other link must be the same RoleLink<TArc> type; the cast throws otherwise.
            var link = (RoleLink<TArc>)other;
            // On the first merge every locator already held is recorded as coming from this link's
            // own file; later merges keep adding to the same map.
            if (_locFiles == null)
                _locFiles = LocList.ToDictionary(t => t, t => XBRLFile);
            foreach (Loc loc in link.LocList)
            {
                // Incoming locators are recorded with the other link's file, so GetMultiRoleLink
                // can send each back there.
                _locFiles[loc] = link.XBRLFile;
            }
            LocList.AddRange(link.LocList);
            // The other link's locator and arc objects are appended to these lists rather than
            // recreated.
            ArcList.AddRange(link.ArcList);
            foreach (XBRLFile file in link.GetFiles())
            {
                // Calling GetFiles ensures _files is non-null before the Add; a file already
                // listed is skipped, so the main file stays first.
                if (!GetFiles().Contains(file))
                    _files.Add(file);
            }
            // Rebuilds the indexes and makes this link the owner of the incoming items.
            UpdateDict();
        }

        /// <summary>
        /// 保存用：每个来源文件一个链接，只含该文件中的弧、资源和它们引用的Loc
        /// </summary>
        public List<IRoleLink> GetMultiRoleLink()
        {
            List<XBRLFile> files = GetFiles();
            // With zero or one source file no split is needed and the link is saved as it is.
            if (files.Count <= 1)
                return new List<IRoleLink> { this };
            var result = new List<IRoleLink>();
            // Labels used by any arc in the whole merged link, used to spot new locators that no
            // arc references.
            var used = new HashSet<string>(ArcList.SelectMany(t => new[] { t.From, t.To }));
            foreach (XBRLFile file in files)
            {
                // Each part is a new instance of the runtime type made through its public
                // parameterless constructor, with the link's attributes copied over.
                var part = (RoleLink<TArc>)Activator.CreateInstance(GetType());
                part.DTS = DTS;
                part.XBRLFile = file;
                part.LinkType = LinkType;
                part.Type = Type;
                part.Role = Role;
                part.ID = ID;
                part.Lang = Lang;
                part.Title = Title;
                // A part has a single source file, so splitting it again would return it
                // unchanged.
                part._files = new List<XBRLFile> { file };
                bool master = file == files[0];
                part.ArcList = new NodeCollection<TArc>();
                // Arcs follow their own file; arcs with no file, such as those created in code, go
                // to the main file.
                part.ArcList.AddRange(ArcList.Where(t => t.XBRLFile == file || (master && t.XBRLFile == null)));
                // Resource link types copy their resources here; for a plain link this does
                // nothing.
                part.SplitResources(this, file, master);
                // Labels used at either end of this part's arcs.
                var labels = new HashSet<string>(part.ArcList.SelectMany(t => new[] { t.From, t.To }));
                part.LocList = new NodeCollection<Loc>();
                var hrefs = new HashSet<string>();
                // Loaded locators go back to their own file; new ones to the file whose arcs use
                // them, or to the main file when no arc does.
                foreach (Loc loc in LocList)
                {
                    XBRLFile locFile;
                    // Worked case with files A (main) and B: a locator loaded from B is kept only
                    // in B's part, a new locator used by an arc of B goes to B, and a new locator
                    // that no arc uses goes to A. Without a _locFiles map, as for a link that was
                    // never merged, only the label rule applies.
                    bool keep = _locFiles != null && _locFiles.TryGetValue(loc, out locFile)
                        ? locFile == file
                        : labels.Contains(loc.Label) || (master && !used.Contains(loc.Label));
                    // One locator per label and href within a part, so the same locator merged
                    // twice is written once.
                    if (keep && hrefs.Add(loc.Label + "|" + loc.Href))
                        part.LocList.Add(loc);
                }
                // An arc of this file may use a locator loaded from another file.
                foreach (string label in labels.Where(t => !part.LocList.Any(l => l.Label == t)).ToList())
                {
                    // GetLoc returns the first locator indexed under the label; resource labels
                    // have no locator, so GetLoc returns null and they are skipped.
                    Loc loc = GetLoc(label);
                    if (loc != null)
                        part.LocList.Add(loc);
                }
                result.Add(part);
            }
            return result;
        }

        /// <summary>
        /// 拆分保存时复制属于该文件的资源
        /// </summary>
        protected virtual void SplitResources(RoleLink<TArc> source, XBRLFile file, bool master)
        {
        }
    }

    /// <summary>
    /// 带资源（标签、参考等）的扩展链接
    /// </summary>
    [Serializable]
    public abstract class ResourceLink<TArc, TRes> : RoleLink<TArc>, IResourceLink
        where TArc : Arc
        where TRes : Resource
    {
        public virtual NodeCollection<TRes> ResourceList { get; set; }

        public List<Resource> GetAllResource()
        {
            return ResourceList == null ? new List<Resource>() : ResourceList.Cast<Resource>().ToList();
        }

        public override void UpdateDict()
        {
            // Base first, so locator and arc ownership and the indexes are done before resources
            // are re-owned; a null ResourceList becomes empty.
            base.UpdateDict();
            if (ResourceList == null)
                ResourceList = new NodeCollection<TRes>();
            foreach (TRes res in ResourceList)
            {
                res.RoleLink = this;
            }
        }

        protected override void RemoveUnused(string label)
        {
            base.RemoveUnused(label);
            // Runs after the base has removed unused locators; a label that no arc still uses
            // loses its resources as well, such as a label resource whose only arc was removed.
            if (!IsReferenced(label))
                ResourceList.RemoveAll(t => t.Label == label);
        }

        public override void MergeData(IMultiFileSave other)
        {
            // Resources are appended before base.MergeData so that its closing UpdateDict also
            // re-owns them.
            ResourceList.AddRange(((ResourceLink<TArc, TRes>)other).ResourceList);
            base.MergeData(other);
        }

        protected override void SplitResources(RoleLink<TArc> source, XBRLFile file, bool master)
        {
            // Mirrors the arc rule: the resources of this file, plus resources with no file for
            // the main file.
            ResourceList = new NodeCollection<TRes>();
            ResourceList.AddRange(((ResourceLink<TArc, TRes>)source).ResourceList
                .Where(t => t.XBRLFile == file || (master && t.XBRLFile == null)));
        }
    }

    /// <summary>
    /// 定义链接
    /// </summary>
    [Serializable]
    [NodeSet("link:definitionLink")]
    public class DefinitionLink : RoleLink<DefinitionArc>
    {
        /// <summary>
        /// Overridden to bind the definitionArc element to the arc list.
        /// </summary>
        [NodeSet(typeof(DefinitionArc))]
        public override NodeCollection<DefinitionArc> ArcList { get; set; }

        /// <summary>
        /// Needed by loading and by the Activator call in GetMultiRoleLink.
        /// </summary>
        public DefinitionLink()
        {
        }

        public DefinitionLink(DTS dts, string role)
        {
            Init(dts, FileType.Definition, role);
        }
    }

    /// <summary>
    /// 定义弧（含维度属性）
    /// </summary>
    [Serializable]
    [NodeSet("link:definitionArc")]
    public class DefinitionArc : Arc
    {
        [NodeSet("xbrldt:targetRole")]
        public string TargetRole { get; set; }

        [NodeSet("xbrldt:usable")]
        public string Usable { get; set; }

        public DefinitionArc()
        {
        }

        public DefinitionArc(DefinitionLink link, Loc parentLoc, Loc loc)
        {
            // The new arc runs from the parent locator's label to the child locator's label.
            Init(link, parentLoc, loc.Label);
        }
    }

    /// <summary>
    /// 标签链接
    /// </summary>
    [Serializable]
    [NodeSet("link:labelLink")]
    public class LabelLink : ResourceLink<LabelArc, Label>
    {
        [NodeSet(typeof(LabelArc))]
        public override NodeCollection<LabelArc> ArcList { get; set; }

        [NodeSet(typeof(Label))]
        public override NodeCollection<Label> ResourceList { get; set; }

        public LabelLink()
        {
        }

        public LabelLink(DTS dts, string role)
        {
            Init(dts, FileType.Label, role);
            // Init sets only the locator and arc lists, so the resource list is created here.
            ResourceList = new NodeCollection<Label>();
        }
    }

    /// <summary>
    /// link:roleRef，保存链接文件时按使用的角色写入
    /// </summary>
    [Serializable]
    [NodeSet("link:roleRef")]
    public class RoleRef
    {
        [NodeSet("xlink:type")]
        public XlinkTypeEnum Type { get; set; }

        [NodeSet("roleURI")]
        public string RoleURI { get; set; }

        [NodeSet("xlink:href")]
        public string Href { get; set; }

        public RoleRef()
        {
        }

        public RoleRef(XBRLFile file, RoleType roleType)
        {
            Type = XlinkTypeEnum.simple;
            RoleURI = roleType.RoleURI;
            // Href is the role type's schema path relative to this file, plus the declaration id;
            // a linkbase and schema in one folder with id "R1" give "schema.xsd#R1".
            Href = file.URI.MakeRelativeUri(roleType.XBRLFile.URI).OriginalString + "#" + roleType.ID;
        }
    }

    /// <summary>
    /// link:arcroleRef
    /// </summary>
    [Serializable]
    [NodeSet("link:arcroleRef")]
    public class ArcroleRef
    {
        [NodeSet("xlink:type")]
        public XlinkTypeEnum Type { get; set; }

        [NodeSet("arcroleURI")]
        public string ArcroleURI { get; set; }

        [NodeSet("xlink:href")]
        public string Href { get; set; }

        public ArcroleRef()
        {
        }

        public ArcroleRef(XBRLFile file, ArcroleType arcroleType)
        {
            Type = XlinkTypeEnum.simple;
            ArcroleURI = arcroleType.ArcroleURI;
            // Built the same way as RoleRef.Href, from the arcrole declaration's file and id.
            Href = file.URI.MakeRelativeUri(arcroleType.XBRLFile.URI).OriginalString + "#" + arcroleType.ID;
        }
    }

    /// <summary>
    /// 弧角色类型，在schema的annotation/appinfo中声明
    /// </summary>
    [Serializable]
    [NodeSet("link:arcroleType", XPath = "xsd:annotation/xsd:appinfo")]
    public class ArcroleType : NodeObject, IDTSPropertie
    {
        [NonSerialized]
        private DTS _dts;

        public DTS DTS
        {
            get { return _dts; }
            set { _dts = value; }
        }

        [NodeSet("id")]
        public string ID { get; set; }

        [NodeSet("arcroleURI")]
        public string ArcroleURI { get; set; }

        [NodeSet("cyclesAllowed")]
        public string CyclesAllowed { get; set; }

        [NodeSet("", XPath = "link:definition")]
        public string Definition { get; set; }

        [NodeSet(typeof(UsedOn))]
        public List<UsedOn> UsedOnList { get; set; }

        public override string Key
        {
            // Identified by its arcrole URI rather than by its id.
            get { return ArcroleURI; }
        }

        public ArcroleType()
        {
        }

        /// <summary>
        /// 新建于入口文件，id取该文件中未用的"AR_n"
        /// </summary>
        public ArcroleType(DTS dts, string arcroleURI)
        {
            DTS = dts;
            XBRLFile = dts.FileManager.PointFile;
            // Ids only need to be unique within one document, so only declarations in the same
            // file count as taken.
            List<string> ids = dts.ArcroleTypeList.Where(t => t.XBRLFile == XBRLFile).Select(t => t.ID).ToList();
            // The bare prefix is added to the taken ids as well.
            ids.Add("AR");
            ID = StructureKey(ids, "AR");
            ArcroleURI = arcroleURI;
            // New declarations default to undirected cycles.
            CyclesAllowed = "undirected";
            UsedOnList = new List<UsedOn>();
        }
    }
}
