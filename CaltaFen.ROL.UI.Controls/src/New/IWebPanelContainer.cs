/*
 * Declares the New panel container model, an empty interface.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls.New
{
    [Model]
    public interface IWebPanelContainer 
    {
    }
}
