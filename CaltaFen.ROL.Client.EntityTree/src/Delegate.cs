using com.miletra.expression.common;
using CaltaFen.ROL.UI.EntityTree;
namespace CaltaFen.ROL.Client.EntityTree
{
    /// <summary>
    ///     任务选择之前 任务选择界面也就出现了
    /// </summary>
    public delegate void DelegateTaskSelectBefore(ref bool show);

    /// <summary>
    ///     实体选择之前 实体选择界面也就出现了
    /// </summary>
    public delegate void DelegateEntitySelectshow(ref bool show);
}
