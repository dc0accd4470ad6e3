/*
 * Shares member lists between segment and scenario. IsExplicit becomes false as soon as any typed
 * member is present, and Context then refuses to build a key for it.
 */
using System;
using System.Collections.Generic;


using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.InstanceService
{
    /// <summary>
    /// SegmentAndScenarioBase
    /// </summary>
    [Serializable]
    public abstract class SegmentAndScenarioBase 
    {
        /// <summary>
        /// Can be null when no explicit members were set. Context's key building then throws when
        /// it copies this list.
        /// </summary>
        [NodeSet(typeof(ExplicitMember))]
        public List<ExplicitMember> ExplicitMemberList { get; set; }

        [NodeSet(typeof(TypedMember))]
        public List<TypedMember> TypedMemberList { get; set; }

        public bool IsExplicit
        {
            get
            {
                // A null or empty typed list counts as explicit, even when the explicit list is
                // also empty.
                return (TypedMemberList == null || TypedMemberList.Count == 0);
            }
        }
    }

    /// <summary>
    /// explicitMember
    /// </summary>
    [Serializable]
    [NodeSet("xbrldi:explicitMember")]
    public class ExplicitMember 
    {
        /// <summary>
        /// Dimension and Value serve as Context's sort keys. Both must be non-null for its
        /// comparison.
        /// </summary>
        [NodeSet("dimension")]
        public string Dimension { get; set; }

        [NodeSet("")]
        public string Value { get; set; }
    }

    /// <summary>
    /// typedMember
    /// </summary>
    [Serializable]
    [NodeSet("xbrldi:typedMember")]
    public class TypedMember 
    {
        [NodeSet("dimension")]
        public string Dimension { get; set; }

        [NodeSet("")]
        public string Value { get; set; }
    }

    /// <summary>
    /// segment
    /// </summary>
    [Serializable]
    [NodeSet("xbrli:segment")]
    public class Segment : SegmentAndScenarioBase
    {
    }

    /// <summary> 
    /// scenario
    /// </summary>
    [Serializable]
    [NodeSet("xbrli:scenario")]
    public class Scenario : SegmentAndScenarioBase
    {
 
    }
}
