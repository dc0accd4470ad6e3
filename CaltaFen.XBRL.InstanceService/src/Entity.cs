using System;


using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.InstanceService
{
    /// <summary>
    /// entity
    /// </summary>
    [Serializable]
    [NodeSet("xbrli:entity")]
    public class Entity
    {
        /// <summary>
        /// identifier
        /// </summary>
        [NodeSet(typeof(Identifier))]
        public Identifier Identifier { get; set; }

        /// <summary>
        /// segment
        /// </summary>
        [NodeSet(typeof(Segment))]
        public Segment Segment { get; set; }
    }

    /// <summary>
    ///  identifier
    /// </summary>
    [Serializable]
    [NodeSet("xbrli:identifier")]
    public class Identifier
    {
        /// <summary>
        /// scheme
        /// </summary>
        [NodeSet("scheme")]
        public string Scheme { get; set; }

        /// <summary>
        /// An empty node name maps this property to the element's text content rather than an
        /// attribute.
        /// </summary>
        [NodeSet("")]
        /// <summary>
        /// value
        /// </summary>
        public string Value { get; set; }
    }
}
