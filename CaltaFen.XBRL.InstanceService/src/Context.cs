/*
 * Models one XBRL context and gives it a comparison key. Entity, Scenario and Period are mapped to
 * child nodes through NodeSet attributes. ToKeyStr builds a string from the identifier, scheme,
 * period and the sorted explicit dimension members, so IsSame treats two contexts as equal without
 * looking at Id. GetDimKey returns only the dimension part of that key. Both methods read the
 * segment first and use the scenario only when there is no segment; typed members throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Xml;

using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.InstanceService
{
    #region Context Collection

    /// <summary>
    /// Contexts
    /// </summary>
    [Serializable]
    public class ContextCollection : NodeCollection<Context>
    {
        /// <summary>
        /// Owning instance, set once by the constructor and exposed only inside the assembly.
        /// </summary>
        internal Instance Instance;

        public ContextCollection(Instance instance)
        {
            Instance = instance;
        }
    }

    #endregion

    #region Context

    /// <summary>
    /// context node
    /// </summary>
    [Serializable]
    [NodeSet("xbrli:context")]
    public class Context : NodeBase, ILoadAndSaveNode
    {
        /// <summary>
        /// id
        /// </summary>
        [NodeSet("id")]
        public string Id { get; set; }

        /// <summary>
        /// entity
        /// </summary>
        [NodeSet(typeof(Entity))]
        public Entity Entity { get; set; }

        /// <summary>
        /// scenario
        /// </summary>
        [NodeSet(typeof(Scenario))]
        public Scenario Scenario { get; set; }

        /// <summary>
        /// period
        /// </summary>
        [NodeSet(typeof(Period))]
        public Period Period { get; set; }

        /// <summary>
        /// ToSting
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns Id as it stands, so it is null for a context that was never given an id.
            return Id;
        }

        #region Methods - Load/Save Node

        /// <summary>
        /// load node.
        /// <br/> when load node, there will sub-nodes be created.
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="file">file</param>
        public void LoadNode(XmlNode node, XBRLFile file)
        {
        }

        /// <summary>
        /// save node.
        /// <br/> when save node, if not created, sub-nodes will be created.
        /// </summary>
        /// <param name="node">node</param>
        /// <param name="file">file</param>
        public void SaveNode(XmlNode node, XBRLFile file)
        {
            // Passes entity before period, the child order the XBRL context element requires.
            Sort(node, "xbrli:entity", "xbrli:period");
        }

        #endregion

        #region Methods - Compare With Another Context

        /// <summary>
        /// Example: identifier "A1", scheme "S", a forever period, and segment members
        /// (d2,m1),(d1,m9) give "IDA1SchemeSPeriodFd1-m9;d2-m1;". Entity, Identifier and Period
        /// must be non-null, or a NullReferenceException is thrown.
        /// </summary>
        public string ToKeyStr()
        {
            var sb = new StringBuilder();
            sb.Append("ID").Append(Entity.Identifier.Value);
            sb.Append("Scheme").Append(Entity.Identifier.Scheme);
            sb.Append("Period");
            // PeriodType falls back to During whenever the period is not forever and Instant is
            // empty, so a During key can hold empty start and end dates.
            switch (Period.PeriodType)
            {
                case PeriodTypeEnum.Instant:
                    sb.Append("I").Append(Period.Instant);
                    break;
                case PeriodTypeEnum.Forever:
                    sb.Append("F");
                    break;
                case PeriodTypeEnum.During:
                    sb.Append("D").Append(Period.StartDate).Append("-").Append(Period.EndDate);
                    break;
            }
            // When a segment exists, the scenario is left out of the key entirely.
            if (Entity.Segment != null)
            {
                if (Entity.Segment.IsExplicit)
                {
                    sb.Append(GetDimKeySub(Entity.Segment.ExplicitMemberList));
                }
                else
                {
                    // A segment with any typed member is rejected here, so contexts with typed
                    // dimensions cannot be keyed.
                    throw new NotImplementedException();
                }
            }
            else if (Scenario != null)
            {
                if (Scenario.IsExplicit)
                {
                    sb.Append(GetDimKeySub(Scenario.ExplicitMemberList));
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Ordinal comparison of the two keys. Contexts with different Ids but the same entity,
        /// period and members count as the same, and a null argument throws.
        /// </summary>
        public bool IsSame(Context tarContext)
        {
            return this.ToKeyStr().Equals(tarContext.ToKeyStr());
        }

        /// <summary>
        /// Explicit member list to string
        /// </summary>
        /// <param name="explicitMemberList">explicitMemberList</param>
        /// <returns>New String</returns>
        private string ExplicitMemberList2Str(IEnumerable<ExplicitMember> explicitMemberList)
        {
            // Each member becomes "dimension-value;", trailing separator included. An empty list
            // yields an empty string.
            var sb = new StringBuilder();
            foreach (var item in explicitMemberList)
            {
                sb.Append(item.Dimension).Append("-").Append(item.Value).Append(";");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Orders members by Dimension, then by Value, so the key does not depend on document
        /// order. Uses culture-sensitive CompareTo and throws if item1's Dimension or Value is
        /// null.
        /// </summary>
        private int ExplicitMemberCompare(ExplicitMember item1, ExplicitMember item2)
        {
            var result = item1.Dimension.CompareTo(item2.Dimension);
            if (result == 0)
            {
                return item1.Value.CompareTo(item2.Value);
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Follows the same segment-before-scenario and typed-member rules as ToKeyStr, but
        /// includes no entity or period.
        /// </summary>
        public string GetDimKey()
        {
            if (Entity.Segment != null)
            {
                if (Entity.Segment.IsExplicit)
                {
                    return GetDimKeySub(Entity.Segment.ExplicitMemberList);
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
            else if (Scenario != null)
            {
                if (Scenario.IsExplicit)
                {
                    return GetDimKeySub(Scenario.ExplicitMemberList);
                }
                else
                {
                    throw new NotImplementedException();
                }
            }
            // Null when there is neither a segment nor a scenario, which differs from the empty
            // string that an empty member list gives.
            return null;
        }

        private string GetDimKeySub(List<ExplicitMember> list)
        {
            // Sorts a copy so the member list owned by the segment or scenario keeps its document
            // order. A null list makes AddRange throw.
            var backup = new List<ExplicitMember>();
            backup.AddRange(list);
            backup.Sort(ExplicitMemberCompare);
            return ExplicitMemberList2Str(backup);
        }

        #endregion
    }

    #endregion
}
