/*
 * Qualified element names, with the link prefix, for the five extended link kinds and the label
 * and reference resources they hold.
 */
namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// 链节点名称
    /// </summary>
    public static class RoleTypeConst
    {
        public const string PresentationLink = "link:presentationLink";
        public const string CalculationLink = "link:calculationLink";
        public const string DefinitionLink = "link:definitionLink";
        public const string LabelLink = "link:labelLink";
        public const string ReferenceLink = "link:referenceLink";
        public const string Label = "link:label";
        public const string Reference = "link:reference";
    }
}
