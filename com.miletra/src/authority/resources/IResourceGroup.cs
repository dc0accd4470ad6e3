namespace com.miletra.authority.resources
{
    /// <summary>
    /// 资源组的接口。
    /// <br>
    /// 所有资源组的接口都必须派生自IResourceGroup接口。
    /// </br>
    /// </summary>
    public interface IResourceGroup : IResItem
    {
        /**
         * 获取资源组的父资源组标识。
         * @return 资源组的父资源组标识
         */
        object ParentGroupKey
        {
            // Same key type as ResKey; root groups may lack a parent.
            get;
        }
        /// <summary>
        /// 获取资源组是否限制资源的条件表达式。
        /// </summary>
        bool IsConditional
        {
            // When true, ConditionExpression decides which resources belong to the group.
            get;
        }
        /// <summary>
        /// 获取资源组的条件表达式。
        /// </summary>
        string ConditionExpression
        {
            // Read together with IsConditional.
            get;
        }
        /**
         * 获取虚拟资源组的子资源组。
         * @return 虚拟资源组的子资源组。
         */
        object VirtualChildrenRootKey
        {
            // Root of the children of a virtual group, as opposed to its stored children.
            get;
        }
    }
}
