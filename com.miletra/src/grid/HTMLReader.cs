/*
 * XML reader that adds lookup of single properties inside an element's inline style attribute.
 */
using System;
using System.IO;
using System.Xml;

namespace com.miletra.grid
{
    public class HtmlReader : XmlTextReader
    {
        public HtmlReader(TextReader reader)
            : base(reader)
        {
        }

        public string GetStyleAttribute(string name)
        {
            string value = GetAttribute("style");
            if (!string.IsNullOrEmpty(value))
            {
                // Splits on both separators at once, so names and values alternate: "font-size:
                // 12px; color: red" yields font-size, 12px, color, red, and font-size returns "
                // 12px" untrimmed; a trailing semicolon adds an odd leftover that the halved loop
                // bound skips.
                string[] styles = value.Split(new char[] { ';', ':' });
                for (int i = 0; i < styles.Length / 2; i++)
                {
                    // A property also matches when the requested name, with hyphens removed,
                    // equals it ignoring case, e.g. a fontsize entry is found when asking for
                    // font-size.
                    if (styles[i * 2].Trim() == name ||
                        styles[i * 2].Trim().ToUpper() == name.Replace("-", "").ToUpper())
                    {
                        return styles[i * 2 + 1];
                    }
                }
            }
            // Null when there is no style attribute or no match.
            return null;
        }
    }

}
