/*
 * XML writer with indented output and helpers that write attributes and style declarations as raw
 * text.
 */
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
			base.Formatting = Formatting.Indented;
		}
		
		public void WriteStyleAttribute(string name, string value)
		{
            // Writes name:value; with no escaping, e.g. color:red;.
            WriteRaw(string.Format("{0}:{1};", name, value));
		}
		
		public void WriteAttribute(string name, string value)
		{
            // The value is escaped here, quotes included, and written raw.
            WriteRaw(" " + name + "=\"");
			// The ampersand is replaced first so the entities added next are not escaped twice; a
			// null value throws on the first Replace.
			WriteRaw(value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;"));
            WriteRaw("\" ");
		}
	}

}
