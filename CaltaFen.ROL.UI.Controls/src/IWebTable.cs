using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Controls.Actions;

namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// WEB表格
    /// </summary>
    [Model]
    [ModelScriptExpansion(typeof(Resource), "TableExpansion")]
    public interface IWebTable 
    {

    }
}
