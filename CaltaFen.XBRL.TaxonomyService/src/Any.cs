/*
 * Represents an xsd:any wildcard particle; its namespace and processContents attributes map to
 * string properties.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// xsd:any element, &lt;xsd:any/&gt;
    /// It is actually a Particle.
    /// </summary>
    [Serializable]
    [NodeSet("xsd:any")]
    public class Any : Particle
    {
        [NodeSet("namespace")]
        public string NamespaceValue { get; set; }

        [NodeSet("processContents")]
        public string ProcessContents { get; set; }

        public override short GetParticleType()
        {
            return 6;
        }

        public override string GetContentName()
        {
            // With NamespaceValue "##other" this gives "[any] nameSpaceValue=##other"; when it is
            // empty, the null part leaves just "[any] ".
            return "[any] " + (string.IsNullOrEmpty(this.NamespaceValue) ? null : "nameSpaceValue=" + this.NamespaceValue);
        }
    }
}
