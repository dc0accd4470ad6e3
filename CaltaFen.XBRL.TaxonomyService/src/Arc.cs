/*
 * Defines the arc kinds of XBRL linkbases, each tied by NodeSet to its XML element name, with
 * extra attributes tied to properties. Each typed constructor passes its link, the parent locator
 * and the target's label to the inherited Init, then sets the standard arcrole for that link kind.
 * The presentation arc also turns an empty preferred label into null when a node is loaded.
 */
using System;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
    #region PresentationArc

    [Serializable]
    [NodeSet("link:presentationArc")]
    public class PresentationArc : Arc, ILoadAndSaveNode
    {
        /// <summary>
        /// preferali Label.
        /// </summary>
        [NodeSet("preferredLabel")]
        public string PreferredLabel { get; set; }

        public PresentationArc()
        {
        }

        public PresentationArc(PresentationLink link, Loc parentLoc, Loc loc)
        {
            // The child locator is named by its Label, which becomes the arc's target.
            this.Init(link, parentLoc, loc.Label);
            this.Arcrole = "http://www.xbrl.org/2003/arcrole/parent-child";
        }

        #region ILoadAndSaveNode メンバ

        public void LoadNode(XmlNode node, XBRLFile file)
        {
            // An empty PreferredLabel and a missing one then read the same, as null; any other
            // value is kept.
            if (this.PreferredLabel == "")
            {
                PreferredLabel = null;
            }
        }

        public void SaveNode(XmlNode node, XBRLFile file)
        {
        }

        #endregion
    }

    #endregion

    #region CalculationArc

    [Serializable]
    [NodeSet("link:calculationArc")]
    public class CalculationArc : Arc
    {
        /// <summary>
        /// 重み.
        /// </summary>
        [NodeSet("weight")]
        public decimal Weight { get; set; }

        public CalculationArc()
        {
        }

        public CalculationArc(CalculationLink link, Loc parentLoc, Loc loc)
        {
            this.Init(link, parentLoc, loc.Label);
            this.Arcrole = "http://www.xbrl.org/2003/arcrole/summation-item";
        }
    }

    #endregion

    #region LabelArc

    [Serializable]
    [NodeSet("link:labelArc")]
    public class LabelArc : Arc
    {
        public LabelArc()
        {
        }

        public LabelArc(LabelLink link, Loc parentLoc, Label label)
        {
            // The target is the label resource's own Label, not a locator.
            this.Init(link, parentLoc, label.Label);
            this.Arcrole = "http://www.xbrl.org/2003/arcrole/concept-label";
        }
    }
    #endregion

    #region ReferenceArc

    [Serializable]
    [NodeSet("link:referenceArc")]
    public class ReferenceArc : Arc
    {
        public ReferenceArc()
        {
        }

        public ReferenceArc(ReferenceLink link, Loc parentLoc, Reference label)
        {
            // The parameter is a Reference despite its name; its Label is the target.
            this.Init(link, parentLoc, label.Label);
            this.Arcrole = "http://www.xbrl.org/2003/arcrole/concept-reference";
        }
    }

    #endregion

    [Serializable]
    [NodeSet("gen:arc")]
    public class GenArc : Arc
    {
        /// <summary>
        /// No arcrole is set here, unlike the typed arcs above.
        /// </summary>
        public GenArc()
        {
        }
    }
}
