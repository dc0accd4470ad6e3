/*
 * Holds one loaded or newly created XBRL taxonomy set and publishes it through the static Current
 * property, which the managers read while they are being built. Both loading paths follow the same
 * order: set Current, build a FileManager (Load for an existing XSD, CreateTaxonomy for a new
 * one), then call Init to build every manager. The list properties copy the managers' dictionaries
 * into new lists with ToList on each read, so adding or removing items in a returned list does not
 * change the dictionaries. SelectedElement and SelectedType are plain settable state that is never
 * filled here.
 */
using System.Collections.Generic;
using System.Linq;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// 分类标准集
    /// </summary>
    public class DTS
    {
        #region 成员变量

        /// <summary>
        /// Set by both constructors, so the most recently constructed instance wins.
        /// RoleTypeManager's constructor reads DTS.Current.FileManager, so Current must point at
        /// this instance before Init runs.
        /// </summary>
        public static DTS Current { get; internal set; }
        /// <summary>
        /// XBRL(xml)文件管理器
        /// </summary>
        public XBRLFileManager FileManager { get; internal set; }
        /// <summary>
        /// XBRL(xml)文件列表
        /// </summary>
        public List<XBRLFile> XBRLFileList { get { return FileManager.DictFile.Values.ToList(); } }

        /// <summary>
        /// 分类标准集的定义文件
        /// </summary>
        public LinkRefManager DefinitionManager { get; internal set; }
        /// <summary>
        /// 分类标准集的定义文件数据集
        /// </summary>
        public List<LinkRefItem> DefinitionList { get { return DefinitionManager.DictRef.Values.ToList(); } }
        /// <summary>
        /// 分类标准集的呈现文件
        /// </summary>
        public LinkRefManager PresentationManager { get; internal set; }
        /// <summary>
        /// 分类标准集的呈现文件数据集
        /// </summary>
        public List<LinkRefItem> PresentationList { get { return PresentationManager.DictRef.Values.ToList(); } }
        /// <summary>
        /// 分类标准集的计算文件
        /// </summary>
        public LinkRefManager CalculationManager { get; internal set; }
        /// <summary>
        /// 分类标准集的计算文件数据集
        /// </summary>
        public List<LinkRefItem> CalculationList { get { return CalculationManager.DictRef.Values.ToList(); } }

        /// <summary>
        /// 分类标准集的元素
        /// </summary>
        public ElementManager ElementManager { get; internal set; }
        /// <summary>
        /// 分类标准集的元素数据集
        /// </summary>
        public List<Element> ElementList { get { return this.ElementManager.ListData; } }

        /// <summary>
        /// 已选择的Element元素集合
        /// </summary>
        public List<Element> SelectedElement { get; set; }

        /// <summary>
        /// 已选择的Type元素
        /// </summary>
        public NodeObject SelectedType { get; set; }

        /// <summary>
        /// Built by Init together with the other managers, so it stays null after the parameterless
        /// constructor until CreateTaxonomy is called.
        /// </summary>
        public LabelManager LabelManager { get; internal set; }
        /// <summary>
        /// Returns the label manager's own dictionary rather than a copy, unlike the list
        /// properties above, so changes made through it reach LabelManager directly.
        /// </summary>
        public Dictionary<string, LabelExLinkRole> DictLabel { get { return this.LabelManager.DictLabel; } }

        /// <summary>
        /// 分类标准集的标记文件
        /// </summary>
        public ReferenceLinkManager ReferenceLinkManager { get; internal set; }
        /// <summary>
        /// 分类标准集的标记文件数据集
        /// </summary>
        public Dictionary<string, Dictionary<string, ReferenceFile>> DictReferenceLink { get { return this.ReferenceLinkManager.DictRefLinks; } }


        /// <summary>
        /// These seven managers are created only in Init and are not replaced by ReloadLinkBase.
        /// </summary>
        public RoleTypeManager RoleTypeManager { get; internal set; }
        public ArcroleTypeManager ArcroleTypeManager { get; internal set; }
        public AttributeManager AttributeManager { get; internal set; }
        public SimpleTypeManager SimpleTypeManager { get; internal set; }
        public ComplexTypeManager ComplexTypeManager { get; internal set; }
        public GroupManager GroupManager { get; internal set; }
        public AttributeGroupManager AttributeGroupManager { get; internal set; }

        /// <summary>
        /// 元素定义文件
        /// </summary>
        public XBRLFile ElementFile { get; internal set; }

        /// <summary>
        /// 中文标签文件
        /// </summary>
        public XBRLFile LableFile { get; internal set; }

        #endregion

        #region 构造函数

        /// <summary>
        /// 加载XSD文件
        /// </summary>
        /// <param name="xsdFile">XSD文件路径</param>
        public DTS(string xsdFile)
        {
            // Assigned before FileManager and Init because the managers built in Init reach this
            // instance through Current.
            Current = this;

            FileManager = new XBRLFileManager();
            // Loading has to finish before Init, because the managers are built from the files
            // already held by FileManager.
            FileManager.Load(xsdFile);

            // Builds every manager against the freshly loaded files; an exception from any manager
            // constructor escapes out of this constructor.
            Init();            


        }        
        /// <summary>
        /// 构造实例，手动创建新的XBLR项目
        /// </summary>
        public DTS()
        {
            // Only Current is set here, so FileManager and all managers stay null until
            // CreateTaxonomy runs, and any list property read before then throws
            // NullReferenceException.
            Current = this;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 创建分类标准集
        /// </summary>
        /// <param name="fileFullName"></param>
        public void CreateTaxonomy(string fileFullName)
        {
            FileManager = new XBRLFileManager();
            // A new FileManager replaces any earlier one, so whatever the previous managers held
            // is dropped when Init rebuilds them.
            FileManager.CreateTaxonomy(fileFullName);

            Init();
        }


        /// <summary>
        /// Replaces every manager with a new instance. The caller must have set Current and
        /// FileManager first, because RoleTypeManager's constructor uses FileManager.PointFile.
        /// </summary>
        internal void Init()
        {
            // RoleTypeManager is built before the link managers, and its constructor adds the
            // default link role to its dictionary.
            RoleTypeManager = new RoleTypeManager();
            ArcroleTypeManager = new ArcroleTypeManager();
            ElementManager = new ElementManager();
            LabelManager = new LabelManager();
            DefinitionManager = new LinkRefManager(LinkType.Definition);
            PresentationManager = new LinkRefManager(LinkType.Presentation);
            CalculationManager = new LinkRefManager(LinkType.Calculation);

            AttributeManager = new AttributeManager();
            SimpleTypeManager = new SimpleTypeManager();
            ComplexTypeManager = new ComplexTypeManager();
            GroupManager = new GroupManager();
            AttributeGroupManager = new AttributeGroupManager();
            ReferenceLinkManager = new ReferenceLinkManager();
        }

        /// <summary>
        /// Rebuilds only the definition, presentation and calculation managers, so role types,
        /// elements, labels and references keep their current state, and earlier DefinitionList,
        /// PresentationList or CalculationList results are not updated.
        /// </summary>
        public void ReloadLinkBase()
        {
            DefinitionManager = new LinkRefManager(LinkType.Definition);
            PresentationManager = new LinkRefManager(LinkType.Presentation);
            CalculationManager = new LinkRefManager(LinkType.Calculation);
        }

        #endregion
    }
}
