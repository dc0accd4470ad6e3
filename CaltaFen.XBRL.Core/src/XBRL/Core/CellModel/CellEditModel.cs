/*
 * Holds serializable cell-editing data and pairs an axis locator with a dimension member locator.
 */
using System;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;


namespace CaltaFen.XBRL.Core.CellModel
{
    [Serializable]
    public class CellEditModel
    {
        public string Identifier { get; set; }
        public ArcNode TableItem { get; set; }
        public ElmWrapper Element { get; set; }
        public Period Period { get; set; }
        public Unit Unit { get; set; }

        public CellEditModel(string identifier, ArcNode element, ArcNode dimension, ArcNode domain, Period period)
        {
            Identifier = identifier;
        }
    }
    public class AxisWrapper
    {
        public Loc Axis;
         public Loc DomainItem;
        /// <summary>
        /// Joins the axis and member element keys with a hyphen, so axis A and member X give "A-X";
        /// unlike ElmWrapper's domain key, it is not upper-cased.
        /// </summary>
        public string GetDimensionKey()
        {
            return Axis.Element.Key + "-" + DomainItem.Element.Key;
        }

    }
}
