/*
 * Models role type declarations and keeps the links that use a role in step when that role
 * changes. A RoleType is keyed by its role URI. It builds its relative URI lazily from its file
 * and ID, and it takes its display text from the definition, a gen label or the URI.
 * RoleTypeCollection changes a role's ID or URI, retargets the presentation, definition and
 * calculation links that match, and flags their files as edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    [NodeSet("link:roleType", XPath = "xsd:annotation/xsd:appinfo")]
    public class RoleType : NodeObject, IDTSPropertie
    {
        public DTS DTS { get; set; }

        [NodeSet("id")]
        public string ID { get; set; }

        /// <summary>
        /// Holds the cached RelativeUri; ModifyRoleId and ModifyRoleUri reset it to null so that
        /// the getter rebuilds it.
        /// </summary>
        private string relativeUri;
        public string RelativeUri
        {
            get
            {
                // The value is built only when ID is set: the file's relative URI is path-encoded
                // and lowercased, then "#" and the unchanged ID are added. For example,
                // "Sub/Roles.xsd" with ID "RT_1" gives "sub/roles.xsd#RT_1".
                if (relativeUri == null && !string.IsNullOrEmpty(ID))
                {
                    relativeUri = HttpUtility.UrlPathEncode(XBRLFile.RelativeUri).ToLower() + "#" + ID;
                }
                return this.relativeUri;
            }
            set { this.relativeUri = value; }
        }

        [NodeSet("roleURI")]
        public string RoleURI { get; internal set; }


        [NodeSet("", XPath = "link:definition")]
        public string Definition { get; set; }

        [NodeSet(typeof(UsedOn))]
        public UsedOnList UsedOnList { get; set; }

        public const string DefaultRoleType = "http://www.xbrl.org/2003/role/link";

        /// <summary>
        /// With IsShowDefinition on, Definition is used. Otherwise the code tries a gen label found
        /// by RelativeUri, then one found by RelativeUri without its last character, then
        /// Definition. An empty result on either path falls back to RoleURI.
        /// </summary>
        public string Text
        {
            get
            {

                var label = string.Empty;
                if (DTS.Config.IsShowDefinition)
                {
                    label = Definition;
                }
                else
                {
                    label = RelativeUri == null ? null : DTS.GenLinkList.GetLabelTextByRelativeUri(RelativeUri);
                    if (string.IsNullOrEmpty(label) && RelativeUri != null)
                        label = DTS.GenLinkList.GetLabelTextByRelativeUri(RelativeUri.Substring(0, RelativeUri.Length - 1));
                    if (string.IsNullOrEmpty(label))
                        label = Definition;
                    else
                        label = string.Format("{0}", label);
                }

                if (string.IsNullOrEmpty(label))
                    label = RoleURI;



                return label;
            }
        }

        /// <summary>
        /// The key is the role URI, not the ID, so ModifyRoleUri changes a role type's key and
        /// ModifyRoleId does not.
        /// </summary>
        public override string Key
        {
            get {
                return RoleURI;
            } 
        }

        public RoleType()
        {
        }

        /// <summary>
        /// Binds the new role type to the current PointFile of the DTS file manager.
        /// </summary>
        public RoleType(DTS dts, string id, string roleURI)
        {
            DTS = dts;
            ID = id;
            RoleURI = roleURI;
            XBRLFile = dts.FileManager.PointFile;
        }

        /// <summary>
        /// Picks an ID among the role types of the current PointFile. "RT_1" is used when no role
        /// type there has it. Otherwise the bare "RT" is added to the taken IDs, and StructureKey,
        /// given that list and the prefix "RT", returns the ID.
        /// </summary>
        public RoleType(DTS dts, string roleURI)
        {
            DTS = dts;
            string tempID = string.Format("RT_{0}", 1);
            List<string> ids = dts.RoleTypeList.Where(t => t.XBRLFile == dts.FileManager.PointFile).Select(t => t.ID).ToList();
            if (ids.Contains(tempID))
            {
                ids.Add("RT");
                tempID = StructureKey(ids, "RT");
            }
            ID = tempID;
            RoleURI = roleURI;
            XBRLFile = dts.FileManager.PointFile;
        }
    }

    /// <summary>
    /// Names one element that a role type may be used on, with static instances for the link,
    /// resource, arc and loc element names. Equals compares Text only.
    /// </summary>
    [Serializable]
    [NodeSet("link:usedOn")]
    public class UsedOn
    {
        public static readonly UsedOn PresentationLink = new UsedOn("link:presentationLink");
        public static readonly UsedOn CalculationLink = new UsedOn("link:calculationLink");
        public static readonly UsedOn DefinitionLink = new UsedOn("link:definitionLink");
        public static readonly UsedOn LabelLink = new UsedOn("link:labelLink");
        public static readonly UsedOn ReferenceLink = new UsedOn("link:referenceLink");
        public static readonly UsedOn Label = new UsedOn("link:label");
        public static readonly UsedOn Reference = new UsedOn("link:reference");
        public static readonly UsedOn LabelArc = new UsedOn("link:labelArc");
        public static readonly UsedOn ReferenceArc = new UsedOn("link:referenceArc");
        public static readonly UsedOn PresentationArc = new UsedOn("link:presentationArc");
        public static readonly UsedOn CalculationArc = new UsedOn("link:calculationArc");
        public static readonly UsedOn DefinitionArc = new UsedOn("link:definitionArc");
        public static readonly UsedOn Loc = new UsedOn("link:loc");

        public UsedOn() { }

        public UsedOn(string text)
        {
            Text = text;
        }

        [NodeSet("")]
        public string Text { get; set; }

        public override bool Equals(object obj)
        {
            return this.Text == ((UsedOn)obj).Text;
        }

        public override string ToString()
        {
            return Text;
        }
    }

    [Serializable]
    public class UsedOnList : List<UsedOn> 
    {
        /// <summary>
        /// Matches text against each item's Text with an ordinal, case-sensitive comparison; text
        /// must not be null.
        /// </summary>
        public bool Exists(string text)
        {
            foreach (var item in this)
            {
                if (text.Equals(item.Text))
                    return true;
            }
            return false;
        }
    }

    [Serializable]
    public class RoleTypeCollection : SchemaCollection<RoleType>
    {
        internal RoleTypeCollection(DTS dts) : base(dts) { }

        /// <summary>
        /// Does nothing when the ID is unchanged. Otherwise it sets the ID and clears the cached
        /// RelativeUri so that the next read rebuilds it with the new ID. It then flags as edited
        /// every file of each presentation, definition and calculation link whose Role equals this
        /// RoleURI. Those links keep their Role, because the URI is not changed.
        /// </summary>
        public void ModifyRoleId(RoleType roleType, string idStr)
        {
            if (!roleType.ID.Equals(idStr))
            {
                roleType.ID = idStr;
                roleType.RelativeUri = null;

                foreach (PresentationLink link in DTS.PresentationLinkList)
                {
                    if (link.Role.Equals(roleType.RoleURI))
                    {
                        foreach (var file in link.GetFiles())
                        {
                            file.IsEdit = true;
                        }
                    }
                }
                foreach (DefinitionLink link in DTS.DefinitionLinkList)
                {
                    if (link.Role.Equals(roleType.RoleURI))
                    {
                        foreach (var file in link.GetFiles())
                        {
                            file.IsEdit = true;
                        }
                    }
                }
                foreach (CalculationLink link in DTS.CalculationLinkList)
                {
                    if (link.Role.Equals(roleType.RoleURI))
                    {
                        foreach (var file in link.GetFiles())
                        {
                            file.IsEdit = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves presentation, definition and calculation links from the old role URI to roleUri
        /// and flags their files as edited; no other link lists are scanned. Nothing happens when
        /// the URI is the same.
        /// </summary>
        public void ModifyRoleUri(RoleType roleType, string roleUri)
        {
            if (!roleType.RoleURI.Equals(roleUri))
            {
                foreach (PresentationLink link in DTS.PresentationLinkList)
                {
                    if (link.Role.Equals(roleType.RoleURI))
                    {
                        link.Role = roleUri;
                        foreach (var file in link.GetFiles())
                        {
                            file.IsEdit = true;
                        }
                    }
                }
                foreach (DefinitionLink link in DTS.DefinitionLinkList)
                {
                    if (link.Role.Equals(roleType.RoleURI))
                    {
                        link.Role = roleUri;
                        foreach (var file in link.GetFiles())
                        {
                            file.IsEdit = true;
                        }
                    }
                }
                foreach (CalculationLink link in DTS.CalculationLinkList)
                {
                    if (link.Role.Equals(roleType.RoleURI))
                    {
                        link.Role = roleUri;
                        foreach (var file in link.GetFiles())
                        {
                            file.IsEdit = true;
                        }
                    }
                }

                // The URI is updated only after the loops, because links are matched against the
                // old RoleURI. Changing it first would match no link and leave every link on the
                // old role.
                roleType.RoleURI = roleUri;
                roleType.RelativeUri = null;
            }
        }
    }
}
