namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// 弧节点名称
    /// </summary>
    public static class ArcRoleTypeConst
    {
        /// <summary>
        /// 展示弧节点
        /// </summary>
        public const string PresentationArc = "link:presentationArc";
        /// <summary>
        /// 计算弧节点
        /// </summary>
        public const string CalculationArc = "link:calculationArc";
        /// <summary>
        /// 定义弧节点
        /// </summary>
        public const string DefinitionArc = "link:definitionArc";
        /// <summary>
        /// 标签弧节点
        /// </summary>
        public const string LabelArc = "link:labelArc";
        /// <summary>
        /// 参照弧节点
        /// </summary>
        public const string ReferenceArc = "link:referenceArc";
    }
}
