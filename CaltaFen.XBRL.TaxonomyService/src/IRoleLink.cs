/*
 * Contract for a role link that extends IDTSPropertie: it keeps its locators in LocList and offers
 * lookups over them and their arcs.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.XBRL.TaxonomyService
{
    public interface IRoleLink : IDTSPropertie
    {
        string Role { get; set; }
        FileType LinkType { get; set; }
        string ID { get; set; }
        string Lang { get; set; }
        string Title { get; set; }
        /// <summary>
        /// Type holds an XlinkTypeEnum value, such as extended, locator or arc.
        /// </summary>
        XlinkTypeEnum Type { get; set; }
        string RoleText { get; }
        NodeCollection<Loc> LocList { get; set; }
        List<Loc> GetRootLoc();
        /// <summary>
        /// Locators are found by label, and arcs by target label or by relative URI.
        /// </summary>
        Loc GetLoc(string label);
        List<Arc> GetArcByRelativeUri(string relativeUri);
        List<Arc> GetArcByTo(string label);
        List<Arc> GetAllArc();
        void UpdateDict();
        XBRLFile GetFile();
        List<XBRLFile> GetFiles();
    }
}
