/*
 * Builds the footnote parts of an XBRL footnote link: Footnote resources, FootnoteArc arcs and the
 * FootnoteLink that holds them. The constructors fill in the standard footnote role and
 * fact-footnote arcrole, so callers pass only the link and labels. FootnoteLink binds no file.
 */
using System;
using System.Linq;


using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.InstanceService
{
    /// <summary>
    /// footnote
    /// </summary>
    [Serializable]
    [NodeSet("link:footnote")]
    public class Footnote : Resource
    {
        [NodeSet("xml:lang")]
        /// <summary>
        /// language
        /// </summary>
        public string Lang { get; set; }

        [NodeSet("")]
        /// <summary>
        /// footnote value
        /// </summary>
        public string Value{get;set;}

        #region Construct

        public Footnote()
        {
        }

        public Footnote(FootnoteLink link,string label)
        {
             // Base initialisation with the link and label runs first, then the role is set to the
             // standard footnote role.
             base.Init(link, label);
             this.Role = "http://www.xbrl.org/2003/role/footnote";
        }

        /// <summary>
        /// Without a label, one is derived through StructureKey from the labels already in the
        /// link's ResourceList, with "footnote" as the prefix. ResourceList must therefore be
        /// non-null.
        /// </summary>
        public Footnote(FootnoteLink link)
            : this(link, NodeBase.StructureKey((from t in link.ResourceList select t.Label).ToList(), "footnote"))
        {
        }

        #endregion

    }

    /// <summary>
    /// footnote arc
    /// </summary>
    [Serializable]
    [NodeSet("link:footnoteArc")]
    public class FootnoteArc : Arc
    {
        #region Construct

        public FootnoteArc()
        {
        }

        public FootnoteArc(FootnoteLink link, Loc parentLoc, Footnote loc)
        {
            // The link's dictionary is refreshed before Init receives the link, so it reflects the
            // link's current contents.
            link.UpdateDict();
            this.Init(link, parentLoc, loc.Label);
            // Fixed to the fact-footnote arcrole, the only arcrole this constructor produces.
            this.Arcrole = "http://www.xbrl.org/2003/arcrole/fact-footnote";
        }

        #endregion
    }

    /// <summary>
    /// footnote link
    /// </summary>
    [Serializable]
    [NodeSet("link:footnoteLink")]
    public class FootnoteLink : ResourceLink<FootnoteArc, Footnote>
    {
        #region Node Collection

        [NodeSet(typeof(FootnoteArc))]
        public override NodeCollection<FootnoteArc> ArcList { get; set; }

        [NodeSet(typeof(Footnote))]
        public override NodeCollection<Footnote> ResourceList { get; set; }

        #endregion

        #region Construct

        public FootnoteLink():base()
        {
        }

        public FootnoteLink(DTS dts, string role)
            : base()
        {
            // ResourceList starts empty. ArcList is not created here, so it stays null until it is
            // set.
            this.Init(dts, FileType.Footnote, role);
            this.ResourceList = new NodeCollection<Footnote>();
        }

        #endregion

        /// <summary>
        /// get file
        /// <br/>this LinkRole doesn't bind a file!
        /// </summary>
        /// <returns>file</returns>
        public override XBRLFile GetFile()
        {
            // Always returns null, so callers must not rely on a backing file for footnote links.
            return null;
        }
    }
}
