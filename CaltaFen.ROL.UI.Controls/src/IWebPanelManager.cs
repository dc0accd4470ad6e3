using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// 面板管理控件
    /// </summary>
    [Model]
    public interface IWebPanelManager
    {
    }
}
