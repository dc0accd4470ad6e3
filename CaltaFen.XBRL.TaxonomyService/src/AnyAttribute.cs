/*
 * Represents an xsd:anyAttribute wildcard as an Annotated rather than a Particle, holding its
 * namespace and processContents strings.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// xsd:anyAttribute element, 
    /// &lt;xsd:anyAttribute/&gt;
    /// It is actually an Annotated.
    /// </summary>
    [Serializable]
    [NodeSet("xsd:anyAttribute")]
    public class AnyAttribute : Annotated
    {
        [NodeSet("namespace")]
        public string Namespacevalue { get; set; }

        [NodeSet("processContents")]
        public string ProcessContents { get; set; }

        public override string GetContentName()
        {
            // A null or empty Namespacevalue yields only "[anyAttribute] ", with its trailing
            // space.
            return "[anyAttribute] " + (string.IsNullOrEmpty(this.Namespacevalue) ? null : "nameSpaceValue=" + this.Namespacevalue);
        }
    }
}
