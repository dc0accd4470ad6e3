using System.Collections;
using System.Data;
using System.Web.UI;
using System.Collections.Generic;
using com.miletra.authority.resources;
using CaltaFen.JavaLib.src.authority.actors;

namespace com.miletra.authority.actors
{
    /// <summary>
    /// 用户与实体之间的连接管理器
    /// </summary>
    public interface UserEntityLinkManager : ResourceChangeListener
    {
        /// <summary>
        /// Write-only so the identity store can be injected after construction.
        /// </summary>
        IdentityManager IdentityManager { set; }
        /// <summary>
        /// 缓存监听器
        /// </summary>
        ResourceChangeListener ActorChangeListener { get;}
        /// <summary>
        /// 往数据库表中增加一条用户与实体之间的连接
        /// </summary>
        /// <param name="userKey">
        /// 用户标识
        /// </param>
        /// <param name="entityKey">
        /// 实体标识
        /// </param>
        /// <returns>
        /// 返回当前操作是否成功
        /// </returns>
        bool InsertUserLink(int userKey, string entityKey);

        /// <summary>
        /// 批量插入用户实体关系
        /// </summary>
        /// <param name="links"></param>
        void InsertLinks(System.Collections.Generic.Dictionary<int, string> links);

        /// <summary>
        /// 在数据库表中删除一条用户与实体之间的连接
        /// </summary>
        /// <param name="userKey">
        /// 用户标识
        /// </param>
        /// <param name="entityKey">
        /// 实体标识
        /// </param>
        /// /// <returns>
        /// 返回当前操作是否成功
        /// </returns>
        bool DeleteUserLink(int userKey, string entityKey);

        /// <summary>
        /// 对用户
        /// </summary>
        /// <param name="user1Key">
        /// 用户
        /// </param>
        /// <param name="user2Key"></param>
        /// <param name="entityKey"></param>
        /// <returns>
        /// 返回当前操作是否成功
        /// </returns>
        bool exchangeUserLinkOrder(int user1Key, int user2Key, string entityKey);

        /// <summary>
        /// Fills entitys; the bool result reports success, as in InsertUserLink.
        /// </summary>
        bool getUserLinkedEntitys(int userKey, System.Collections.IList entitys); 

        bool getEntityLinkedUsers(string entityKey, System.Collections.IList users);

        /// <summary>
        /// Entity keys are strings, unlike the int role keys in UserLinkManager.
        /// </summary>
        void getUserLinkedEntitysKey(int userKey, IList entitysKey);
        /// <summary>
        /// 根据用户及录入表获取授权单位
        /// </summary>
        /// <param name="userKey"></param>
        /// <param name="entityTableId"></param>
        /// <param name="entitysKey"></param>
        void getIdentityLinkedEntitysKey(int userKey, int entityTableId, IList entitysKey);
        void getEntityLinkedUsersKey(string entityKey, IList usersKey);

        /// <summary>
        /// Takes a list of entity keys and fills usersKey for all of them at once.
        /// </summary>
        void getEntitiesLinkedUsersKey(IList entityKey, IList usersKey);

        /// <summary>
        /// Called when a user is removed so that user's entity links go too.
        /// </summary>
        bool userDeleted(int userKey);

        /// <summary>
        /// Counterpart of userDeleted, keyed by the string entity key.
        /// </summary>
        bool EntityDeleted(string entityKey);

        bool ExistLink(int userKey, string entityKey);
        /// <summary>
        /// Narrows the check to one entity table, matching getIdentityLinkedEntitysKey.
        /// </summary>
        bool ExistLink(int userKey, int entityTableId, string entityKey);

        /// <summary>
        /// Returns every user-entity link as an ADO.NET table.
        /// </summary>
        DataTable GetAll();

        /// <summary>
        /// Copies the links of sourceEntityKey onto objectEntityKey; note the target comes first.
        /// </summary>
        void CopyEntityLink(string objectEntityKey, string sourceEntityKey);

        /// <summary>
        /// Generic over object because entity keys are strings.
        /// </summary>
        System.Collections.Generic.IList<UserLink<object>> GetAllUserLink();
    }
}
