using System;

using com.miletra.expression.common;
using CaltaFen.ROL.UI.EntityTree;
namespace CaltaFen.ROL.Client.EntityTree
{
    /// <summary>
    /// 任务选择事件
    /// </summary>
    public delegate void EventTaskSelect(int taskId, string period, string dataAreaCode, DataInputEntityTreeModel.TaskInfo taskInfo);
    /// <summary>
    /// 实体选择事件
    /// </summary>
    public delegate void EventEntitySelect(NameValueSet currentEntityKeys, EventArgs e);

}
