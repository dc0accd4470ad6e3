/*
 * Declares the New empty panel model and a panel state interface with a write-only Url and a
 * read-write Tag.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls.New
{
    [Model]
    public interface IWebPanel
    {

    }

    public interface IWebPanelProvider
    {
        string Url { set; }
        string Tag { get; set; }

    }
}
