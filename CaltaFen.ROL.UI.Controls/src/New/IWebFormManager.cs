using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls.New
{
    /// <summary>
    /// 表单管理控件
    /// </summary>
    [Model]
    public interface IWebFormManager
    {
        
    }
}
