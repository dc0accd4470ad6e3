/*
 * Declares form state bound to WebFromProvider, exposing read-only command name and command
 * argument strings.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    [ModelProvider(typeof(WebFromProvider))]
    public interface IWebFormProvider
    {
        string CommandName { get; }

        string CommandArgs { get; }
    }
}
