namespace com.miletra.authority
{
    /// <summary>
    /// 权限集成类。
    /// 权限模块的初始化基本上都是为了构造出一个全局唯一的、该类的实例。通过该实例来管理权限模块的一切，包括：
    /// <para>构造权限判定器 <a href = "com.miletra.authority.AuthorityJudger.html"> com.miletra.authority.AuthorityJudger </a></para>
    /// <para>
    /// 管理主体
    /// </para>
    /// <para>
    /// 资源 <a href = "com.miletra.authority.resources.ResourceObject.html"> com.miletra.authority.resources.ResourceObject </a>
    /// </para>
    /// <para>
    /// 授权策略 <a href = "com.miletra.authority.policy.AuthPolicy.html"> com.miletra.authority.policy.AuthPolicy </a>
    /// </para>
    /// </summary>
    public abstract class Integration : com.miletra.authority.resources.ResourceRegistry, AuthorityJudgerFactory
    {
        protected readonly int cacheLevel;
        #region Integration实例获取

        /// <summary>
        /// Shared by all subclasses. Only one Integration is meant to be reachable through Default.
        /// </summary>
        protected static Integration _default = null;
        protected static readonly object DefaultLock = new object();

        /// <summary>
        /// 获取全局唯一的Integration对象。
        /// <para>
        /// FOR3引擎的授权模块使用。
        /// </para>
        /// </summary>
        public static Integration Default
        {
            get
            {
                // Null until an Integration is constructed; the constructor stores itself here.
                // This getter reads the field without taking DefaultLock.
                return _default;
            }
        }

        #endregion

        #region 从应用系统的用户与权限管理实体之间的关联关系
        /// <summary>
        /// 用于管理应用软件的用户与权限管理实体之间的关联关系。
        /// <para>
        /// FOR3引擎的授权模块使用。
        /// </para>
        /// </summary>
        public com.miletra.authority.actors.UserEntityLinkManager UserEntityLinkManager { get; private set; } 
        #endregion

        #region 主体管理
        /// <summary>
        /// 权限实体管理器
        /// </summary>
        public readonly com.miletra.authority.actors.ActorManager ActorManager;

        /// <summary>
        /// 用户授权链接Model缓存。
        /// </summary>
        public readonly com.miletra.authority.actors.IUserLinkCache UserLinkCache;
        protected readonly com.miletra.authority.resources.ResourceChangeNotifier actorChangeNotifier; 
        #endregion

        protected Integration(int cacheLevel, com.miletra.authority.actors.ActorManager actorManager, com.miletra.authority.actors.UserEntityLinkManager userEntityLinkManager)
        {
            this.cacheLevel = cacheLevel;
            this.ActorManager = actorManager;
            // actorManager must not be null, because it is dereferenced here. The cache and
            // notifier are read once, so later changes inside ActorManager are not seen by these
            // readonly fields.
            this.UserLinkCache = actorManager.getUserLinkCache();
            this.actorChangeNotifier = actorManager.getActorChangeNotifier();

            // userEntityLinkManager is stored without a null check. Its setter is private, so it
            // cannot be replaced from outside this class.
            this.UserEntityLinkManager = userEntityLinkManager;

            // 权限模块初始化构造的实例就是全局唯一的实例（Default），后构造的替换先构造的。
            lock (DefaultLock)
            {
                _default = this;
            }
        }

        /// <summary>
        /// 构造启动时不考虑权限问题的权限判定器。
        /// </summary>
        /// <param name="resourceCategoryKey">
        /// 业务类型标识。用于检测该参数值指定的权限分类是否存在。
        /// </param>
        public abstract com.miletra.authority.AuthorityJudger GetJudger(string resourceCategoryKey);

        /// <summary>
        /// 管理员创建票据。
        /// </summary>
        public abstract AuthorityTicket createTicket(int operatorKey, string resourceCategoryKey);
    }
}
