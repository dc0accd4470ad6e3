/*
 * Puts one façade over separate user, role, organization, user-link and identity managers. Most
 * operator-taking methods validate the object, check the operator's permission through AuthJudger,
 * call the manager and, on success, raise a created, modified, deleted or link notification
 * inherited from ResourceChangeNotifier. The object is its own change notifier: the constructor
 * registers the user-link cache, and an optional entity-link listener, on it, so notifying
 * mutations reach them. List reads fill caller-supplied lists and then remove, in place, entries
 * the operator may not read. AuthJudger must be assigned before any call that checks permissions
 * or filters, since those dereference it directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.miletra.authority.actors;
using com.miletra.authority.resources;
using com.miletra.authority.impl.actors;
using System.Collections;
using CaltaFen.JavaLib.src.authority.actors;

namespace com.miletra.authority.impl.actors {
    public class ActorManagerImpl : ResourceChangeNotifier, ActorManager {
        public readonly UserManager userManager;
        public readonly RoleManager roleManager;
        public readonly OrganizationManager organizationManager;
        /// <summary>
        /// Holds user-to-role and user-to-organization links; it is cleared when a user, role or
        /// organization is deleted and is read directly, without filtering, by IsAdmin and the
        /// operator-free link queries.
        /// </summary>
        public readonly UserLinkManager userLinkManager;

        /// <summary>
        /// Built in the constructor from the link and identity managers and registered as a
        /// listener on this notifier, so it receives the notifications raised here;
        /// getUserLinkCache returns this same instance.
        /// </summary>
        readonly UserLinkCache userLinkCache;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userEntityLinkManager">可空</param>
        internal ActorManagerImpl(UserManager userManager, RoleManager roleManager, OrganizationManager organizationManager,
            UserLinkManager userLinkManager, UserEntityLinkManager userEntityLinkManager, IdentityManager identityManager) {
            // This overload leaves AuthJudger null; it must be set through the internal setter
            // before checkCanAct or any filter helper runs, or those calls fail with a
            // NullReferenceException.
            this.userManager = userManager;
            this.roleManager = roleManager;
            this.organizationManager = organizationManager;
            this.userLinkManager = userLinkManager;

            // The cache is created before it is registered, and only changes notified after
            // registration reach it.
            userLinkCache = new UserLinkCache(userLinkManager, identityManager);

            IdentityManager = identityManager;

            addResourceChangeListener(userLinkCache);

            // userEntityLinkManager may be null; in that case no identity manager is injected into
            // it and no extra listener is registered.
            if (userEntityLinkManager != null) {
                userEntityLinkManager.IdentityManager = identityManager;
                addResourceChangeListener(userEntityLinkManager.ActorChangeListener);
            }
        }

        /// <summary>
        /// Chains to the internal constructor, so listeners are registered before AuthJudger is
        /// assigned; construction runs no permission check, so that order is harmless.
        /// </summary>
        public ActorManagerImpl(UserManager userManager, RoleManager roleManager, OrganizationManager organizationManager,
            UserLinkManager userLinkManager, AuthorityJudger authJudger, UserEntityLinkManager userEntityLinkManager, IdentityManager IdentityManager) :
            this(userManager, roleManager, organizationManager, userLinkManager, userEntityLinkManager, IdentityManager) {
            this.AuthJudger = authJudger;
        }

        public AuthorityJudger AuthJudger { get; internal set; }

        public IUserLinkCache getUserLinkCache() { return userLinkCache; }

        /// <summary>
        /// Returns this object itself, so listeners added through the returned notifier receive the
        /// notifications raised by the methods here.
        /// </summary>
        public ResourceChangeNotifier getActorChangeNotifier() { return this; }

        /// <summary>
        /// AdminID is 0 until assigned, so until then IsAdmin treats userKey 0 as the
        /// administrator.
        /// </summary>
        public int AdminID { get; set; }

        /// <summary>
        /// True when the key equals AdminID or when the user's linked role keys, read straight from
        /// userLinkManager with no permission filtering, contain role key 2. Example: AdminID = 1,
        /// user 7 linked to roles {3, 2} gives true; linked to {3} gives false.
        /// </summary>
        public bool IsAdmin(int userKey) {
            if (userKey == AdminID)
                return true;
            else {
                List<int> roljeys = new List<int>();
                userLinkManager.getUserLinkedRolesKey(userKey, roljeys);
                return roljeys.Contains(2);
            }
        }

        /// <summary>
        /// No operator is checked. Order: validate with check, reject a code already in use,
        /// insert, write the generated key back into the object through ActorAider so listeners see
        /// the stored key, then notify with false (roles and organizations pass true).
        /// </summary>
        public int insertUser(User user) {
            user.check();
            if (this.userManager.findUser(user.Code) != null) {
                throw new AuthorityException("登录名" + user.Code + "已经存在，请使用其他用户代码！");
            }
            int key = this.userManager.insertUser(user);
            ActorAider.setActorKey(user, key);
            notifyResourceCreated(user, false);
            return key;
        }

        public bool updateUser(int operatorKey, User user) {
            user.check();
            // A code match is a conflict only when it belongs to another record, so a user keeping
            // its own code passes.
            var existUsers = this.userManager.findUser(user.Code);
            if (existUsers != null &&
                existUsers.Key != user.Key) {
                throw new AuthorityException("登录名" + user.Code + "已经存在，请使用其他用户代码！");
            }
            // Editing oneself skips the WRITE check; the stored record is passed to
            // assignCrucialProperties before saving instead. Any other target needs WRITE on that
            // user, and a denied check throws before anything is saved.
            if (user.Key == operatorKey)
                user.assignCrucialProperties(userManager.queryUser(user.Key));
            else
                this.checkCanAct(operatorKey, user.Key, ActorOperations.OPER_WRITE);

            // Listeners are notified only when the manager reports the update saved; a false
            // result leaves them untouched.
            if (this.userManager.updateUser(user)) {
                notifyResourceModified(user, false);
                return true;
            }
            else {
                return false;
            }
        }

        public bool deleteUser(int operatorKey, int userKey) {
            // Self-deletion returns false before any permission check or store access.
            if (operatorKey == userKey) {
                return false;
            }

            // DELETE is checked first; links are removed only after the user row is actually
            // deleted, and listeners hear of it last, so a failed delete leaves links and cache
            // unchanged.
            this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_DELETE);
            if (this.userManager.deleteUser(userKey)) {
                //删除用户的授权
                this.userLinkManager.userDeleted(userKey);
                notifyResourceDeleted(userKey, false);
                return true;
            }
            return false;
        }

        public bool isUserKey(int userKey) {
            return this.userManager.isUserKey(userKey);
        }

        public bool isUserCode(string userCode) {
            return !(this.userManager.findUser(userCode) == null);
        }

        /// <summary>
        /// Reading one's own record needs no READ permission, and secret properties are hidden only
        /// on that self-read path; a read of another user that passes the check returns the record
        /// as the manager supplied it.
        /// </summary>
        public User queryUser(int operatorKey, int userKey) {
            if (operatorKey != userKey)
                this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_READ);
            User user = this.userManager.queryUser(userKey);
            if (user != null && operatorKey == userKey)
                user.hideSecretProperties();
            return user;
        }

        /// <summary>
        /// Unchecked lookup by code: any caller may use it, and a found user has
        /// hideSecretProperties applied before it is returned.
        /// </summary>
        public User findUser(string code) {
            User user = userManager.findUser(code);
            if (user != null)
                user.hideSecretProperties();
            return user;
        }

        /// <summary>
        /// Unlike findRole and findOrganization, an unreadable match becomes null instead of an
        /// AuthorizationException, so the caller cannot tell an absent code from a denied one.
        /// </summary>
        public User findUser(int operatorKey, string code) {
            User user = this.userManager.findUser(code);
            if (user != null && !this.AuthJudger.canAct(operatorKey, user.Key, ActorOperations.OPER_READ))
                user = null;
            return user;
        }

        /// <summary>
        /// Appends to the caller's list rather than replacing it, then filters the whole list, so
        /// entries already in it are dropped too when unreadable and must be Actor instances or the
        /// cast in the filter throws.
        /// </summary>
        public void getAllUsers(int operatorKey, IList users) {
            IList theUsers = this.userManager.getAllUsers();
            foreach (object user in theUsers) {
                users.Add(user);
            }
            this.filterUnReadableActors(operatorKey, users);
        }

        /// <summary>
        /// Appends keys, then filters the whole list; any entries already present must be boxed
        /// ints, since the key filter unboxes every item.
        /// </summary>
        public void getAllUsersKey(int operatorKey, IList usersKey) {
            IList theKeys = this.userManager.getAllUsersKey();
            foreach (object key in theKeys) {
                usersKey.Add(key);
            }
            this.filterUnReadableActorsKey(operatorKey, usersKey);
        }

        public void searchUsers(int operatorKey, string subStrings, IList users) {
            IList allUsers = this.userManager.searchUsers(subStrings);
            foreach (object user in allUsers) {
                users.Add(user);
            }
            this.filterUnReadableActors(operatorKey, users);
        }

        /// <summary>
        /// Both users need WRITE; if the first check throws, the second is never made and nothing
        /// is swapped.
        /// </summary>
        public bool exchangeUserOrder(int operatorKey, int user1Key, int user2Key) {
            this.checkCanAct(operatorKey, user1Key, ActorOperations.OPER_WRITE);
            this.checkCanAct(operatorKey, user2Key, ActorOperations.OPER_WRITE);
            return this.userManager.exchangeUserOrder(user1Key, user2Key);
        }

        /// <summary>
        /// A null from the manager's credential check is returned as null. Once a user comes back,
        /// start date, stop date, lock flag and allowed client are checked in that order, each
        /// failing with an AuthorityException rather than null, so an account that is both locked
        /// and on a disallowed client reports the lock.
        /// </summary>
        public User checkLogin(string userCode, string password, string client) {
            User user = this.userManager.checkLogin(userCode, password, client);
            if (user == null) {
                return null;
            }
            //验证用户的有效期
            DateTime today = System.DateTime.Now.Date;
            if (user.ActiveStartTime > today) {
                throw new AuthorityException("用户还没有被审批通过");
            }
            if (user.ActiveStopTime < today) {
                throw new AuthorityException("用户有效期已过,请联系管理员");
            }
            //验证用户是否已被管理员锁定
            if (user.IsLocked) {
                throw new AuthorityException("1");//用户已被管理员锁定
            }
            //验证用户
            if (!user.canLoginFrom(client))
                throw new AuthorityException("用户不允许从当前机器登录");

            return user;
        }

        /// <summary>
        /// Changing one's own password needs no permission; the manager still receives both keys
        /// and the old password and decides the result.
        /// </summary>
        public bool changeUserPassword(int operatorKey, int userKey, string oldPassword, string newPassword) {
            if (userKey != operatorKey)
                this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_WRITE);
            return this.userManager.changeUserPassword(operatorKey, userKey, oldPassword, newPassword);
        }

        /// <summary>
        /// Same sequence as insertUser: validate, reject a duplicate code, insert, write back the
        /// key, then notify with true.
        /// </summary>
        public int insertRole(int operatorKey, Role role) {
            role.check();
            if (this.roleManager.findRole(role.Code) != null) {
                throw new AuthorityException("角色代码" + role.Code + "已经存在，请使用其他角色代码！");
            }
            int key = roleManager.insertRole(role);

            ActorAider.setActorKey(role, key);
            notifyResourceCreated(role, true);
            return key;
        }

        public bool updateRole(int operatorKey, Role role) {
            role.check();
            // Duplicate-code rejection runs before the WRITE check; both must pass before
            // updateRole is called, and listeners are notified only on a saved change.
            var existRole = this.roleManager.findRole(role.Code);
            if (existRole != null &&
                existRole.Key != role.Key) {
                throw new AuthorityException("角色代码" + role.Code + "已经存在，请使用其他角色代码！");
            }
            this.checkCanAct(operatorKey, role.Key, ActorOperations.OPER_WRITE);

            if (this.roleManager.updateRole(role)) {
                notifyResourceModified(role, true);
                return true;
            }
            else {
                return false;
            }
        }

        public bool deleteRole(int operatorKey, int roleKey) {
            // DELETE is required; role links are removed through roleDeleted only after the role
            // row is deleted.
            this.checkCanAct(operatorKey, roleKey, ActorOperations.OPER_DELETE);

            if (this.roleManager.deleteRole(roleKey)) {
                //删除角色的授权
                this.userLinkManager.roleDeleted(roleKey);
                notifyResourceDeleted(roleKey, true);
                return true;
            }
            return false;
        }

        public bool isRoleKey(int roleKey) {
            return this.roleManager.isRoleKey(roleKey);
        }

        public bool isRoleCode(string code) {
            return !(this.roleManager.findRole(code) == null);
        }

        public Role queryRole(int operatorKey, int roleKey) {
            // Unlike queryUser there is no self shortcut: READ on the key is always checked before
            // the lookup, whether or not the role exists.
            this.checkCanAct(operatorKey, roleKey, ActorOperations.OPER_READ);
            return this.roleManager.queryRole(roleKey);
        }

        /// <summary>
        /// A missing code returns null without any check; an existing but unreadable role throws
        /// AuthorizationException.
        /// </summary>
        public Role findRole(int operatorKey, string code) {
            Role role = this.roleManager.findRole(code);
            if (role != null) {
                this.checkCanAct(operatorKey, role.Key, ActorOperations.OPER_READ);
            }
            return role;
        }

        public bool existLink(int userKey, int roleKey) {
            return this.userLinkManager.existLink(userKey, roleKey);
        }

        /// <summary>
        /// The overload without an operator returns every role unfiltered.
        /// </summary>
        public void getAllRoles(IList roles) {
            this.roleManager.getAllRoles(roles);
        }

        public void getAllRoles(int operatorKey, IList roles) {
            this.roleManager.getAllRoles(roles);
            this.filterUnReadableActors(operatorKey, roles);
        }

        public void getAllRolesKey(int operatorKey, IList rolesKey) {
            this.roleManager.getAllRolesKey(rolesKey);
            this.filterUnReadableActorsKey(operatorKey, rolesKey);
        }

        public bool exchangeRoleOrder(int operatorKey, int role1Key, int role2Key) {
            this.checkCanAct(operatorKey, role1Key, ActorOperations.OPER_WRITE);
            this.checkCanAct(operatorKey, role2Key, ActorOperations.OPER_WRITE);
            return this.roleManager.exchangeRoleOrder(role1Key, role2Key);
        }

        /// <summary>
        /// ParentOrganization 0 marks a top-level organization; any other value must name an
        /// existing organization or the insert is refused.
        /// </summary>
        public int insertOrganization(Organization organization) {
            organization.check();
            if (this.organizationManager.findOrganization(organization.Code) != null) {
                throw new AuthorityException("组织机构代码" + organization.Code + "已经存在，请使用其他组织机构代码！");
            }
            if (organization.ParentOrganization != 0 &&
                    this.organizationManager.queryOrganization(organization.ParentOrganization) == null) {
                throw new AuthorityException("上级机构不存在，不能新增组织机构！");
            }

            int key = this.organizationManager.insertOrganization(organization);
            ActorAider.setActorKey(organization, key);
            notifyResourceCreated(organization, true);
            return key;
        }

        public bool updateOrganization(int operatorKey, Organization organization) {
            organization.check();
            var existOrganization = this.organizationManager.findOrganization(organization.Code);
            if (existOrganization != null && existOrganization.Key != organization.Key) {
                throw new AuthorityException("组织机构代码" + organization.Code + "已经存在，请使用其他组织机构代码！");
            }

            //判断父级机构是否形成环链
            var record = organization;
            // Walks upward from the edited organization, using its new parent and then each
            // ancestor's stored parent, recording visited keys until a parent of 0 is reached.
            // Example: setting org 5's parent to 7 while 7's stored parent is 5 records 5, moves
            // to 7, records 7, then finds parent 5 already recorded and throws. A self-parent (5
            // to 5) is caught on the first step.
            var allparentKeys = new System.Collections.Hashtable();
            while (record.ParentOrganization != 0) {
                allparentKeys.Add(record.Key, string.Empty);
                var parent = this.organizationManager.queryOrganization(record.ParentOrganization);
                if (parent == null) {
                    throw new AuthorityException("上级机构不存在，不能修改组织机构信息！");
                }
                else if (allparentKeys.ContainsKey(parent.Key)) {
                    throw new AuthorityException("上级机构形成环链，不能修改组织机构信息！");
                }
                record = parent;
            }

            // WRITE is checked only after the code check and the ancestor walk; notification
            // follows a saved change only.
            this.checkCanAct(operatorKey, organization.Key, ActorOperations.OPER_WRITE);
            if (this.organizationManager.updateOrganization(organization)) {
                notifyResourceModified(organization, true);
                return true;
            }
            else {
                return false;
            }
        }

        public bool deleteOrganization(int operatorKey, int organizationKey) {
            this.checkCanAct(operatorKey, organizationKey, ActorOperations.OPER_DELETE);

            // Organization links share the user-link store with role links (getUserLinkedRoles
            // resolves a linked key to an Organization when no Role has it), so the organization
            // key is cleared through roleDeleted, after the row is deleted.
            if (this.organizationManager.deleteOrganization(organizationKey)) {
                //删除组织的授权
                this.userLinkManager.roleDeleted(organizationKey);
                notifyResourceDeleted(organizationKey, true);
                return true;
            }
            return false;
        }

        public bool isOrganizationKey(int organizationKey) {
            return this.organizationManager.isOrganizationKey(organizationKey);
        }

        public int getOrganizationParentKey(int organizationKey) {
            return this.organizationManager.getOrganizationParentKey(organizationKey);
        }

        public Organization queryOrganization(int operatorKey, int organizationKey) {
            this.checkCanAct(operatorKey, organizationKey, ActorOperations.OPER_READ);
            return this.organizationManager.queryOrganization(organizationKey);
        }

        public Organization findOrganization(int operatorKey, string code) {
            Organization org = this.organizationManager.findOrganization(code);
            if (org != null) {
                this.checkCanAct(operatorKey, org.Key, ActorOperations.OPER_READ);
            }
            return org;
        }

        /// <summary>
        /// Unfiltered, like the operator-free getAllRoles.
        /// </summary>
        public void getAllOrganizations(IList organizations) {
            this.organizationManager.getAllOrganizations(organizations);
        }

        public void getAllOrganizations(int operatorKey, IList organizations) {
            this.organizationManager.getAllOrganizations(organizations);
            this.filterUnReadableActors(operatorKey, organizations);
        }

        public void getAllOrganizationsKey(int operatorKey, IList organizationsKey) {
            this.organizationManager.getAllOrganizationsKey(organizationsKey);
            this.filterUnReadableActorsKey(operatorKey, organizationsKey);
        }

        /// <summary>
        /// The manager fills children of the given parent, then unreadable ones are removed in
        /// place.
        /// </summary>
        public void getChildOrganizations(int operatorKey, int parentOrganizationKey, IList childOrganizations) {
            this.organizationManager.getChildOrganizations(parentOrganizationKey, childOrganizations);
            this.filterUnReadableActors(operatorKey, childOrganizations);
        }

        public void getChildOrganizationsKey(int operatorKey, int parentOrganizationKey, IList childOrganizationsKey) {
            this.organizationManager.getChildOrganizationsKey(parentOrganizationKey, childOrganizationsKey);
            this.filterUnReadableActorsKey(operatorKey, childOrganizationsKey);
        }

        public void searchOrganizations(int operatorKey, string subStrings, IList organizations) {
            this.organizationManager.searchOrganizations(subStrings, organizations);
            this.filterUnReadableActors(operatorKey, organizations);
        }

        public bool exchangeOrganizationOrder(int operatorKey, int organization1Key, int organization2Key) {
            this.checkCanAct(operatorKey, organization1Key, ActorOperations.OPER_WRITE);
            this.checkCanAct(operatorKey, organization2Key, ActorOperations.OPER_WRITE);
            return this.organizationManager.exchangeOrganizationOrder(organization1Key, organization2Key);
        }

        /// <summary>
        /// No permission check: links the pair directly and notifies only when the link manager
        /// reports the link inserted.
        /// </summary>
        public bool insertUserLink(int userKey, int roleKey) {
            if (this.userLinkManager.insertUserLink(userKey, roleKey)) {
                notifyResourceLinkCreated(userKey, roleKey);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs ADMIN on the user and MEMBER on the role; either denial throws before the link is
        /// written.
        /// </summary>
        public bool insertUserLink(int operatorKey, int userKey, int roleKey) {
            this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_ADMIN);
            this.checkCanAct(operatorKey, roleKey, ActorOperations.OPER_MEMBER);

            if (this.userLinkManager.insertUserLink(userKey, roleKey)) {
                notifyResourceLinkCreated(userKey, roleKey);
                return true;
            }
            return false;
        }

        public bool deleteUserLink(int operatorKey, int userKey, int roleKey) {
            this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_ADMIN);
            this.checkCanAct(operatorKey, roleKey, ActorOperations.OPER_MEMBER);

            if (this.userLinkManager.deleteUserLink(userKey, roleKey)) {
                notifyResourceLinkDeleted(userKey, roleKey);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reordering needs WRITE on both users but only READ on the role they share.
        /// </summary>
        public bool exchangeUserLinkOrder(int operatorKey, int user1Key, int user2Key, int roleKey) {
            this.checkCanAct(operatorKey, user1Key, ActorOperations.OPER_WRITE);
            this.checkCanAct(operatorKey, user2Key, ActorOperations.OPER_WRITE);
            this.checkCanAct(operatorKey, roleKey, ActorOperations.OPER_READ);
            return this.userLinkManager.exchangeUserLinkOrder(user1Key, user2Key, roleKey);
        }

        /// <summary>
        /// When the link manager fills the list itself (returns true), entries are filtered for
        /// READ. Otherwise operatorKey 0 returns false with no further work; any other operator
        /// gets readable role keys appended, and each key is replaced in place by its Role, or by
        /// the Organization with that key when no Role exists. A key matching neither leaves null
        /// in its slot.
        /// </summary>
        public bool getUserLinkedRoles(int operatorKey, int userKey, IList roles) {
            if (this.userLinkManager.getUserLinkedRoles(userKey, roles)) {
                this.filterUnReadableActors(operatorKey, roles);
            }
            else {
                if (operatorKey == 0) {
                    return false;
                }
                this.getUserLinkedRolesKey(operatorKey, userKey, roles);
                for (int i = 0, count = roles.Count; i < count; i++) {
                    int roleKey = (int)roles[i];
                    Role role = this.roleManager.queryRole(roleKey);
                    if (role == null) {
                        role = this.organizationManager.queryOrganization(roleKey);
                    }
                    roles[i] = role;
                }
            }
            return true;
        }

        public void getUserLinkedRolesInformation(int operatorKey, int userKey, IList roles) {
            this.userLinkManager.getUserLinkedRolesInformation(userKey, roles);
            this.filterUnReadableActors(operatorKey, roles);
        }

        public void getUserLinkedOrgInformation(int operatorKey, int userKey, IList orgs) {
            this.userLinkManager.getUserLinkedOrgInformation(userKey, orgs);
            this.filterUnReadableActors(operatorKey, orgs);
        }

        /// <summary>
        /// Same fallback as getUserLinkedRoles but without an organization lookup; a key with no
        /// user leaves null in its slot.
        /// </summary>
        public bool getRoleLinkedUsers(int operatorKey, int roleKey, IList users) {
            if (this.userLinkManager.getRoleLinkedUsers(roleKey, users)) {
                this.filterUnReadableActors(operatorKey, users);
            }
            else {
                if (operatorKey == 0) {
                    return false;
                }
                this.getRoleLinkedUsersKey(operatorKey, roleKey, users);
                for (int i = 0, count = users.Count; i < count; i++) {
                    int userKey = (int)users[i];
                    User user = this.userManager.queryUser(userKey);
                    users[i] = user;
                }
            }
            return true;
        }

        /// <summary>
        /// Operator-free variant: no filtering, the key fallback runs for any caller, and nothing
        /// reports which path filled the list.
        /// </summary>
        public void getRoleLinkedUsers(int roleKey, IList users) {
            if (!this.userLinkManager.getRoleLinkedUsers(roleKey, users)) {
                this.getRoleLinkedUsersKey(roleKey, users);
                for (int i = 0, count = users.Count; i < count; i++) {
                    int userKey = (int)users[i];
                    User user = this.userManager.queryUser(userKey);
                    users[i] = user;
                }
            }
        }

        /// <summary>
        /// Unfiltered; the overload taking an operator applies READ filtering.
        /// </summary>
        public void getUserLinkedRolesKey(int userKey, IList rolesKey) {
            this.userLinkManager.getUserLinkedRolesKey(userKey, rolesKey);
        }

        public void getUserLinkedRolesKey(int operatorKey, int userKey, IList rolesKey) {
            this.userLinkManager.getUserLinkedRolesKey(userKey, rolesKey);
            this.filterUnReadableActorsKey(operatorKey, rolesKey);
        }

        public void getRoleLinkedUsersKey(int roleKey, IList usersKey) {
            this.userLinkManager.getRoleLinkedUsersKey(roleKey, usersKey);
        }

        public void getRoleLinkedUsersKey(int operatorKey, int roleKey, IList usersKey) {
            this.userLinkManager.getRoleLinkedUsersKey(roleKey, usersKey);
            this.filterUnReadableActorsKey(operatorKey, usersKey);
        }

        /// <summary>
        /// Differs from IsAdmin: compares against the fixed key 1 instead of AdminID, and asks
        /// existLink about role 2 rather than listing all linked roles.
        /// </summary>
        public bool IsAdministrator(int userKey) {
            return userKey == 1 || existLink(userKey, 2);
        }

        /// <summary>
        /// Returned as the link manager supplies it, with no operator filtering.
        /// </summary>
        public IList<UserLink<int>> GetAllUserLink() {
            return this.userLinkManager.GetAllUserLink();
        }

        /// <summary>
        /// ADMIN on the owning user is checked before validation and the code-uniqueness check; the
        /// identity manager's result is returned as is.
        /// </summary>
        public int InsertIdentity(int userKey, Identity identity, int operatorKey) {
            this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_ADMIN);

            identity.Check();
            if (IdentityManager.FindIdentity(identity.Code) != null) { throw new AuthorityException("身份代码" + identity.Code + "已经存在，请使用其他代码！"); }
            return IdentityManager.InsertIdentity(userKey, identity);
        }

        /// <summary>
        /// Order: ADMIN check, the stored identity must exist, an update equal to the stored one by
        /// Equals is rejected as no change, then validation, then a code clash is checked only when
        /// the code changed. No notification is raised.
        /// </summary>
        public bool UpdateIdentity(int userKey, Identity identity, int operatorKey) {
            this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_ADMIN);
            Identity exists = IdentityManager.QueryIdentity(identity.key);
            if (exists == null) { throw new AuthorityException("身份主键" + identity.key + "不存在，不能进行修改。"); }
            if (exists.Equals(identity)) { throw new AuthorityException("没有进行任务修改。"); }

            identity.Check();
            if (exists.Code != identity.Code && this.FindIdentity(identity.Code) != null) {
                throw new AuthorityException("身份代码" + identity.Code + "已经存在，请使用其他代码！");
            }

            return IdentityManager.UpdateIdentity(identity);
        }


        public bool DeleteIdentity(int userKey, int identityKey, int operatorKey) {
            // When the operator owns the identities, returns false before any check or store
            // access.
            if (operatorKey == userKey) {
                return false;
            }

            this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_ADMIN);

            return IdentityManager.DeleteIdentity(identityKey);
        }

        /// <summary>
        /// The identity lookups from here through GetIdentityByUser forward to IdentityManager
        /// without permission checks.
        /// </summary>
        public bool IsIdentityKey(int identityKey) {
            return this.IdentityManager.IsIdentityKey(identityKey);
        }

        public Identity QueryIdentity(int identityKey) {
            return this.IdentityManager.QueryIdentity(identityKey);
        }

        public Identity FindIdentity(string identityCode) {
            return this.IdentityManager.FindIdentity(identityCode);
        }

        public IList<Identity> GetIdentityByUser(int userKey) {
            return this.IdentityManager.GetIdentityByUser(userKey);
        }

        /// <summary>
        /// Filters the list from IdentityManager in place through the IList&lt;int&gt; overload, so
        /// the returned list is that same instance with unreadable role keys removed.
        /// </summary>
        public IList<int> GetIdentityLinkedRoleKeys(int identityKey, int userKey, int operatorKey) {
            var result = this.IdentityManager.GetIdentityLinkedRoleKeys(identityKey, userKey);
            this.filterUnReadableActorsKey(operatorKey, result);
            return result;
        }

        public IList<Role> GetIdentityLinkedRoles(int identityKey, int operatorKey) {
            var result = this.IdentityManager.GetIdentityLinkedRoles(identityKey);
            this.filterUnReadableActors(operatorKey, result);
            return result;
        }

        public IList<Role> GetIdentityLinkedRoles(int identityKey, int userKey, int operatorKey) {
            var result = this.IdentityManager.GetIdentityLinkedRoles(identityKey, userKey);
            this.filterUnReadableActors(operatorKey, result);
            return result;
        }

        public bool InsertIdentityRoleLink(int roleKey, int identityKey, int userKey, int operatorKey) {
            // The default identity is routed to insertUserLink, which performs its own ADMIN and
            // MEMBER checks and notification. Other identities need the same two permissions and
            // notify with the identity key paired with the role.
            if (identityKey == Identity.DefaultIdentityKey) {
                return this.insertUserLink(operatorKey, userKey, roleKey);
            }
            this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_ADMIN);
            this.checkCanAct(operatorKey, roleKey, ActorOperations.OPER_MEMBER);

            if (this.IdentityManager.InsertIdentityRoleLink(roleKey, identityKey, userKey)) {
                notifyResourceLinkCreated(identityKey == Identity.DefaultIdentityKey ? userKey : identityKey, roleKey);
                return true;
            }
            return false;
        }

        public bool DeleteIdenttityRoleLink(int roleKey, int identityKey, int userKey, int operatorKey) {
            // Mirrors InsertIdentityRoleLink: the default identity goes through deleteUserLink,
            // others through the identity manager with the same checks.
            if (identityKey == Identity.DefaultIdentityKey) {
                return this.deleteUserLink(operatorKey, userKey, roleKey);
            }
            this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_ADMIN);
            this.checkCanAct(operatorKey, roleKey, ActorOperations.OPER_MEMBER);

            if (this.IdentityManager.DeleteIdenttityRoleLink(roleKey, identityKey, userKey)) {
                notifyResourceLinkDeleted(identityKey == Identity.DefaultIdentityKey ? userKey : identityKey, roleKey);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only ADMIN on the user is checked before forwarding; no notification is raised.
        /// </summary>
        public bool ForceIdentityEntityTableLink(int userKey, int identityKey, int taskId, int operatorKey) {
            this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_ADMIN);

            return this.IdentityManager.ForceIdentityEntityTableLink(userKey, identityKey, taskId);
        }

        public bool DeleteIdentityEntityTableLink(int userKey, int taskId, int operatorKey) {
            this.checkCanAct(operatorKey, userKey, ActorOperations.OPER_ADMIN);

            return this.IdentityManager.DeleteIdentityEntityTableLink(userKey, taskId);
        }


        /// <summary>
        /// Unchecked lookup forwarded to the identity manager.
        /// </summary>
        public int GetEntityTableLinkedIdentityKey(int userKey, int taskId) {
            return this.IdentityManager.GetEntityTableLinkedIdentityKey(userKey, taskId);
        }


        /// <summary>
        /// Set once by the constructor; every identity method here goes through it.
        /// </summary>
        public IdentityManager IdentityManager { get; private set; }

        public List<int> GetIdentityLinkedEntityTableIds(int userKey, int identityKey) {
            return this.IdentityManager.GetIdentityLinkedEntityTableIds(userKey, identityKey);
        }

        public bool ExistsEntityTableIdentityLink(int entityTableId) {
            return this.IdentityManager.ExistsEntityTableIdentityLink(entityTableId);
        }

        public bool ExistsEntityTableIdentityLink(int entityTableId, int userKey) {
            return this.IdentityManager.ExistsEntityTableIdentityLink(entityTableId, userKey);
        }

        /// <summary>
        /// Permission gate for the operator-taking methods: a false from AuthJudger.canAct becomes
        /// AuthorizationException, so callers stop before any store change.
        /// </summary>
        public void checkCanAct(int operatorKey, int actorKey, int operationID) {
            if (!this.AuthJudger.canAct(operatorKey, actorKey, operationID)) {
                throw new AuthorizationException();
            }
        }

        /// <summary>
        /// Order-preserving in-place compaction: readable items are copied forward to the write
        /// index outCount, then the tail is removed. Example: [A, B, C] with only A and C readable
        /// becomes [A, C] (A to 0, C to 1, index 2 removed). A non-Actor entry throws
        /// InvalidCastException.
        /// </summary>
        private void filterUnReadableActors(int operatorKey, IList actors) {
            int outCount = 0;
            for (int i = 0, count = actors.Count; i < count; i++) {
                Actor actor = (Actor)actors[i];
                if (this.AuthJudger.canAct(operatorKey, actor.Key, ActorOperations.OPER_READ)) {
                    actors[outCount++] = actor;
                }
            }
            // Removing from the end means no remaining item shifts while the tail is cut.
            for (int i = actors.Count - 1; i >= outCount; i--) {
                actors.RemoveAt(i);
            }
        }

        /// <summary>
        /// Same compaction over boxed int keys; a non-int entry fails the unbox.
        /// </summary>
        private void filterUnReadableActorsKey(int operatorKey, IList actorKeys) {
            int outCount = 0;
            for (int i = 0, count = actorKeys.Count; i < count; i++) {
                int actorKey = (int)actorKeys[i];
                if (this.AuthJudger.canAct(operatorKey, actorKey, ActorOperations.OPER_READ)) {
                    actorKeys[outCount++] = actorKey;
                }
            }
            for (int i = actorKeys.Count - 1; i >= outCount; i--) {
                actorKeys.RemoveAt(i);
            }
        }

        /// <summary>
        /// Typed overload for IList&lt;Role&gt; results from IdentityManager; the non-generic IList
        /// overload cannot accept a variable typed IList&lt;Role&gt;.
        /// </summary>
        internal void filterUnReadableActors(int operatorKey, IList<Role> actors) {
            int outCount = 0;
            for (int i = 0, count = actors.Count; i < count; i++) {
              Role  actor = actors[i];
                if (this.AuthJudger.canAct(operatorKey, actor.Key, ActorOperations.OPER_READ)) {
                    actors[outCount++] = actor;
                }
            }
            for (int i = actors.Count - 1; i >= outCount; i--) {
                actors.RemoveAt(i);
            }
        }

        /// <summary>
        /// Same compaction for IList&lt;int&gt;, used by GetIdentityLinkedRoleKeys.
        /// </summary>
        internal void filterUnReadableActorsKey(int operatorKey, IList<int> actorKeys) {
            int outCount = 0;
            for (int i = 0, count = actorKeys.Count; i < count; i++) {
                int actorKey = actorKeys[i];
                if (this.AuthJudger.canAct(operatorKey, actorKey, ActorOperations.OPER_READ)) {
                    actorKeys[outCount++] = actorKey;
                }
            }
            for (int i = actorKeys.Count - 1; i >= outCount; i--) {
                actorKeys.RemoveAt(i);
            }
        }
        #region ActorManager 成员

        /// <summary>
        /// Forwards to userManager.isPassWord without the validity, lock or client checks that
        /// checkLogin applies.
        /// </summary>
        public bool IsUserPassword(string userCode, string password)
        {
            return this.userManager.isPassWord(userCode, password);
        }

        #endregion
    }
}
