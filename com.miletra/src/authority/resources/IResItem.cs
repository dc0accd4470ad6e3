namespace com.miletra.authority.resources
{
    /// <summary>
    /// 资源项的接口。
    /// <br>
    /// 所有可授权访问的资源项接口都必须派生自IResItem接口。
    /// </br>
    /// </summary>
    public interface IResItem
    {
        /// <summary>
        /// 获取资源项的标识。
        /// 可以是int,string,会自动转化为ResourceKey类型，
        /// 便于实体层对数据库中的资源给定相关的描述字符串。
        /// </summary>
        object ResKey
        {
            // May be an int or a string; the getter type stays object so both fit.
            get;
        }
        /// <summary>
        /// 获取资源项的标题。
        /// </summary>
        string Title
        {
            // Display title only, not an identifier.
            get;
        }
    }
}
