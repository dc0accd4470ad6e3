/*
 * Holds the toolbar state shared between WebToolbar and the page. It includes the rendered HTML
 * and overflow HTML per container, the container sizes, item data in both directions, per-item
 * state flags, titles, icons, the item snapshot and the command to dispatch.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls
{
    public class WebToolbarProvider : IWebToolbarProvider
    {
        public string AlertMessage { get; set; }

        public Dictionary<string, string> ToolbarHtml { get; set; }

        public Dictionary<string, string> ToolbarCtrl { get; set; }

        public Dictionary<string, int> ContainerWidth { get; set; }

        public Dictionary<string, int> ContainerHeight { get; set; }
     
        public Dictionary<string, object> ItemDatas { get; set; }
        public Dictionary<string, object> ItemDataGet { get; set; }

        /// <summary>
        /// Each array is a visible flag then an enabled flag. Setting this field directly bypasses
        /// the property.
        /// </summary>
        public Dictionary<string, bool[]> _ItemStates;
        public Dictionary<string, bool[]> ItemStates
        {
            // Creates an empty dictionary on first read. Reading the property never returns null,
            // even after null has been assigned.
            get
            {
                if (_ItemStates == null)
                {
                    _ItemStates = new Dictionary<string, bool[]>();

                }
                return _ItemStates;
            }
            set
            {
                _ItemStates = value;
            }
        }
        public string CommandName { get; set; }
        public Dictionary<string, object> ItemTitles { get; set; }
        public Dictionary<string, object> ItemIcons { get; set; }
        public ToolItem[] Items { get; set; }
    }
}
