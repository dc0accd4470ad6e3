/*
 * Declares a clickable menu model, with Menu script attached, and its WebMenuProvider state: an
 * Items array written by the server and a single Item that is read back.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Controls.Actions;

namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// WEB菜单
    /// </summary>
    [Model]
    [ModelScriptExpansion(typeof(Resource), "Menu")]
    public interface IWebMenu : IClick
    {
        
    }
    [ModelProvider(typeof(WebMenuProvider))]
    public interface IWebMenuProvider
    {
        WebMenuItem Item { get; }
        WebMenuItem[] Items { set; }
    }
}
