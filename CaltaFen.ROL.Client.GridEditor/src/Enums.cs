namespace CaltaFen.ROL.Client.GridEditor
{
    /// <summary>
    /// 区域的记录方向（IRegionInfo.RecDir）
    /// </summary>
    public enum RecDirection
    {
        /// <summary>
        /// 自由表
        /// </summary>
        FREEMODEL_REC_TABLE = 0,

        /// <summary>
        /// 记录向下排列（按Top排序）
        /// </summary>
        VERTICAL_REC_TABLE = 1,

        /// <summary>
        /// 记录向右排列（按Left排序），一条记录占一列
        /// </summary>
        HORIZENTAL_REC_TABLE = 2,
    }

    /// <summary>
    /// 记录自身的展开方向：TO_BOTTOM 的记录自上而下占一列，记录向右排列
    /// </summary>
    public enum RecDir
    {
        TO_BOTTOM = RecDirection.HORIZENTAL_REC_TABLE,
    }

    /// <summary>
    /// 加载状态
    /// </summary>
    public enum LoadStatus
    {
        ls_null,
        ls_Loading,
        ls_LoadFinished,
    }

    /// <summary>
    /// 操作结果之后的动作
    /// </summary>
    public enum NextAction
    {
    }
}
