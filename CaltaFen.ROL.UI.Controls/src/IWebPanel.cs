/*
 * Declares an empty panel model and its WebPanelProvider state: a write-only Url and a read-write
 * Tag string.
 */
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    [Model]
    public interface IWebPanel
    {
        
    }

    [ModelProvider(typeof(WebPanelProvider))]
    public interface IWebPanelProvider
    {
        string Url { set; }
        string Tag { get; set; }
    }

}
