/*
 * Base for converters that turn grid cells into HTML or XSLT-based HTML and read them back, with
 * reading split into a begin call and an end call. Alongside the abstract conversion methods it
 * keeps a registry of TD attribute adapters keyed by attribute name. One name can hold several
 * adapters, kept in the order they were added.
 */
using System.Linq;
using System.Collections.Generic;
using System.Text;

namespace com.miletra.grid
{
    public abstract class GridHtmlConvertorAdapter
    {
        private readonly Dictionary<string, List<ITDAttributeAdapter>> _adapters = new Dictionary<string, List<ITDAttributeAdapter>>();

        public abstract void ToHtml(HtmlWriter writer, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode);

        public abstract void ToXsltHtml(HtmlWriter writer, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode, ref StringBuilder[] xsltsb);

        public abstract void FromHtmlBegin(HtmlReader reader, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode);

        public abstract void FromHtmlEnd(HtmlReader reader, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode);

        public abstract string getRegion(GridData gridData, int rowNum, int colNum);

        public void AddTDAttributeAdapter(string attrName, ITDAttributeAdapter adapter)
        {
            if (!_adapters.ContainsKey(attrName))
            {
                _adapters[attrName] = new List<ITDAttributeAdapter>();
            }
            _adapters[attrName].Add(adapter);
        }

        protected string[] AttrNames
        {
            get
            {
                return _adapters.Keys.ToArray();
            }
        }

        /// <summary>
        /// Returns the stored list itself, so changes made by the caller alter the registry; an
        /// unknown name gets a new empty list that is not stored.
        /// </summary>
        protected List<ITDAttributeAdapter> GetTDAttributeAdapters(string attrName)
        {
            if (_adapters.ContainsKey(attrName))
            {
                return _adapters[attrName];
            }
            return new List<ITDAttributeAdapter>(1);
        }
    }
}
