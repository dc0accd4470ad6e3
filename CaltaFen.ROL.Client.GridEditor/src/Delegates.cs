using System;
using CaltaFen.ROL.UI.Controls.Grid;

namespace CaltaFen.ROL.Client.GridEditor
{
    /// <summary>
    /// 加载格式（或数据）后，sender 为表格控件
    /// </summary>
    public delegate void AfterLoadFormStyle(object sender);

    /// <summary>
    /// 开始加载数据前，sender 为表格控件
    /// </summary>
    public delegate void BeforeLoadFormData(object sender);

    /// <summary>
    /// 后台加载数据出错
    /// </summary>
    public delegate void OnBackLoadError(Exception ex);

    /// <summary>
    /// 数据发生变化后
    /// </summary>
    public delegate void AfterDataChange(object sender, EventArgs e);

    /// <summary>
    /// 选择单元格前，设 e.Cancel 取消选择
    /// </summary>
    public delegate void BeforeSelectCell(object sender, BeforeSelectCellEventArg e);

    /// <summary>
    /// 选择单元格后
    /// </summary>
    public delegate void AfterSelectCell(object sender, SelectCellEventArg e);

    /// <summary>
    /// 区域管理取一页浮动数据：taskId 与 loadInfo 为空时表示本次后台加载结束；stopLoad 为真时停止本次加载
    /// </summary>
    internal delegate bool DelegateGetFloatData(string taskId, RegionDataLoadInfo loadInfo, out bool stopLoad);

    /// <summary>
    /// 后台数据提供者：返回 loadInfo 所指那一页的浮动记录；proir 表示这一页是滚动后优先要取的；canceled 为真时放弃这一页
    /// </summary>
    public delegate FormDataFloadRegion DelegateBackGroundDataProvider(RegionDataLoadInfo loadInfo, bool proir, out bool canceled);
}
