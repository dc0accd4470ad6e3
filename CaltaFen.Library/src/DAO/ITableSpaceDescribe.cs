namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 表空间描述（标记接口）
    /// </summary>
    public interface ITableSpaceDescribe
    {
    }
}
