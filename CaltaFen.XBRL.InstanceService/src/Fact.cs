using System;
using System.Linq;
using System.Text;

using System.Xml;

using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.InstanceService
{
    #region Fact Collection
    /// <summary>
    /// Facts
    /// </summary>
    [Serializable]
    public class FactCollection : NodeCollection<Fact>
    {
        /// <summary>
        /// Owning instance, set once by the constructor.
        /// </summary>
        internal Instance Instance;

        public FactCollection(Instance instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Produces a new id from the existing non-null fact ids using the given prefix, so facts
        /// without ids are not considered.
        /// </summary>
        public string GetFactId()
        {
            return NodeBase.StructureKey((from t in this where t.Id != null select t.Id).ToList(), "id_footnote_elem_");
        }
    }

    #endregion

    #region Fact

    /// <summary>
    /// Fact
    /// </summary>
    [Serializable]
    [NodeSet("fact")]
    public class Fact : NodeBase, ILoadAndSaveNode
    {
        /// <summary>
        /// owner
        /// </summary>
        public Instance Instance { get; set; }

        /// <summary>
        /// Element Name
        /// <br/>created by extract data accroding to node.Name.
        /// </summary>
        public string Name { get; private set; }

        [NodeSet("")]
        /// <summary>
        /// fact value
        /// </summary>
        public string Value { get; set; }

        [NodeSet("contextRef")]
        /// <summary>
        /// context id
        /// </summary>
        public string ContextRef { get; set; }

        [NodeSet("unitRef")]
        /// <summary>
        /// unit id
        /// </summary>
        public string UnitRef { get; set; }

        [NodeSet("id")]
        /// <summary>
        /// id
        /// </summary>
        public string Id { get; set; }

        [NodeSet("decimals")]
        /// <summary>
        /// decimals
        /// <para>"INF" or '4'    ":format(xs:int|INF)"</para>
        /// <para>string type</para>
        /// </summary>
        public string Decimals { get; set; }

        [NodeSet("precision")]
        /// <summary>
        /// precision
        /// <para>"INF" or '4'</para>
        /// <para>string type</para>
        /// </summary>
        public string Precision { get; set; }

        [NodeSet("xml:lang")]
        /// <summary>
        /// language
        /// </summary>
        public string Lang { get; set; }

        #region Construct

        public Fact()
        {
        }

        public Fact(Element element, Context context)
        {
            // The element key becomes the fact name, later used as the key's first part and as
            // ToString.
            Name = element.Key;
            ContextRef = context.Id;
        }

        public Fact(Element element, string contextID)
        {
            Name = element.Key;
            ContextRef = contextID;
        }

        #endregion

        #region Method

        public Context GetContext()
        {
            // First throws when no context has the referenced id, and when Instance is null a
            // NullReferenceException results.
            return (from t in Instance.ContextList where t.Id == ContextRef select t).First();
        }

        public Unit GetUnit()
        {
            // Throws the same way when no unit matches UnitRef, including for non-numeric facts
            // whose UnitRef is null.
            return (from t in Instance.UnitList where t.Id == UnitRef select t).First();
        }

        #endregion

        #region Methods - Load/Save Node

        /// <summary>
        /// load node.
        /// <br/> when load node, there will sub-nodes be created.
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="file">file</param>
        public void LoadNode(XmlNode node, XBRLFile file)
        {
            // Name is the full qualified node name including prefix, so the same concept under
            // another prefix gives a different name and key.
            Name = node.Name;
        }

        /// <summary>
        /// save node.
        /// <br/> when save node, if not created, sub-nodes will be created.
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="file">file</param>
        public void SaveNode(XmlNode node, XBRLFile file)
        {
        }

        #endregion

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Optional attributes are added only when non-empty, each behind its own label, so a
        /// missing and an empty attribute give the same key; Value is always last.
        /// </summary>
        public string ToKeyStr()
        {
            var sb = new StringBuilder();
            sb.Append("Name").Append(Name);
            sb.Append("ContextRef").Append(ContextRef);
            if (!string.IsNullOrEmpty(UnitRef))
            {
                sb.Append("UnitRef").Append(UnitRef);
            }
            if (!string.IsNullOrEmpty(Lang))
            {
                sb.Append("Lang").Append(Lang);
            }
            if (!string.IsNullOrEmpty(Decimals))
            {
                sb.Append("Decimals").Append(Decimals);
            }
            if (!string.IsNullOrEmpty(Precision))
            {
                sb.Append("Precision").Append(Precision);
            }
            sb.Append("Value").Append(Value);
            return sb.ToString();
        }

    }

    #endregion
}
