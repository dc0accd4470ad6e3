namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// 委托.
    /// </summary>
    /// <param name="url"></param>
    /// <param name="flag"></param>
    /// <returns></returns>
    public delegate string GetFileDelegate(string url, bool flag);

    /// <summary>
    /// 链的类型
    /// </summary>
    public enum LinkType
    {
        Presentation,
        Calculation,
        Definition,
        Label,
        Reference,
        Schema,
        Other
    }

    /// <summary>
    /// 元素数据类型.
    /// </summary>
    public enum ElmDataType
    {
        dt_String,
        dt_Int,
        dt_Doublle,
        dt_DateTime,
        dt_Bool
    }
}
