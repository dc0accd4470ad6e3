using System;


using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.InstanceService
{
    /// <summary>
    /// schemaRef
    /// </summary>
    [Serializable]
    [NodeSet("link:schemaRef")]
    public class SchemaRef
    {
        /// <summary>
        /// xlink:type
        /// </summary>
        [NodeSet("xlink:type")]
        public XlinkTypeEnum Type { get; set; }

        /// <summary>
        /// xlink:href
        /// </summary>
        [NodeSet("xlink:href")]
        public string Href { get; set; }
    }
}
