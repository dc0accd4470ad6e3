using System;
using System.IO;
using System.Xml;

namespace com.miletra.grid
{
    public class HtmlWriter : XmlTextWriter
    {
        public HtmlWriter(TextWriter writer)
            : base(writer)
		{
			// Indented output adds whitespace between elements.
			base.Formatting = Formatting.Indented;
		}
		
		/// <summary>
		/// Writes the pair raw with no escaping, for use inside an already open style attribute.
		/// </summary>
		public void WriteStyleAttribute(string name, string value)
		{
            WriteRaw(string.Format("{0}:{1};", name, value));
		}
		
		public void WriteAttribute(string name, string value)
		{
            // Quotes in the value become &quot; before WriteString escapes it.
            WriteRaw(" " + name + "=\"");
			WriteString(value.Replace("\"", "&quot;"));
            WriteRaw("\" ");
		}
	}

}
