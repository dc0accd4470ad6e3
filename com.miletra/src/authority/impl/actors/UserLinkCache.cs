/*
 * Caches the role keys linked to each user and merges them into a caller-supplied list. A user's
 * roles are loaded from `UserLinkManager` on the first request and then kept. Entity-table
 * requests go to `IdentityManager` each time and are not cached. As an actor listener it evicts
 * entries: a deleted user, or one whose links change, loses its entry, and a deleted role is
 * removed from every cached list. Dictionary changes happen under `syncRoot`, while loading
 * happens outside it.
 */
using System.Collections;
using System.Collections.Generic;
using com.miletra.authority.actors;
using com.miletra.authority.resources;

namespace com.miletra.authority.impl.actors
{
    /// <summary>
    /// 用户所属角色（含组织机构）的缓存。每个用户第一次读取时从用户角色关系中加载；
    /// 用户或角色删除、用户角色关系变动时丢弃相关的缓存。
    /// 按业务表取角色时使用用户在该业务表上的身份所关联的角色（不缓存）。
    /// </summary>
    internal class UserLinkCache : IUserLinkCache, ResourceChangeListener
    {
        private readonly UserLinkManager userLinkManager;
        private readonly IdentityManager identityManager;
        /// <summary>KEY--用户，VALUE--角色主键的列表</summary>
        private readonly Dictionary<int, List<object>> userRoles = new Dictionary<int, List<object>>();
        /// <summary>
        /// Guards `userRoles` and the cached lists it holds.
        /// </summary>
        private readonly object syncRoot = new object();

        public UserLinkCache(UserLinkManager userLinkManager, IdentityManager identityManager)
        {
            this.userLinkManager = userLinkManager;
            this.identityManager = identityManager;
        }

        public void getUserLinks(int userKey, IList rolesKey)
        {
            List<object> roles;
            lock (syncRoot)
            {
                // Only the lookup is locked; on a miss the load runs unlocked, so two threads may
                // both load and the later store wins.
                userRoles.TryGetValue(userKey, out roles);
            }
            if (roles == null)
            {
                ArrayList loaded = new ArrayList();
                userLinkManager.getUserLinkedRolesKey(userKey, loaded);
                // The loaded `ArrayList` is copied into a `List<object>` of the same size before
                // caching.
                roles = new List<object>(loaded.Count);
                foreach (object roleKey in loaded)
                {
                    roles.Add(roleKey);
                }
                lock (syncRoot)
                {
                    // An empty list is cached too, so a user with no roles is not reloaded.
                    userRoles[userKey] = roles;
                }
            }
            foreach (object roleKey in roles)
            {
                // The result is merged into the caller's list without duplicates, so a caller can
                // collect roles across several calls; each `Contains` is a linear scan.
                if (!rolesKey.Contains(roleKey))
                {
                    rolesKey.Add(roleKey);
                }
            }
        }

        public void getUserLinks(int userKey, int entityTableId, IList rolesKey)
        {
            // Without an identity manager, the table is ignored and the user's general roles are
            // returned.
            if (identityManager == null)
            {
                getUserLinks(userKey, rolesKey);
                return;
            }
            // The roles are fetched on every call and never stored in `userRoles`.
            foreach (int roleKey in identityManager.GetUserLinkedRoleKeysInEntityTable(userKey, entityTableId))
            {
                if (!rolesKey.Contains(roleKey))
                {
                    rolesKey.Add(roleKey);
                }
            }
        }

        private void removeUser(object userKey)
        {
            lock (syncRoot)
            {
                userRoles.Remove(System.Convert.ToInt32(userKey));
            }
        }

        #region ResourceChangeListener 成员（参与方变动）

        public void resourceCreated(IResItem resItem, bool isGroup)
        {
        }

        public void resourceModified(IResItem resItem, bool isGroup)
        {
        }

        public void resourceDeleted(object resItemKey, bool isGroup)
        {
            // A non-group item is a user, so only that user's entry goes; a group is a role,
            // removed from every cached list.
            if (!isGroup)
            {
                removeUser(resItemKey);
                return;
            }
            lock (syncRoot)
            {
                foreach (List<object> roles in userRoles.Values)
                {
                    roles.Remove(resItemKey);
                }
            }
        }

        public void resourceLinkCreated(object resourceKey, object resGroupKey)
        {
            // The first key is treated as the user; dropping the entry makes the next read reload
            // that user's roles.
            removeUser(resourceKey);
        }

        public void resourceLinkDeleted(object resourceKey, object resGroupKey)
        {
            removeUser(resourceKey);
        }

        public void clearUserCaches(int userKey)
        {
            removeUser(userKey);
        }

        #endregion
    }
}
