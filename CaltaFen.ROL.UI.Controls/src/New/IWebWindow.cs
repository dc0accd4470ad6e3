/*
 * Declares the New closable window model with WindowExpansion script, and its WebWindowProvider
 * state: a write-only EvalScript string.
 */
using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls.New
{
    [Model]
    [ModelScriptExpansion(typeof(Resource), "WindowExpansion")]
    public interface IWebWindow : IClose
    {        

    }

    [ModelProvider(typeof(WebWindowProvider))]
    public interface IWebWindowProvider
    {
        string EvalScript { set; }
    }

}
