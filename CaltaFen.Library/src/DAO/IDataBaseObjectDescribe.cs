namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 数据库对象描述（标记接口）
    /// </summary>
    public interface IDataBaseObjectDescribe
    {
    }
}
