using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// For xsd:appinfo in xsd:annotation.
    /// </summary>
    [Serializable]
    [NodeSet("xsd:appinfo")]
    public class Appinfo : SchemaObject
    {
        /// <summary>
        /// For "source" attribute
        /// </summary>
        [NodeSet("source")]
        public string Source { get; set; }

        /// <summary>
        /// The name shown is fixed and does not include Source.
        /// </summary>
        public override string GetContentName()
        {
            return "[appinfo]";
        }
    }
}
