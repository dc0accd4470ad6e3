namespace CaltaFen.ROL.Client.GridEditor
{
    /// <summary>
    /// 数据区域的格式信息：区域在表格中的范围、是否浮动、记录方向和记录跨度
    /// </summary>
    public interface IRegionInfo
    {
        string Id { get; }

        int FormId { get; }

        string Title { get; }

        int Left { get; }

        int Top { get; }

        int Right { get; }

        int Bottom { get; }

        /// <summary>
        /// 卡片录入表单ID
        /// </summary>
        int CardInputFormID { get; }

        /// <summary>
        /// 是否浮动区域
        /// </summary>
        bool IsFloat { get; }

        /// <summary>
        /// 记录方向，RecDirection 的值
        /// </summary>
        int RecDir { get; }

        /// <summary>
        /// 一条记录占的行（列）数
        /// </summary>
        int RecSpan { get; }

        /// <summary>
        /// 最少记录数
        /// </summary>
        int RecLeastCount { get; }
    }
}
