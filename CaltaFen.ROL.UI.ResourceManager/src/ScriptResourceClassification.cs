namespace CaltaFen.ROL.UI.ResourceManager
{
    /// <summary>
    ///  脚本资源类型
    /// </summary>
    public enum ScriptResourceClassification
    {
        /// <summary>
        /// 全局
        /// </summary>
        Global,
        /// <summary>
        /// 客户端类型
        /// </summary>
        ClientType,
        /// <summary>
        /// 模块类型
        /// </summary>
        ModelType,
        /// <summary>
        /// 全局模型
        /// </summary>
        GlobalModel
    }
}
