/*
 * Describes one tree node: its id, HTML, expanded, loaded and has-children flags, plus tag and
 * title text, on top of DataItem.
 */
using System;

namespace CaltaFen.ROL.UI.Controls
{
    public class WebTreeItem : CaltaFen.ROL.UI.Controls.Data.DataItem
    {
        public string Gid { get; set; }
        public string Html{get;set;}
        public bool Opened { get; set; }
        public bool Loaded { get; set; }
        public bool HasChild { get; set; }

        public string Tag { get; set; }

        public string Title { get; set; }

        public WebTreeItem(string gid, string html)
        {
            this.Gid = gid;
            this.Html = html;
        }

        /// <summary>
        /// Each call generates a new GUID string as the node id, so nodes built this way never
        /// share a Gid.
        /// </summary>
        public WebTreeItem(string html)
        {
            this.Gid = Guid.NewGuid().ToString();
            this.Html = html;
        }

        public WebTreeItem() {}
    }
}
