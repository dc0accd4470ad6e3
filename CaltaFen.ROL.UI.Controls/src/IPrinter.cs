/*
 * Declares a printer model whose Action method takes a PrintAction, with PrintExpansion script,
 * and its PrinterProvider-bound state: a readable Template and a settable list of action
 * dictionaries.
 */
using System.Collections.Generic;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    [Model]
    [ModelScriptExpansion(typeof(Resource),"PrintExpansion")]
    public interface IPrinter
    {
        void Action(PrintAction action);
    }

    [ModelProvider(typeof(PrinterProvider))]
    public interface IPrinterProvider
    {
        string Template { get; }

        List<Dictionary<string, object>> Actions { set; }
    }
}
