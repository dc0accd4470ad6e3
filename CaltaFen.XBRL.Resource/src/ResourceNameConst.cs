/*
 * Holds the string values used as resource names, the kind ResourceManagers.GetObject looks up.
 * They are grouped by element kind with locked and abstract variants, then relationship kinds,
 * content-model nodes and editing commands. Every value is a compile-time constant, so callers in
 * other assemblies embed it at build time and must be rebuilt when a value changes.
 */
namespace CaltaFen.XBRL.Resource
{
    /// <summary>
    /// 资源名称
    /// </summary>
    public static class ResourceNameConst
    {
        /// <summary>
        /// 项目
        /// </summary>
        public const string Item = "item";
        /// <summary>
        /// Every _Locked constant in this class is its base value with "1" appended, as here, where
        /// item becomes item1.
        /// </summary>
        public const string Item_Locked = "item1";
        /// <summary>
        /// Abstract variants append "abstract" to the base value.
        /// </summary>
        public const string Item_Abstract = "itemabstract";
        /// <summary>
        /// The two suffixes combine as base, then abstract, then 1, giving itemabstract1 rather
        /// than item1abstract; the Tuple, Part and OtherElement groups follow the same four-value
        /// pattern.
        /// </summary>
        public const string Item_Abstract_Locked = "itemabstract1";

        /// <summary>
        /// 元组
        /// </summary>
        public const string Tuple = "tuple";
        public const string Tuple_Locked = "tuple1";
        public const string Tuple_Abstract = "tupleabstract";
        public const string Tuple_Abstract_Locked = "tupleabstract1";
       
        /// <summary>
        /// 部件
        /// </summary>
        public const string Part = "part";
        public const string Part_Locked = "part1";
        public const string Part_Abstract = "partabstract";
        public const string Part_Abstract_Locked = "partabstract1";
        
        /// <summary>
        /// 其它类型的元素
        /// </summary>
        public const string OtherElement = "otherelement";
        public const string OtherElement_Locked = "otherelement1";
        public const string OtherElement_Abstract = "otherelementabstract";
        public const string OtherElement_Abstract_Locked = "otherelementabstract1";
        
        /// <summary>
        /// 超立方体
        /// </summary>
        public const string HyperCube = "hypercube";
        /// <summary>
        /// HyperCube, DimensionItem and DomainItem have only a locked variant, with no abstract
        /// one.
        /// </summary>
        public const string HyperCube_Locked = "hypercube1";

        /// <summary>
        /// 维度
        /// </summary>
        public const string DimensionItem = "dimensionItem";
        public const string DimensionItem_Locked = "dimensionItem1";

        /// <summary>
        /// 成员
        /// </summary>
        public const string DomainItem = "domainItem";
        public const string DomainItem_Locked = "domainItem1";

        /// <summary>
        /// 计算关系
        /// </summary>
        public const string Calculation = "calculation";

        /// <summary>
        /// 定义关系
        /// </summary>
        public const string Defination = "defination";

        /// <summary>
        /// 标签关系
        /// </summary>
        public const string Label = "label";

        /// <summary>
        /// 表示关系
        /// </summary>
        public const string Presentation = "presentation";

        /// <summary>
        /// 链接
        /// </summary>
        public const string Link = "link";
        public const string Link_Locked = "link1";

        /// <summary>
        /// 不可用链接
        /// </summary>
        public const string Link_Unusable = "linkunusable";
        public const string Link_Unusable_Locked = "linkunusable1";

        /// <summary>
        /// 覆盖链接
        /// </summary>
        public const string Link_overwrite = "link_overwrite";

        /// <summary>
        /// logo
        /// </summary>
        public const string MiletraLogo = "jiuqilogo1";

        /// <summary>
        /// 顶层logo
        /// </summary>
        public const string TopLogo = "top_logo";


        public const string Role = "role";

        #region ConentModel
        /// <summary>
        /// Several values here differ from their constant names: Complex maps to elementType,
        /// Simple to xsdType and Tuple to tupleType.
        /// </summary>
        public const string ContentModel_Type = "type";
        public const string ContentModel_Complex = "elementType";
        public const string ContentModel_Facet = "facet";
        public const string ContentModel_AttrDef = "attrDef";
        public const string ContentModel_AttrGroup = "attrGroup";
        public const string ContentModel_Simple = "xsdType";
        public const string ContentModel_Tuple = "tupleType";
        public const string ContentModel_RefAttribute = "refAttribute";
        public const string ContentModel_RefAttributeGroup = "refAttributeGroup";
        #endregion

        /// <summary>
        /// Down and Up start with a capital letter, while the neighbouring values start lowercase.
        /// </summary>
        public const string Down = "Down";
        public const string Up = "Up";
        public const string Error = "error";
        public const string Segment = "segment";
        public const string ExplicitMember = "explicitMember";
        public const string Dimension = "dimension";
        public const string Domain = "domain";

        /// <summary>
        /// Follows the base-plus-abstract pattern on the Domain value.
        /// </summary>
        public const string DomainAbstract = "domainabstract";

        public const string Reference = "reference";

        /// <summary>
        /// Editing-command values share the libEdit_ prefix, followed by the action in PascalCase.
        /// </summary>
        public const string LibEditAddElmLink = "libEdit_AddElmLink";
        public const string LibEditHideProPanel = "libEdit_HideProPanel";
        public const string LibEditMoveElmDown = "libEdit_MoveElmDown";
        public const string LibEditMoveElmUp = "libEdit_MoveElmUp";
        public const string LibEditRemoveElmLink = "libEdit_RemoveElmLink";
        public const string LibEditShowDimGrid = "libEdit_ShowDimGrid";
        public const string LibEditShowProPanel = "libEdit_ShowProPanel";

        /// <summary>
        /// LibEditReplaceElm uses the same libEdit_ prefix form as the commands above.
        /// </summary>
        public const string LibEditReplaceElm = "libEdit_ReplaceElm";
    }
}
