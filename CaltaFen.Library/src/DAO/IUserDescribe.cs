namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 数据库用户描述（标记接口）
    /// </summary>
    public interface IUserDescribe
    {
    }
}
