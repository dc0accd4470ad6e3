/*
 * Three typed link collections, each passing its DTS to the base together with the FileType of its
 * own link type.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public class DefinitionLinkCollection : LinkCollection<DefinitionLink>
    {
        /// <summary>
        /// The constructor is internal, so only this assembly creates these collections.
        /// </summary>
        internal DefinitionLinkCollection(DTS dts)
            : base(dts, FileType.Definition)
        { }
    }

    [Serializable]
    public class PresentationLinkCollection : LinkCollection<PresentationLink>
    {
        internal PresentationLinkCollection(DTS dts)
            : base(dts, FileType.Presentation)
        { }
    }

    [Serializable]
    public class CalculationLinkCollection : LinkCollection<CalculationLink>
    {
        internal CalculationLinkCollection(DTS dts)
            : base(dts, FileType.Calculation)
        { }
    }
}
