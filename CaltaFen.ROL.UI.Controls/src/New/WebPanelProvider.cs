/*
 * Typed provider for a web panel: a URL and a free-form tag, both plain auto-properties.
 */
using CaltaFen.ROL.UI.Core;

namespace CaltaFen.ROL.UI.Controls.New
{
    public class WebPanelProvider : IWebPanelProvider
    {
        public string Url
        {
            get;
            set;
        }

        public string Tag
        {
            get;
            set;
        }
    }
}
