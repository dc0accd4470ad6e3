/*
 * Plain holder for the attributes of a locator: the element it points to, given by name and
 * namespace, plus the locator's own id, label, role and title. Values are stored as given, with no
 * parsing and no link to any XML node, so reading returns exactly what was set, or null if nothing
 * was.
 */
namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// Locator元素的属性集
    /// </summary>
    public class LocatorItem
    {
        private string _ElementName;
        private string _ElementNamespace;
        private string _LocatorId;
        /// <summary>
        /// Under XLink, arcs reference a locator through this label in their from and to
        /// attributes, not through its id.
        /// </summary>
        private string _LocatorLabel;
        private string _LocatorRole;
        private string _LocatorTitle;


        /// <summary>
        /// 元素名称
        /// </summary>
        public string ElementName
        {
            get { return _ElementName; }
            set { _ElementName = value; }
        }

        /// <summary>
        /// 元素的命名空间
        /// </summary>
        public string ElementNamespace
        {
            get { return _ElementNamespace; }
            set { _ElementNamespace = value; }
        }

        /// <summary>
        /// id
        /// </summary>
        public string LocatorId
        {
            get { return _LocatorId; }
            set { _LocatorId = value; }
        }

        /// <summary>
        /// label
        /// </summary>
        public string LocatorLabel
        {
            get { return _LocatorLabel; }
            set { _LocatorLabel = value; }
        }

        /// <summary>
        /// role
        /// </summary>
        public string LocatorRole
        {
            get { return _LocatorRole; }
            set { _LocatorRole = value; }
        }

        /// <summary>
        /// title
        /// </summary>
        public string LocatorTitle
        {
            get { return _LocatorTitle; }
            set { _LocatorTitle = value; }
        }

    }

}
