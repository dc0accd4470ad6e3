/*
 * Declares an empty titlebar model marked with the Model attribute.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Controls.Actions;

namespace CaltaFen.ROL.UI.Controls
{
    [Model]
    public interface IWebTitlebar
    {

    }
}
