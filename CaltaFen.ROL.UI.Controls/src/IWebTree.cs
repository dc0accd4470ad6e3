/*
 * Declares an empty tree model whose client behaviour comes from TreeExpansion script.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Controls.Actions;

namespace CaltaFen.ROL.UI.Controls
{
	[Model]
    [ModelScriptExpansion(typeof(Resource), "TreeExpansion")]
    public interface IWebTree
    {

    }
}
