/*
 * Wraps top-level taxonomy schema declarations as node objects. Each wrapper's constructor sets
 * XmlText to the schema element's local name and KeyText to "name". Each manager calls AnalyseNode
 * as soon as it is built. Element's properties read and write attributes of its Node through
 * NodeBase's helpers, so a getter returns null for a missing attribute and setting null removes
 * it. Text takes its label from the current DTS's label manager.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// A concept: one xsd:element declared at the top of a taxonomy schema, keyed "prefix:name".
    /// </summary>
    public class Element : NodeObject
    {
        public Element()
        {
            XmlText = "element";
            KeyText = "name";
        }

        public string ID
        {
            get { return GetAttributes(Node, "id"); }
            set { SetAttributes(Node, "id", value); }
        }

        public string Name
        {
            get { return GetAttributes(Node, "name"); }
        }

        public string Type
        {
            get { return GetAttributes(Node, "type"); }
            set { SetAttributes(Node, "type", value); }
        }

        public string SubstitutionGroup
        {
            get { return GetAttributes(Node, "substitutionGroup"); }
            set { SetAttributes(Node, "substitutionGroup", value); }
        }

        /// <summary>
        /// "instant" or "duration" (xbrli:periodType).
        /// </summary>
        public string PeriodType
        {
            // If "xbrli:periodType" is not found by qualified name, GetAttributes looks up "xbrli"
            // in XBRLFile.Namespace and retries by local name and URI, so a schema that binds the
            // same namespace to another prefix still matches. The setter creates a missing
            // attribute in the namespace of its prefix, or in the empty namespace if the prefix is
            // unknown.
            get { return GetAttributes(Node, "xbrli:periodType"); }
            set { SetAttributes(Node, "xbrli:periodType", value); }
        }

        /// <summary>
        /// "debit" or "credit" (xbrli:balance).
        /// </summary>
        public string Balance
        {
            get { return GetAttributes(Node, "xbrli:balance"); }
            set { SetAttributes(Node, "xbrli:balance", value); }
        }

        /// <summary>
        /// The attribute text; XML Schema's default is "false".
        /// </summary>
        public string Abstract
        {
            // The fallback applies only to an absent attribute; abstract="" returns "" rather than
            // "false".
            get { return GetAttributes(Node, "abstract") ?? "false"; }
            set { SetAttributes(Node, "abstract", value); }
        }

        public string Nillable
        {
            get { return GetAttributes(Node, "nillable") ?? "false"; }
            set { SetAttributes(Node, "nillable", value); }
        }

        /// <summary>
        /// The standard label in LabelSetting.DefaultLang; the name when there is none.
        /// </summary>
        public string Text
        {
            get
            {
                // With no current DTS or no label manager, label stays null. A null or empty label
                // returns Name, e.g. an element named "Assets" with no "zh" standard label shows
                // "Assets".
                string label = DTS.Current == null || DTS.Current.LabelManager == null
                    ? null
                    : DTS.Current.LabelManager.GetLabel(ID, LabelSetting.DefaultLang, LabelSetting.StandardRole);
                return string.IsNullOrEmpty(label) ? Name : label;
            }
        }

        public override string ToString()
        {
            return Key;
        }
    }

    public class Attribute : NodeObject
    {
        public Attribute() { XmlText = "attribute"; KeyText = "name"; }
    }

    public class SimpleType : NodeObject
    {
        public SimpleType() { XmlText = "simpleType"; KeyText = "name"; }
    }

    public class ComplexType : NodeObject
    {
        public ComplexType() { XmlText = "complexType"; KeyText = "name"; }
    }

    public class Group : NodeObject
    {
        public Group() { XmlText = "group"; KeyText = "name"; }
    }

    public class AttributeGroup : NodeObject
    {
        public AttributeGroup() { XmlText = "attributeGroup"; KeyText = "name"; }
    }

    /// <summary>
    /// Global xsd:attribute declarations of the DTS schemas.
    /// </summary>
    public class AttributeManager : NodeManager<Attribute>
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the manager, and
        /// it runs AnalyseNode during construction.
        /// </summary>
        internal AttributeManager() { AnalyseNode(); }
    }

    public class SimpleTypeManager : NodeManager<SimpleType>
    {
        internal SimpleTypeManager() { AnalyseNode(); }
    }

    public class ComplexTypeManager : NodeManager<ComplexType>
    {
        internal ComplexTypeManager() { AnalyseNode(); }
    }

    public class GroupManager : NodeManager<Group>
    {
        internal GroupManager() { AnalyseNode(); }
    }

    public class AttributeGroupManager : NodeManager<AttributeGroup>
    {
        internal AttributeGroupManager() { AnalyseNode(); }
    }
}
