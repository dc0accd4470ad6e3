/*
 * Declares an empty window manager model and its provider state, a write-only WebWindowDefine
 * array that WebWindowManager refills on each window open.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// 窗口管理控件
    /// </summary>
    [Model]
    public interface IWebWindowManager
    {
    }

    [ModelProvider(typeof(WebWindowManagerProvider))]
    public interface IWebWindowManagerProvider
    {
        WebWindowDefine[] Windows { set; }
    }

}
