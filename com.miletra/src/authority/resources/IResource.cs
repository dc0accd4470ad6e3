namespace com.miletra.authority.resources
{
    /// <summary>
    /// 资源（叶子资源项）的接口，与资源组（IResourceGroup）相对。
    /// </summary>
    public interface IResource : IResItem
    {
    }
}
