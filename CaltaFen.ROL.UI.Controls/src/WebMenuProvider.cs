/*
 * Describes menu tree data. WebMenuItem is a node with display, link and click fields plus child
 * nodes, and WebMenuProvider holds the root items together with the single Item that WebMenu.Click
 * passes to its handlers.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    public class WebMenuItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string ImageUrl { get; set; }
        public bool CanClick { get; set; }
        public string Href { get; set; }
        public string Target { get; set; }
        public string Domain { get; set; }
        public object Tag { get; set; }

        public WebMenuItem[] Childs { get; set; }

        public WebMenuItem() { }
        /// <summary>
        /// Creates a link-only node: ImageUrl and Domain are null and CanClick is false.
        /// </summary>
        public WebMenuItem(string name, string text, string href, WebMenuItem[] childs) : this(name, text, null, false, href, null, childs) { }
        /// <summary>
        /// Creates a node with a click flag but no image, link or domain.
        /// </summary>
        public WebMenuItem(string name, string text, bool canClick, WebMenuItem[] childs) : this(name, text, null, canClick, null, null, childs) { }
        /// <summary>
        /// No constructor sets Target or Tag; they stay null until assigned.
        /// </summary>
        public WebMenuItem(string name, string text, string imageUrl, bool canClick, string href, string domain, WebMenuItem[] childs)
        {
            Name = name;
            Text = text;
            ImageUrl = imageUrl;
            CanClick = canClick;
            Href = href;
            Domain = domain;
            Childs = childs;
        }
    }

    public class WebMenuProvider : IWebMenuProvider
    {
        #region IWebMenuProvider 成员

        public WebMenuItem Item { get; set; }

        #endregion

        public WebMenuItem[] Items
        {
            get;
            set;
        }
    }
}
