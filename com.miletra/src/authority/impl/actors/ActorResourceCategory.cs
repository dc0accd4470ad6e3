/*
 * Exposes the system's users, roles and organizations as an integer-keyed resource category with
 * code "sys_actors", so the authority machinery can govern actors themselves. Users are the
 * resources, and roles and organizations are the groups. Every lookup is passed uncached to the
 * ActorManager, with keys converted through Convert.ToInt32. The constructor installs an admin
 * priority policy and switches off the links and condition-group caches. It turns on only the
 * control-string cache, and only when cacheLevel is 4 or more. Control strings are always read and
 * written through the DAO given to the constructor.
 */
using System;
using System.Collections;
using com.miletra.authority.actors;
using com.miletra.authority.control;
using com.miletra.authority.resources;

namespace com.miletra.authority.impl.actors
{
    /// <summary>
    /// 职责及用户资源种类
    /// </summary>
    public class ActorResourceCategory : ResourceCategory
    {
        public static readonly String CODE = "sys_actors";

        public static String FullAccessControlString
        {
            get
            {
                // The same packed character is used for every operation, built from the fixed flag
                // set passed here.
                char ch = ControlDataPacking.getPackedData(true, false, true, false);
                String controlString = String.Empty;
                // The loop runs once per operation in ActorOperations. With a Size of 5, i goes
                // from 4 down to 0, giving a string of five identical characters.
                for (int i = new ActorOperations().Size - 1; i >= 0; i--)
                {
                    controlString += ch;
                }
                return controlString;
            }
        }

        private readonly ControlStringDAO actorControlStringDAO;

        private readonly ActorManager actorManager;


        /// <param name="actorManager"></param>
        /// <param name="actorControlStringDAO"></param>
        /// <param name="cacheLevel">0:禁用所有缓存；1:启用快速资源缓存；2:启用资源关联缓存；3:启用常规控制量缓存；4:启用增强控制量缓存。</param>
        public ActorResourceCategory(ActorManager actorManager, ControlStringDAO actorControlStringDAO, int cacheLevel) : base(CODE, ResourceKeyType.Integer)
        {
            this.actorManager = actorManager;
            this.actorControlStringDAO = actorControlStringDAO;

            // AdminID is an int, so the policy keeps the value read at this moment. A later change
            // to actorManager.AdminID does not reach it.
            addPriorityPolicy(new AdminUserResourcePolicy(actorManager.AdminID, this));

            title = "职责及用户";
            businessGroup = null;
            // This replaces the default ListOrder, which would otherwise be the code, so the
            // registry sorts this category by the string "500".
            ListOrder = "500";
            operationSet = new ActorOperations();
            enableChildrenOperations = false;
            // With the links cache off, linksCache stays null, so every cacheGet* call in the base
            // class goes straight to this class's uncached lookups.
            EnableLinksCache = false;
            EnableConditionGroup = false;

            // This must come after both fields are assigned. Enabling the cache creates the
            // control string manager, which calls createControlStringDAO and reads
            // actorControlStringDAO. Levels 0 to 3 leave the cache off.
            setEnableControlStringCache((cacheLevel >= 4));
        }

        /// <summary>
        /// 创建默认控制量集存储对象
        /// </summary>
        /// <returns></returns>
        public override ControlStringDAO createControlStringDAO()
        {
            // The injected DAO is returned each time instead of a new one, so all control-string
            // access for actors shares it.
            return actorControlStringDAO;
        }

        /// <summary>
        /// 获取全部职责及机构
        /// </summary>
        /// <returns></returns>
        public override IResourceGroup[] getAllGroups()
        {
            IList roles = new ArrayList();
            actorManager.getAllRoles(roles);
            IList orgs = new ArrayList();
            actorManager.getAllOrganizations(orgs);
            // Roles come first and then organizations. For example, 2 roles and 3 organizations
            // give indexes 0 to 1 for roles and 2 to 4 for organizations. A list item of another
            // type makes the cast throw InvalidCastException.
            IResourceGroup[] results = new IResourceGroup[roles.Count + orgs.Count];
            int rolesCount = roles.Count;
            for (int i = 0; i < rolesCount; i++)
            {
                results[i] = (Role)roles[i];
            }
            for (int i = 0, j = orgs.Count; i < j; i++)
            {
                results[rolesCount + i] = (Organization)orgs[i];
            }
            return results;
        }

        /// <summary>
        /// 在数据源中获取资源资源信息（没有缓存）
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <param name="resourceKey"></param>
        /// <returns></returns>
        public override IResource getResource(int operatorKey, Object resourceKey)
        {
            // Only users are resources in this category. The key is converted with
            // Convert.ToInt32, which turns a null object into 0.
            return actorManager.queryUser(operatorKey, Convert.ToInt32(resourceKey));
        }

        /// <summary>
        /// 在数据源中获取指定关键字的资源（没有缓存）
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <param name="resGroupKey"></param>
        /// <returns></returns>
        public override IResourceGroup getResourceGroup(int operatorKey, Object resGroupKey)
        {
            // Role keys are tried first, so a key that matches both a role and an organization
            // resolves to the role.
            Role role = actorManager.queryRole(operatorKey, Convert.ToInt32(resGroupKey));
            if (role != null)
            {
                return role;
            }
            return actorManager.queryOrganization(operatorKey, Convert.ToInt32(resGroupKey));
        }

        /// <param name="resItemKey"></param>
        /// <returns></returns>
        public override bool isResGroupKey(Object resItemKey)
        {
            // The check order matches getResourceGroup: role first, then organization.
            if (actorManager.isRoleKey(Convert.ToInt32(resItemKey)))
            {
                return true;
            }
            return actorManager.isOrganizationKey(Convert.ToInt32(resItemKey));
        }

        /// <summary>
        /// 在数据源中获取指定条件的全部分级资源项（没有缓存）
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <returns></returns>
        public override IResItem[] getRootItems(int operatorKey)
        {
            IList roles = new ArrayList();
            actorManager.getAllRoles(operatorKey, roles);
            IList orgs = new ArrayList();
            // Organizations under parent key 0 are the top-level ones shown at the root.
            actorManager.getChildOrganizations(operatorKey, 0, orgs);
            IList users = new ArrayList();
            actorManager.getRoleLinkedUsers(3, users);
            // The result order is roles, then top-level organizations, then users. For example, 1
            // role, 2 organizations and 4 users fill indexes 0, 1 to 2, and 3 to 6.
            IResItem[] results = new IResItem[roles.Count + orgs.Count + users.Count];
            int rolesCount = roles.Count;
            int pos;
            for (pos = 0; pos < rolesCount; pos++)
            {
                results[pos] = (Role)roles[pos];
            }
            for (int i = 0, j = orgs.Count; i < j; i++)
            {
                results[rolesCount + i] = (Organization)orgs[i];
            }
            // pos is recomputed here because the organization loop used its own index and left pos
            // at the role count.
            pos = rolesCount + orgs.Count;
            for (int i = 0, j = users.Count; i < j; i++)
            {
                results[pos + i] = (User)users[i];
            }
            return results;
        }

        /// <summary>
        /// 在数据源中获取指定资源项下级全部资源项（没有缓存）
        /// </summary>
        /// <param name="operatorKey"></param>
        /// <param name="resItemKey"></param>
        /// <returns></returns>
        public override IResItem[] getChildItems(int operatorKey, Object resItemKey)
        {
            IList organizations = new ArrayList();
            // The children of a key are the organizations whose parent is that key, followed by
            // the users linked to it. The same integer key is used for both queries.
            actorManager.getChildOrganizations(operatorKey, Convert.ToInt32(resItemKey), organizations);
            IList users = new ArrayList();
            actorManager.getRoleLinkedUsers(operatorKey, Convert.ToInt32(resItemKey), users);
            IResItem[] result = new IResItem[organizations.Count + users.Count];
            int organizationsCount = organizations.Count;
            for (int i = 0; i < organizationsCount; i++)
            {
                result[i] = (Organization)organizations[i];
            }
            for (int i = 0, j = users.Count; i < j; i++)
            {
                result[organizationsCount + i] = (User)users[i];
            }
            return result;
        }

        /// <summary>
        /// 在数据源中获取直接链接本资源的资源组URL（没有缓存）
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <param name="resourceGroupsKey"></param>
        public override void getResourceLinkGroupsKey(Object resourceKey, IList resourceGroupsKey)
        {
            // A user's groups are only its linked roles. Organization parents are reached later
            // through getGroupsParentKey.
            actorManager.getUserLinkedRolesKey(Convert.ToInt32(resourceKey), resourceGroupsKey);
        }

        /// <summary>
        /// 在数据源中获取资源组的上级资源组关键字（没有缓存）
        /// </summary>
        /// <param name="resourceGroupsKey"></param>
        /// <param name="parentGroupsKey"></param>
        public override void getGroupsParentKey(IList resourceGroupsKey, IList parentGroupsKey)
        {
            // The output runs parallel to the input, so slot i holds the parent of input key i.
            // For example, input [5, null, 7], where 5 has parent 2 and 7 has parent 0, gives [2,
            // null, null]. A parent key of 0 counts as no parent.
            parentGroupsKey.Clear();
            for (int i = 0, j = resourceGroupsKey.Count; i < j; i++)
            {
                Object resourceGroupKey = resourceGroupsKey[i];
                if (resourceGroupKey == null)
                {
                    parentGroupsKey.Add(null);
                    continue;
                }
                int parentKey = actorManager.getOrganizationParentKey(Convert.ToInt32(resourceGroupKey));
                parentGroupsKey.Add(parentKey != 0 ? (Object)parentKey : null);
            }
        }

        /// <summary>
        /// 在数据源中获取包含指定资源项的全部资源（没有缓存）
        /// </summary>
        /// <param name="resItemKeys"></param>
        /// <param name="resourcesKey"></param>
        public override void getIncludingResourceKeys(IList resItemKeys, IList resourcesKey)
        {
            // User keys pass straight through, and every other key is expanded into its
            // role-linked users. Nothing is de-duplicated, so a user reached through two keys
            // appears twice.
            resourcesKey.Clear();
            //　此处用变量stack数组可以被迭代，搜索过的结果项会被清除.
            int stackSize = resItemKeys.Count;
            // The stack list is reused for each non-user key and cleared before each fill. The
            // capacity only sets its starting size.
            ArrayList stack = new ArrayList(stackSize * 3);
            IEnumerator it = resItemKeys.GetEnumerator();
            while (it.MoveNext())
            {
                Object resItemKey = it.Current;
                if (actorManager.isUserKey(Convert.ToInt32(resItemKey)))
                {
                    resourcesKey.Add(resItemKey);
                    continue;
                }
                stack.Clear();
                actorManager.getRoleLinkedUsersKey(Convert.ToInt32(resItemKey), stack);
                IEnumerator it2 = stack.GetEnumerator();
                while (it2.MoveNext())
                {
                    resourcesKey.Add(it2.Current);
                }
            }
        }
    }
}
