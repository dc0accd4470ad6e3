/*
 * Settings contract whose members are all read-write, except OtherAttr.
 */
using System.Collections.Generic;

namespace CaltaFen.XBRL.TaxonomyService
{
    public interface IConfig
    {
        string XMLPath { get; set; }
        GetFileDelegate GetFilePath { get; set; }
        bool ExtractComplete { get; set; }
        string Lang { get; set; }
        string PrefLabel { get; set; }
        string LabelLinkRole { get; set; }
        string ArellePath { get; set; }
        string DefaultHyperCubeContextElement { get; set; }
        bool IsCleanFile { get; set; }
        bool IsShowDefinition { get; set; }
        bool IsMergerLink { get; set; }
        bool TextBlockItemAsPrimaryItem { get; set; }
        /// <summary>
        /// TaxType holds one of the two TaxonomyType values, ty_Cas or ty_Def.
        /// </summary>
        TaxonomyType TaxType { get; set; }
        /// <summary>
        /// OtherAttr has no setter, so callers can change the dictionary's entries but cannot
        /// replace the dictionary through this interface.
        /// </summary>
        Dictionary<string, bool> OtherAttr { get; }
    }
}
