/*
 * Holds the attribute values of a linkbase arc as plain strings, with one subclass per arc kind
 * adding the attributes only that kind carries. Presentation arcs add a preferred label,
 * calculation arcs add a weight, and definition arcs add nothing. Every property is a direct get
 * and set over a private field, with no parsing, validation or link to any XML node, so a value
 * that was never set reads back as null.
 */
namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// 弧节点属性集
    /// </summary>
    public class ArcItem
    {
        private string _ArcRole;
        private string _ArcTitle;
        private string _ArcUse;
        private string _ArcActuate;
        private string _ArcShow;
        /// <summary>
        /// Priority and order stay text here, so a non-numeric value is accepted as given; turning
        /// them into numbers is left to whoever reads them.
        /// </summary>
        private string _ArcPriority;
        private string _ArcOrder;

        /// <summary>
        /// arc_role
        /// </summary>
        public string ArcRole
        {
            get { return _ArcRole; }
            set { _ArcRole = value; }
        }

        /// <summary>
        /// arc_title
        /// </summary>
        public string ArcTitle
        {
            get { return _ArcTitle; }
            set { _ArcTitle = value; }
        }

        /// <summary>
        /// arc_use
        /// </summary>
        public string ArcUse
        {
            get { return _ArcUse; }
            set { _ArcUse = value; }
        }

        /// <summary>
        /// arc_actuate
        /// </summary>
        public string ArcActuate
        {
            get { return _ArcActuate; }
            set { _ArcActuate = value; }
        }

        /// <summary>
        /// arc_show
        /// </summary>
        public string ArcShow
        {
            get { return _ArcShow; }
            set { _ArcShow = value; }
        }

        /// <summary>
        /// arc_priority
        /// </summary>
        public string ArcPriority
        {
            get { return _ArcPriority; }
            set { _ArcPriority = value; }
        }

        /// <summary>
        /// arc_order
        /// </summary>
        public string ArcOrder
        {
            get { return _ArcOrder; }
            set { _ArcOrder = value; }
        }

    }

    /// <summary>
    /// presentaton属性集
    /// </summary>
    public class PresentationArcItem : ArcItem
    {
        private string _ArcPrefLabel;

        /// <summary>
        /// PrefLabel
        /// </summary>
        public string ArcPrefLabel
        {
            get { return _ArcPrefLabel; }
            set { _ArcPrefLabel = value; }
        }
    }

    /// <summary>
    /// definition属性集
    /// </summary>
    public class DefinationArcItem : ArcItem
    {
    }

    /// <summary>
    /// calculation属性集
    /// </summary>
    public class CalculationArcItem : ArcItem
    {
        /// <summary>
        /// The weight is also kept as text, with no check that it is numeric.
        /// </summary>
        private string _ArcWeight;

        /// <summary>
        /// weight属性
        /// </summary>
        public string ArcWeight
        {
            get { return _ArcWeight; }
            set { _ArcWeight = value; }
        }
    }
}
