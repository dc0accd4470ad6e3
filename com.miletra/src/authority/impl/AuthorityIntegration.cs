/*
 * Wires the built-in actor resource category (users, roles and organizations) into an authority
 * integration, and hands out judgers and tickets for each resource category. Both constructors
 * build and register an ActorResourceCategory. They then give it an AuthorityJudgerImpl built on
 * the shared UserLinkCache and reuse that same object as ActorJudger, so actor checks and resource
 * checks for this category go through one judger. Every category registered afterwards receives
 * that ActorJudger and the actor change notifier through OnCategoryRegister. createTicket asks
 * GetJudger first and falls back to the shared free ticket when the category key is not
 * registered.
 */
using com.miletra.authority.actors;
using com.miletra.authority.control;
using com.miletra.authority.impl.actors;
using com.miletra.authority.resources;

namespace com.miletra.authority.impl
{
    /// <summary>
    /// 访问控制集成类
    /// <para>系统可以使用本类来整合通用权限控制功能到自已的业务中</para>
    /// </summary>
    public class AuthorityIntegration : Integration
    {
        /// <summary>
        /// 使用默认的账户实现创建授权集成实例
        /// </summary>
        /// <param name="cacheLevel"></param>
        /// <param name="actorManager"></param>
        /// <param name="actorControlStringDAO"></param>
        /// <param name="userEntityLinkManager"></param>
        public AuthorityIntegration(int cacheLevel, ActorManager actorManager, ControlStringDAO actorControlStringDAO, UserEntityLinkManager userEntityLinkManager) : base(cacheLevel, actorManager, userEntityLinkManager)
        {
            // The actor category gets the same cacheLevel as the integration, and a value of 4 or
            // more turns on its control-string cache.
            var actorResourceCategory = new ActorResourceCategory(actorManager, actorControlStringDAO, cacheLevel);
            // register calls OnCategoryRegister right away, while ActorJudger is still null. At
            // this point the category only gets the change notifier and a null actor judger.
            register(actorResourceCategory);

            //每个资源种类通过职责及用户判断机可以获取资源的具体作业,此处的判断机并没有属于职责及用户。
            actorResourceCategory.ResourceJudger = new AuthorityJudgerImpl(UserLinkCache, actorResourceCategory);
            //职责及用户的判断机为默认进行链接的判断机。
            ActorJudger = actorResourceCategory.ResourceJudger;
            // This line is needed because register ran before ActorJudger had a value. Without it,
            // the actor category and its control string manager would keep a null actor judger.
            actorResourceCategory.ActorJudger = ActorJudger;
        }

        /// <summary>
        /// 使用自定义账户实现创建授权集成实例
        /// </summary>
        /// <param name="cacheLevel"></param>
        /// <param name="userManager"></param>
        /// <param name="roleManager"></param>
        /// <param name="organizationManager"></param>
        /// <param name="userLinkManager"></param>
        /// <param name="actorControlStringDAO"></param>
        /// <param name="adminID"></param>
        /// <param name="userEntityLinkManager"></param>
        /// <param name="identityManager"></param>
        public AuthorityIntegration(int cacheLevel, UserManager userManager, RoleManager roleManager, OrganizationManager organizationManager, UserLinkManager userLinkManager, ControlStringDAO actorControlStringDAO, int adminID, UserEntityLinkManager userEntityLinkManager, IdentityManager identityManager) : base(cacheLevel, new ActorManagerImpl(userManager, roleManager, organizationManager, userLinkManager, userEntityLinkManager, identityManager), userEntityLinkManager)
        {
            ((ActorManagerImpl) ActorManager).AdminID = adminID;
            // AdminID is set just above because the ActorResourceCategory constructor reads
            // actorManager.AdminID to build its admin priority policy. If the two steps were
            // swapped, the policy would be built with the earlier AdminID.
            var actorResourceCategory = new ActorResourceCategory(ActorManager, actorControlStringDAO, cacheLevel);
            register(actorResourceCategory);
            //每个资源种类通过职责及用户判断机可以获取资源的具体作业,此处的判断机并没有属于职责及用户。
            actorResourceCategory.ResourceJudger = new AuthorityJudgerImpl(UserLinkCache, actorResourceCategory);
            //职责及用户的判断机为默认进行链接的判断机。
            ActorJudger = actorResourceCategory.ResourceJudger;
            // This repeats the first constructor's step for the same reason: OnCategoryRegister
            // ran while ActorJudger was still null.
            actorResourceCategory.ActorJudger = ActorJudger;
            ((ActorManagerImpl) ActorManager).AuthJudger = actorResourceCategory.ResourceJudger;
        }

        /// <summary>
        /// 职责及用户对象的判断机
        /// <para>主要用于停驶快捷操作员向流程服务注册通用权限集成的用户判断机</para>
        /// </summary>
        public AuthorityJudger ActorJudger
        {
            // The value stays null until a constructor assigns the actor category's judger, and
            // only code in this assembly can replace it.
            get; 
            internal set; 
        }

        /// <summary>
        /// 获取 授权判断机 通用以外资源的操作
        /// </summary>
        /// <param name="resourceCategoryKey"></param>
        /// <returns></returns>
        public override AuthorityJudger GetJudger(string resourceCategoryKey)
        {
            // The lookup goes to the registry's synchronized Hashtable. A null key makes the
            // Hashtable indexer throw ArgumentNullException.
            ResourceCategory resourceCategory = getResourceCategory(resourceCategoryKey);
            if (resourceCategory == null)
            {
                // An unregistered key gives null instead of an exception, and createTicket relies
                // on that to choose the free ticket.
                return null;
            }
            // The base ResourceJudger getter creates a judger lazily if none was set, so a
            // registered category normally yields a non-null judger here.
            return resourceCategory.ResourceJudger;
        }

        /// <summary>
        /// 创建授权票据
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <param name="resourceCategoryKey"></param>
        /// <returns></returns>
        public override AuthorityTicket createTicket(int operatorKey, string resourceCategoryKey)
        {
            // The null check below only separates unregistered category keys from registered ones.
            AuthorityJudger judger = GetJudger(resourceCategoryKey);
            if (judger == null)
            {
                //本身采用freeTicket“没有任何判断机”来实现“不作任何审查”，
                //而不是采用symmetryTicket（“没有任何判断机”+“全取反”=“没有任何操作权限”），
                //原因是过去版本就是没有判断机的“没有权控”模式。
                return FreeTicketImpl.Singleton;
            }
            // A registered category gets a new ticket bound to this operator key and category key.
            return new AuthorityTicketImpl(operatorKey, resourceCategoryKey);
        }

        /// <summary>
        /// 重写资源种类注册时的行为
        /// </summary>
        /// <param name="resourceCategory"></param>
        protected override void OnCategoryRegister(ResourceCategory resourceCategory)
        {
            //为注册的资源种类设置判断机，并监听职责和直线化变化
            resourceCategory.ActorJudger = ActorJudger;
            // SetActorChangeNotifier returns quietly if this same notifier is passed again. It
            // throws InvalidOperationException if the category already holds a different one.
            resourceCategory.SetActorChangeNotifier(actorChangeNotifier);
        }

        /// <summary>
        /// 重写资源种类卸载时的行为
        /// </summary>
        /// <param name="resourceCategory"></param>
        protected override void OnCategoryUnregister(ResourceCategory resourceCategory)
        {
        }
    }
}
