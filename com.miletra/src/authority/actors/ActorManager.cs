/*
 * Declares one facade over users, roles, organizations, user-role links and identities. Most
 * members take an operatorKey. UserManager, RoleManager, OrganizationManager, UserLinkManager and
 * IdentityManager declare matching members without it. In the identity members the operatorKey
 * comes last instead of first. Many queries return nothing and fill a list the caller passes in. A
 * later group, filed under the cache services region, drops the operatorKey and also hands out an
 * IUserLinkCache and a change notifier.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using CaltaFen.JavaLib.src.authority.actors;

namespace com.miletra.authority.actors
{
    public interface ActorManager
    {    
        #region i.基础权限服务
        #region 1.用户数据服务
        int AdminID
        {
            get;
        }
        /// <summary>
        /// IsAdmin and IsAdministrator, declared further down, both take a user key and return
        /// bool, so compare their implementations before choosing one.
        /// </summary>
        bool IsAdmin(int userKey);
        /// <summary>
        /// insertUser and insertOrganization take no operatorKey, unlike insertRole, and all three
        /// return an int where update and delete return bool.
        /// </summary>
        int insertUser(User user);
        bool updateUser(int operatorKey, User user);
        bool deleteUser(int operatorKey, int userKey);
        bool isUserKey(int userKey);
        bool isUserCode(string userCode);
        User queryUser(int operatorKey, int userKey);
        /// <summary>
        /// Two findUser overloads: this one has no operatorKey, and the next adds one in front of
        /// the code.
        /// </summary>
        User findUser(string code);
        User findUser(int operatorKey, string code);
        /// <summary>
        /// Results arrive in the IList the caller passes, so a created list is required;
        /// UserManager.getAllUsers instead returns its list.
        /// </summary>
        void getAllUsers(int operatorKey, IList users);
        void getAllUsersKey(int operatorKey, IList usersKey);
        void searchUsers(int operatorKey, string subStrings, IList users);
        bool exchangeUserOrder(int operatorKey, int user1Key, int user2Key);
        /// <summary>
        /// The third argument is named localIP here and client in UserManager.checkLogin.
        /// </summary>
        User checkLogin(string userCode, string password, string localIP);
        bool changeUserPassword(int operatorKey, int userKey, string oldPassword, string newPassword);
        #endregion

        #region 2.组（角色）数据服务
        int insertRole(int operatorKey, Role role);
        bool updateRole(int operatorKey, Role role);
        bool deleteRole(int operatorKey, int roleKey);
        bool isRoleKey(int roleKey);
        bool isRoleCode(string code);
        Role queryRole(int operatorKey, int roleKey);
        Role findRole(int operatorKey, string code);
        void getAllRoles(int operatorKey, IList roles);
        void getAllRolesKey(int operatorKey, IList rolesKey);
        bool exchangeRoleOrder(int operatorKey, int role1Key, int role2Key);
        #endregion

        #region 3.单位（组织）数据服务
        int insertOrganization(Organization organization);
        bool updateOrganization(int operatorKey, Organization organization);
        bool deleteOrganization(int operatorKey, int organizationKey);
        bool isOrganizationKey(int organizationKey);
        /// <summary>
        /// getOrganizationParentKey takes no operatorKey and gives the parent as an int key.
        /// </summary>
        int getOrganizationParentKey(int organizationKey);
        Organization queryOrganization(int operatorKey, int organizationKey);
        Organization findOrganization(int operatorKey, string code);
        void getAllOrganizations(int operatorKey, IList organizations);
        void getAllOrganizationsKey(int operatorKey, IList organizationsKey);
        void getChildOrganizations(int operatorKey, int parentOrganizationKey, IList childOrganizations);
        void getChildOrganizationsKey(int operatorKey, int parentOrganizationKey, IList childOrganizationsKey);
        void searchOrganizations(int operatorKey, string subStrings, IList organizations);
        bool exchangeOrganizationOrder(int operatorKey, int organization1Key, int organization2Key);
        #endregion

        #region　4.用户角色关系数据服务
        //函数说明：将一个用户加入到某个角色中
        bool insertUserLink(int userKey, int roleKey);
        //函数说明：将一个用户加入到某个角色中
        bool insertUserLink(int operatorKey, int userKey, int roleKey);
        //函数说明：将一个用户从某个角色中移入到从角色中
        bool deleteUserLink(int operatorKey, int userKey, int roleKey);
        //函数说明：对用户角色关系进行重新排序
        bool exchangeUserLinkOrder(int operatorKey, int user1Key, int user2Key, int roleKey);
        //函数说明：查看用户参加的所有角色信息
        bool getUserLinkedRoles(int operatorKey, int userKey, IList roles);
        //函数说明：查看角色所管辖的所有用户信息
        bool getRoleLinkedUsers(int operatorKey, int roleKey, IList users);
        //函数说明：查看角色所管辖的所有用户的Key(通过缓存
        void getRoleLinkedUsers(int roleKey, IList usersKey);
        //函数说明：查看用户参加的所有角色的Key
        void getUserLinkedRolesKey(int operatorKey, int userKey, IList rolesKey);
        //函数说明：查看角色所管辖的所有用户的Key
        void getRoleLinkedUsersKey(int operatorKey, int roleKey, IList usersKey);
        //函数说明：查看用户参加的所有角色的名字
        void getUserLinkedRolesInformation(int operatorKey, int userKey, IList roles);

        /// <summary>
        /// Has no comment of its own; UserLinkManager declares the same member without the
        /// operatorKey.
        /// </summary>
        void getUserLinkedOrgInformation(int operatorKey, int userKey, IList orgs);
        //函数说明：ｕserKey所代表的用户是否隶属于roleKey所代表的角色
        bool existLink(int userKey, int roleKey);
        #endregion

        #endregion

        #region ii.基础权限缓存服务
        /// <summary>
        /// From here the overloads drop the operatorKey; getAllRoles and getAllOrganizations also
        /// exist above with one.
        /// </summary>
        void getAllRoles(IList roles);
        /**
         * 查询单位，返回按单位名称排序的所有可访问单位List。
         * 国库权限中使用的Organization实际上就是单位的概念。
         * 提供两个版本，分别提供单位Key的列表和单位信息对象的列表。
         */
        void getAllOrganizations(IList organizations);
        /**
         * 主要是获取UserKey查询该User所在的Roles
         */
        void getUserLinkedRolesKey(int userKey, IList rolesKey);
        /**
         * 主要是根据RoleKey查询该Role中包含的User
         */
        void getRoleLinkedUsersKey(int roleKey, IList usersKey);
        //主要是为RoleGroupMemberTable(RoleManager)提供缓存
        IUserLinkCache getUserLinkCache();
        /*
         * 返回ActorChangeNotifier，主要目的是为了authority.resources.ResourceChangeNotifier分离开
         */
        com.miletra.authority.resources.ResourceChangeNotifier getActorChangeNotifier();
        #endregion

        //根据用户名及密码来判断用户是否合法，
        bool IsUserPassword(string userCode, string password);
        bool IsAdministrator(int userKey);

        /// <summary>
        /// Returns IList&lt;UserLink&lt;int&gt;&gt;, the same type UserLinkManager.GetAllUserLink
        /// returns.
        /// </summary>
        IList<UserLink<int>> GetAllUserLink();

        #region Identity
        /// <summary>
        /// Identity members put operatorKey last, and userKey first where it is present.
        /// </summary>
        int InsertIdentity(int userKey, Identity identity, int operatorKey);
        bool UpdateIdentity(int userKey, Identity identity, int operatorKey);
        bool DeleteIdentity(int userKey, int identityKey, int operatorKey);
        bool IsIdentityKey(int key);
        Identity QueryIdentity(int identityKey);
        Identity FindIdentity(String identityCode);
        IList<Identity> GetIdentityByUser(int userKey);
        IList<int> GetIdentityLinkedRoleKeys(int identityKey, int userKey, int operatorKey);
        IList<Role> GetIdentityLinkedRoles(int identityKey, int operatorKey);
        IList<Role> GetIdentityLinkedRoles(int identityKey, int userKey, int operatorKey);
        bool InsertIdentityRoleLink(int roleKey, int identityKey, int userKey, int operatorKey);
        bool DeleteIdenttityRoleLink(int roleKey, int identityKey, int userKey, int operatorKey);
        /// <summary>
        /// The third parameter is named taskId here and entityTableId in
        /// IdentityManager.ForceIdentityEntityTableLink.
        /// </summary>
        bool ForceIdentityEntityTableLink(int userKey, int identityKey, int taskId, int operatorKey);
        bool DeleteIdentityEntityTableLink(int userKey,  int taskId,  int operatorKey);
        int GetEntityTableLinkedIdentityKey(int userKey, int taskId);
        System.Collections.Generic.List<int> GetIdentityLinkedEntityTableIds(int userKey, int identityKey);
        bool ExistsEntityTableIdentityLink(int entityTableId);
        bool ExistsEntityTableIdentityLink(int entityTableId, int userKey);
        #endregion

        /// <summary>
        /// Gives direct access to the identity manager, whose members take no operatorKey.
        /// </summary>
        IdentityManager IdentityManager { get; }
    }
}
