/*
 * Wraps a UserEntityLinkDao with a per-user in-memory cache and implements the same interface, so
 * callers can use it in place of the plain DAO. Every write goes to the DAO first and then patches
 * or clears the cache. User-to-entity reads and the two-argument ExistLink are answered by the
 * cache, which loads a user's list from the same DAO on a miss; entity-to-user reads go straight
 * to the DAO. Identity-scoped calls go to an IdentityManager that must be set through its property
 * first. As a ResourceChangeListener the manager treats a deleted resource as a deleted entity,
 * and a nested listener treats a deleted actor as a deleted user.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using com.miletra.authority.actors;
using com.miletra.authority.resources;

namespace com.miletra.authority.impl.actors
{
    /// <summary>
    /// 自订实现：支持缓存
    /// </summary>
    public class MyUserEntityLinkManager : UserEntityLinkDao, ResourceChangeListener
    {
        /// <summary>
        /// The DAO is the store of record; the cache below is built over this same instance, so a
        /// cache miss always reloads from it.
        /// </summary>
        private readonly UserEntityLinkDao _dao;
        private readonly UserEntityLinkCache _cache;
        private readonly ActorListener _userDeleteListener;

        public MyUserEntityLinkManager(UserEntityLinkDao userEntityLinkDao)
        {
            _dao = userEntityLinkDao;
            // Sharing one DAO means a user's cached list, once loaded, starts out matching what
            // the DAO holds at that moment.
            _cache = new UserEntityLinkCache(userEntityLinkDao);
            // The nested listener gets a back-reference to this manager so it can reach the
            // private _dao and _cache fields.
            _userDeleteListener = new ActorListener(this);
        }

        /// <summary>
        /// Gets the user entity link dao.
        /// </summary>
        /// <value>用户实体对照表Dao.</value>
        public UserEntityLinkDao UserEntityLinkDao
        {
            get
            {
                return _dao;
            }
        }

        /// <summary>
        /// Only set through the write-only property; until then getIdentityLinkedEntitysKey and the
        /// three-argument ExistLink throw NullReferenceException.
        /// </summary>
        private IdentityManager _identityManager;

        /// <summary>
        /// Sets the actor manager.
        /// </summary>
        /// <value>The actor manager.</value>
        public IdentityManager IdentityManager
        {
            set
            {
                _identityManager = value;
            }
        }

        /// <summary>
        /// Gets the actor listener. 该Listener只用于删除用户的消息。用户UserManager会触发“删除用户”的消息。
        /// </summary>
        /// <value>删除用户的监听器</value>
        public ResourceChangeListener ActorChangeListener
        {
            get
            {
                return _userDeleteListener;
            }
        }

        /// <summary>
        /// 为用户添加新的链接
        /// </summary>
        /// <param name="userKey">用户的ID</param>
        /// <param name="entityKey">实体对象的ID</param>
        /// <returns>添加成功返回true,否则false
        /// @see miletra.nbcp.authority.actors.UserEntityLinkDao#InsertUserLink(int, string)
        /// </returns>
        public bool InsertUserLink(int userKey, string entityKey)
        {
            // The DAO result is ignored and true is always returned. The cache only appends when
            // this user's list is already loaded; an unloaded user gets the new link at the next
            // load because the DAO was written first.
            _dao.InsertUserLink(userKey, entityKey);
            _cache.InsertUserLink(userKey, entityKey);
            return true;
        }

        public void InsertLinks(Dictionary<int, string> links)
        {
            // A batch may touch many users, so the whole cache is dropped rather than patched, and
            // every user reloads from the DAO on the next read.
            _dao.InsertLinks(links);
            _cache.ClearCache();
        }

        /// <summary>
        /// 指定用户与穿实体对象的链接关系
        /// </summary>
        /// <param name="userKey">用户的ID</param>
        /// <param name="entityKey">实体对象的ID</param>
        /// <returns>删除成功返回true,否则false
        /// @see miletra.nbcp.authority.actors.UserEntityLinkDao#DeleteUserLink(int, string)
        /// </returns>
        public bool DeleteUserLink(int userKey, string entityKey)
        {
            // Same order as insertion: the DAO first, then the cache removes the key only from an
            // already loaded list; the result is always true.
            _dao.DeleteUserLink(userKey, entityKey);
            _cache.DeleteUserLink(userKey, entityKey);
            return true;
        }

        /// <summary>
        /// 交换用户的次序
        /// </summary>
        /// <param name="user1Key">第一个用户ID</param>
        /// <param name="user2Key">第二个用户ID</param>
        /// <param name="entityKey">实体对象的ID</param>
        /// <returns></returns>
        [System.Obsolete("该方法没有实际意义，请使用交换用户顺序的方法", true)]
        public bool exchangeUserLinkOrder(int user1Key, int user2Key, string entityKey)
        {
            // Forwards to the DAO only and leaves the cache as it is; the obsolete error flag
            // makes any direct call fail to compile.
            _dao.exchangeUserLinkOrder(user1Key, user2Key, entityKey);
            return true;
        }
        /// <summary>
        /// Gets the user linked entitys.
        /// </summary>
        /// <param name="userKey">The user key.</param>
        /// <param name="entitys">The entitys.</param>
        /// <returns>
        /// 总是返回false.
        /// </returns>
        /// <remarks>
        /// Created 2007-1-31 11:11:24
        /// Modified 2007-1-31 11:11:24
        /// </remarks>
        public bool getUserLinkedEntitys(int userKey, IList entitys)
        {
            return false;
        }

        /// <summary>
        /// 取得连接对象的用户
        /// </summary>
        /// <param name="entityKey">实体对象的ID</param>
        /// <param name="users">连接的用户集合,不能为<code>null</code></param>
        /// <returns>获取成功返回true，否则false
        /// @see miletra.nbcp.authority.actors.UserEntityLinkDao#getAttatedUsers(java.lang.String)
        /// </returns>
        public bool getEntityLinkedUsers(string entityKey, IList users)
        {
            // Not cached: every call reaches the DAO, whose result is ignored, so this returns
            // true even when the DAO reports failure.
            _dao.getEntityLinkedUsers(entityKey, users);
            return true;
        }

        /// <summary>
        /// 取得用户的链接对象,返回时设置
        /// </summary>
        public void getUserLinkedEntitysKey(int userKey, IList entitysKey)
        {
            // Served by the cache, which loads the user's list on a miss and appends only keys not
            // already in entitysKey.
            _cache.GetUserLinkedEntitysKey(userKey, entitysKey);
        }

        /// <summary>
        /// Gets the identity linked entitys key.
        /// </summary>
        /// <param name="userKey">The user key.</param>
        /// <param name="entityTableId">The entity table id.</param>
        /// <param name="entitysKey">The entitys key.</param>
        /// <remarks>
        /// 时间：2007-5-15 16:15:39
        /// 如果该标识设置了机构，那么返回该标识中链接的机构信息，用于链接的机构必须位于给定的实体表中。
        /// 如果未设置机构信息，那么使用用户的默认机构。
        /// </remarks>
        public void getIdentityLinkedEntitysKey(int userKey, int entityTableId, IList entitysKey)
        {
            // Identity-specific links take precedence: if the identity manager returns, for
            // example, A and B, both are appended to entitysKey with no duplicate check; only an
            // empty result falls back to the user's cached default links.
            IList<string> temp1 = _identityManager.GetUserLinkedUnitKeysInEntityTable(userKey, entityTableId);
            if (temp1.Count > 0)
            {
                foreach (string entityKey in temp1)
                    entitysKey.Add(entityKey);
            }
            else
            {
                _cache.GetUserLinkedEntitysKey(userKey, entitysKey);
            }
        }

        /// <summary>
        /// 取得实体对象连接的用户.
        /// </summary>
        /// <param name="entityKey">键值.</param>
        /// <param name="usersKey">用户的键值.</param>
        /// <remarks>
        /// 该方式只返回数据,不返回用户对象.  
        /// 当需要进行大量的数据处理时,使用该方法可以在要求用户数据为键值数据,不存在时自动创建用户对象的情况下进行优化.
        /// </remarks>
        public void getEntityLinkedUsersKey(string entityKey, IList usersKey)
        {
            // Entity-to-user lookups bypass the cache, which is indexed only by user key.
            _dao.getEntityLinkedUsersKey(entityKey, usersKey);
        }

        public void getEntitiesLinkedUsersKey(IList entityKeys, IList usersKey)
        {
            // Also a direct DAO call, for the same reason as the single-entity form.
            _dao.getEntitiesLinkedUsersKey(entityKeys, usersKey);
        }

        /// <summary>
        /// 用户已经删除
        /// </summary>
        /// <param name="userKey">用户的ID</param>
        /// <returns>定是返回true
        /// @see miletra.nbcp.authority.actors.UserEntityLinkDao#userDeleted(int)
        /// </returns>
        public bool userDeleted(int userKey)
        {
            // The DAO row removal comes first, then the user's cached list is discarded so a later
            // read reloads from the DAO.
            _dao.userDeleted(userKey);
            _cache.UserDeleted(userKey);
            return true;
        }

        /// <summary>
        /// Entities the deleted.
        /// </summary>
        /// <param name="entityKey">Key of the entity.</param>
        /// <returns>
        /// Always true.
        /// </returns>
        public bool EntityDeleted(string entityKey)
        {
            // The cache removes this key from every loaded user's list, because it has no index
            // from entity to users.
            _dao.EntityDeleted(entityKey);
            _cache.EntityDeleted(entityKey);
            return true;
        }

        /// <summary>
        /// Exists the link.
        /// </summary>
        /// <param name="userKey">The user key.</param>
        /// <param name="entityKey">The entity key.</param>
        /// <returns>
        /// 	如果用户与机构存在链接关系则返回true，否则返回false.
        /// </returns>
        public bool ExistLink(int userKey, string entityKey)
        {
            // Uses the cache, so the first check for a user triggers a load of that user's full
            // link list from the DAO.
            return _cache.ExistLink(userKey, entityKey);
        }

        /// <summary>
        /// Exists the link.
        /// </summary>
        /// <param name="userKey">The user key.</param>
        /// <param name="entityTableId">The entity table id.</param>
        /// <param name="entityKey">The entity key.</param>
        /// <returns>
        /// 	如果用户与机构存在链接关系则返回true，否则返回false.
        /// </returns>
        public bool ExistLink(int userKey, int entityTableId, string entityKey)
        {
            // The identity manager takes the entity key before the table id, the reverse of this
            // method's parameter order; the cache is not consulted here.
            return _identityManager.ExsitsUserUnitLink(userKey, entityKey, entityTableId);
        }

        /// <summary>
        /// 总是返回null
        /// </summary>
        /// <returns></returns>
        public DataTable GetAll()
        {
            return null;
        }

        /// <summary>
        /// Copies the entity link. 只复制关联数据，用户机构关系基本上是1对N的关系。如果复制机构采用指定关联关系，那么将造成数据丢失。
        /// </summary>
        /// <param name="objectEntityKey">复制成功的机构.</param>
        /// <param name="sourceEntityKey">源机构.</param>
        public void CopyEntityLink(string objectEntityKey, string sourceEntityKey)
        {
            // Copying an entity onto itself is a no-op, so neither the DAO nor the cache is
            // touched when the two keys are equal.
            if (objectEntityKey == sourceEntityKey)
                return;
            // After the DAO copy, the cache adds objectEntityKey to each loaded user list that
            // already holds sourceEntityKey.
            _dao.CopyEntityLink(objectEntityKey, sourceEntityKey);
            _cache.CopyEntityLink(objectEntityKey, sourceEntityKey);
        }

        public void resourceCreated(IResItem resItem, bool isGroup)
        {

        }

        public void resourceModified(IResItem resItem, bool isGroup)
        {

        }

        /// <summary>
        /// A deleted resource is handled like EntityDeleted; the key is cast to string, so a key of
        /// any other type throws InvalidCastException.
        /// </summary>
        public void resourceDeleted(object resItemKey, bool isGroup)
        {
            _dao.EntityDeleted((string)resItemKey);
            _cache.EntityDeleted((string)resItemKey);
        }

        public void resourceLinkCreated(object resourceKey, object resGroupKey)
        {

        }
        public void resourceLinkDeleted(object resourceKey, object resGroupKey)
        {

        }

        public void clearUserCaches(int userKey)
        {

        }

        /// <summary>
        /// The default identity stores the link under the user key; any other identity key is
        /// passed where a user key is expected, so identity and user keys share one key space. For
        /// example, the default identity with user 7 links user 7, while identity 42 links key 42.
        /// </summary>
        public bool InsertIdentityUnitLink(string unitKey, int identityKey, int userKey, int operatorKey)
        {
            if (identityKey == Identity.DefaultIdentityKey)
                return InsertUserLink(userKey, unitKey);
            return InsertUserLink(identityKey, unitKey);
        }

        public bool DeleteIdentityUnitLink(string unitKey, int identityKey, int userKey, int operatorKey)
        {
            // Uses the same key choice as InsertIdentityUnitLink, so a link is deleted under the
            // same key it was inserted with.
            if (identityKey == Identity.DefaultIdentityKey)
                return DeleteUserLink(userKey, unitKey);
            return DeleteUserLink(identityKey, unitKey);
        }

        public IList<string> GetIdentityLinkedUnitKeys(int identityKey, int userKey)
        {
            // The list is filled from the cache, with the same default-identity rule as insertion
            // deciding which key is looked up.
            List<string> result = new List<string>(1);
            if (identityKey == Identity.DefaultIdentityKey)
                getUserLinkedEntitysKey(userKey, result);
            else
                getUserLinkedEntitysKey(identityKey, result);

            return result;
        }

        /// <summary>
        /// 用于监听用户删除时的消息。
        /// </summary>
        public class ActorListener : ResourceChangeListener
        {
            public void resourceCreated(IResItem resItem, bool isGroup)
            {

            }

            public void resourceModified(IResItem resItem, bool isGroup)
            {

            }

            /// <summary>
            /// Registered where actors are deleted; the key is unboxed to int, so anything other
            /// than a boxed int throws. It repeats the outer userDeleted: DAO removal, then the
            /// cache entry is dropped.
            /// </summary>
            public void resourceDeleted(object resItemKey, bool isGroup)
            {
                _enclosingInstance._dao.userDeleted((int)resItemKey);
                _enclosingInstance._cache.UserDeleted((int)resItemKey);
            }

            public void resourceLinkCreated(object resourceKey, object resGroupKey)
            {

            }
            public void resourceLinkDeleted(object resourceKey, object resGroupKey)
            {

            }

            public void clearUserCaches(int userKey)
            {

            }

            /// <summary>
            /// The constructor only stores the manager reference; the listener keeps no other
            /// state.
            /// </summary>
            public ActorListener(MyUserEntityLinkManager enclosingInstance)
            {
                InitBlock(enclosingInstance);
            }

            private MyUserEntityLinkManager _enclosingInstance;

            /// <summary>
            /// 获取被包围的MyUserEntityLinkManager实例.
            /// </summary>
            public MyUserEntityLinkManager Enclosing_Instance
            {
                get
                {
                    return _enclosingInstance;
                }

            }

            private void InitBlock(MyUserEntityLinkManager enclosingInstance)
            {
                _enclosingInstance = enclosingInstance;
            }
        }
    }
}
