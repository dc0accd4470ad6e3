/*
 * Holds one taxonomy set: every schema and linkbase collection, a file manager and a config, each
 * collection built with a reference back to this object. Instances come only from the Load and
 * Create factories, which first build all collections and then let the file manager read or create
 * the files. Namespace and prefix lookups scan the file manager's files in order and return the
 * first match. A map of dimension defaults is built once, on first read, from the definition arcs
 * by walking each arc's parent locs up to an axis.
 */
namespace CaltaFen.XBRL.TaxonomyService
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class DTS
    {
        #region 基本属性
        /// <summary>
        /// Created on first read of the SubstitutionGroupHelper property and then reused for the
        /// life of this object.
        /// </summary>
        private SubstitutionGroupHelper _substitutionGroupHelper;

        /// <summary>
        /// Cache behind DimesionDefualtKey, filled by AnalyseDTS on first read; each key is either
        /// "axisKey-memberKey" or the member key alone, and each value is the default member's loc.
        /// </summary>
        private Dictionary<string, Loc> _dimesionDefualtKey;

        /// <summary>
        /// Dts配置
        /// </summary>
        public IConfig Config { get; private set; }

        /// <summary>
        /// Definition扩展链接实例列表
        /// </summary>
        public DefinitionLinkCollection DefinitionLinkList { get; private set; }

        /// <summary>
        /// PreSentation扩展链接实例列表
        /// </summary>
        public PresentationLinkCollection PresentationLinkList { get; private set; }

        /// <summary>
        /// CalculationLink列表
        /// </summary>
        public CalculationLinkCollection CalculationLinkList { get; private set; }

        /// <summary>
        /// LabelLink列表
        /// </summary>
        public LabelLinkCollection LabelLinkList { get; private set; }

        /// <summary>
        /// ReferenceLink列表
        /// </summary>
        public ReferenceLinkCollection ReferenceLinkList { get; private set; }

        /// <summary>
        /// Generes扩展链接实例列表
        /// </summary>
        public GenLinkCollection GenLinkList { get; private set; }


        /// <summary>
        /// 元素表
        /// </summary>
        public ElementCollection ElementList { get; private set; }

        /// <summary>
        /// 角色类型表
        /// </summary>
        public ArcroleTypeCollection ArcroleTypeList { get; private set; }

        public AttributeCollection AttributeList { get; private set; }

        public AttributeGroupCollection AttributeGroupList { get; private set; }

        public ComplexTypeCollection ComplexTypeList { get; private set; }

        public GroupCollection GroupList { get; private set; }

        public RoleTypeCollection RoleTypeList { get; private set; }

        public SimpleTypeCollection SimpleTypeList { get; private set; }

        public XBRLFileManager FileManager { get; private set; }
        #endregion
        #region 主方法
        /// <summary>
        /// 私有构造器 
        /// </summary>
        /// <param name="config"></param>
        private DTS(IConfig config)
        {
            // Every collection gets this object in its constructor, and all of them exist before
            // any factory calls into FileManager.
            Config = config;
            FileManager = new XBRLFileManager(this);
            ElementList = new ElementCollection(this);
            RoleTypeList = new RoleTypeCollection(this);
            ArcroleTypeList = new ArcroleTypeCollection(this);
            AttributeList = new AttributeCollection(this);
            AttributeGroupList = new AttributeGroupCollection(this);
            ComplexTypeList = new ComplexTypeCollection(this);
            GroupList = new GroupCollection(this);
            SimpleTypeList = new SimpleTypeCollection(this);
            GenLinkList = new GenLinkCollection(this);
            DefinitionLinkList = new DefinitionLinkCollection(this);
            PresentationLinkList = new PresentationLinkCollection(this);
            CalculationLinkList = new CalculationLinkCollection(this);
            LabelLinkList = new LabelLinkCollection(this);
            ReferenceLinkList = new ReferenceLinkCollection(this);
        }

        /// <summary>
        /// 加载Taxonomy数据
        /// </summary>
        /// <param name="xsdFile"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public static DTS Load(string xsdFile, IConfig config)
        {
            // The constructor is private, so this factory and Create are the only ways to get an
            // instance; FileManager.Load runs only after every collection has been built.
            DTS curDTS = new DTS(config);
            curDTS.FileManager.Load(xsdFile);
            return curDTS;
        }

        /// <summary>
        ///  创建Taxonomy
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public static DTS Create(string savePath, IConfig config)
        {
            // Same order as Load: build all collections first, then let the file manager set up a
            // new taxonomy at savePath.
            DTS curDTS = new DTS(config);
            curDTS.FileManager.Create(savePath);
            return curDTS;
        }

        /// <summary>
        /// 创建新的Taxonomy
        /// </summary>
        /// <param name="savePath"></param>
        /// <param name="fileName"></param>
        /// <param name="config"></param>
        /// <returns></returns>
        public static DTS Create(string savePath, string fileName, IConfig config)
        {
            // Builds through the two-argument Create, then renames the file manager's PointFile to
            // fileName.
            DTS curDTS = DTS.Create(savePath, config);
            curDTS.FileManager.UpdateFileName(curDTS.FileManager.PointFile, fileName);
            return curDTS;
        }

        /// <summary>
        /// 获得所有扩展RoleLink
        /// </summary>
        /// <returns></returns>
        public List<IRoleLink> GetAllRoleLink()
        {
            // Returns a new list on each call, in the fixed order definition, presentation,
            // calculation, label, reference; it is empty if those collections are empty.
            List<IRoleLink> roleLinkList = new List<IRoleLink>();

            foreach (IRoleLink roleLink in DefinitionLinkList)
            {
                roleLinkList.Add(roleLink);
            }
            foreach (IRoleLink roleLink in PresentationLinkList)
            {
                roleLinkList.Add(roleLink);
            }
            foreach (IRoleLink roleLink in CalculationLinkList)
            {
                roleLinkList.Add(roleLink);
            }
            foreach (IRoleLink roleLink in LabelLinkList)
            {
                roleLinkList.Add(roleLink);
            }
            foreach (IRoleLink roleLink in ReferenceLinkList)
            {
                roleLinkList.Add(roleLink);
            }

            return roleLinkList;
        }

        #endregion

        public SubstitutionGroupHelper SubstitutionGroupHelper
        {
            get
            {
                if (_substitutionGroupHelper == null)
                {
                    _substitutionGroupHelper = new SubstitutionGroupHelper();
                }
                return _substitutionGroupHelper;
            }
        }

        /// <summary>
        /// Compares with string.Equals, so the match is ordinal and case-sensitive; the first file
        /// in AllFiles order wins, and null is returned when none matches.
        /// </summary>
        public XBRLFile GetXbrlFile(string nameSpace)
        {
            foreach (XBRLFile curFile in FileManager.AllFiles)
            {
                if (curFile.FileNamespace.Equals(nameSpace))
                {
                    return curFile;
                }
            }
            return null;
        }

        public string GetPrefixOfNameSpace(string nameSpace)
        {
            // Null or empty input returns null before any file is scanned.
            if (string.IsNullOrEmpty(nameSpace))
            {
                return null;
            }
            foreach (XBRLFile curFile in FileManager.AllFiles)
            {
                // First file whose namespace matches wins, so if two files share a namespace, the
                // later one's prefix is never returned.
                if (nameSpace.Equals(curFile.FileNamespace))
                {
                    return curFile.NamespacePrefix;
                }
            }
            return null;
        }

        public string GetNameSpaceOfPrefix(string prefix)
        {
            // Null or empty prefix returns null without scanning.
            if (string.IsNullOrEmpty(prefix))
            {
                return null;
            }
            foreach (XBRLFile curFile in FileManager.AllFiles)
            {
                if (prefix.Equals(curFile.NamespacePrefix))
                {
                    return curFile.FileNamespace;
                }
            }
            return null;
        }

        public Dictionary<string, Loc> DimesionDefualtKey
        {
            get
            {
                // Built only when the cache is null, so assigning null through the setter makes
                // the next read rebuild it from the current definition links.
                if (_dimesionDefualtKey == null)
                {
                    _dimesionDefualtKey = AnalyseDTS(this);
                }
                return _dimesionDefualtKey;
            }
            set { _dimesionDefualtKey = value; }
        }

        private Dictionary<string, Loc> AnalyseDTS(DTS curDTS)
        {
            // Visits every arc of every definition link and keeps only arcs with the
            // dimension-default arcrole whose target element passes Element.IsDomainMember.
            Dictionary<string, Loc> defaultKeys = new Dictionary<string, Loc>();

            foreach (DefinitionLink defLink in curDTS.DefinitionLinkList)
            {
                foreach (DefinitionArc defArc in defLink.ArcList)
                {
                    if (defArc.Arcrole == "http://xbrl.org/int/dim/arcrole/dimension-default")
                    {
                        Loc locTo = defArc.GetLoc();
                        if (Element.IsDomainMember(locTo.Element))
                        {
                            Loc fromLoc = defArc.GetParentLoc();
                            string key = GetDimensionKey(locTo, fromLoc);
                            // Empty keys are skipped, and the first arc seen for a key wins; later
                            // arcs with the same key are ignored rather than throwing on Add.
                            if (!string.IsNullOrEmpty(key) && !defaultKeys.ContainsKey(key))
                            {
                                defaultKeys.Add(key, locTo);
                            }
                        }
                    }
                }
            }

            return defaultKeys;
        }

        public string GetDimensionKey(Loc curLoc, Loc parentLoc)
        {
            // The search for an axis starts at depth 0 from the arc's source loc.
            Loc axis = FindAxis(parentLoc, 0);
            if (axis == null)
            {
                // No axis found: the key is the member key alone, e.g. member key "M" gives "M".
                return curLoc.Element.Key;
            }
            else
            {
                // Axis found: e.g. axis key "A" and member key "M" give "A-M".
                return axis.Element.Key + "-" + curLoc.Element.Key;
            }
        }

        private Loc FindAxis(Loc curLoc, int level)
        {
            // Depth cap: levels 0 through 20 are examined, and level 21 returns null, so at most
            // 21 locs are visited on one chain.
            if (level > 20)
            {
                return null;
            }
            if (curLoc == null || curLoc.Element == null)
            {
                return null;
            }
            // A loc whose element is in the "xbrldt:dimensionItem" substitution group ends the
            // walk and is returned as the axis.
            if (curLoc.Element.SubstitutionGroup == "xbrldt:dimensionItem")
            {
                return curLoc;
            }
            // If GetArc yields no arcs, the loop is skipped and null is returned.
            foreach (Arc arc in curLoc.GetArc())
            {
                Loc parentLoc = arc.GetParentLoc();
                // The return sits inside the loop, so only the first arc from GetArc is followed
                // upward; other parents of the same loc are never searched.
                return FindAxis(parentLoc, level + 1);
            }
            return null;
        }
    }
}
