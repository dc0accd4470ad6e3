/*
 * Declares user-role links. Links can be added, removed and reordered within a role, and looked up
 * in both directions. There are cleanup hooks for a deleted user or role, and a typed list of all
 * links. ActorManager declares most of these with an operatorKey added.
 */
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using CaltaFen.JavaLib.src.authority.actors;

namespace com.miletra.authority.actors
{
    public interface UserLinkManager
    {    
        bool insertUserLink(int userKey, int roleKey);
        bool deleteUserLink(int userKey, int roleKey);
        bool exchangeUserLinkOrder(int user1Key, int user2Key, int roleKey);
        bool getUserLinkedRoles(int userKey, IList roles);
        bool getRoleLinkedUsers(int roleKey, IList users);
        void getUserLinkedRolesKey(int userKey, IList rolesKey);
        /// <summary>
        /// Narrows a user's role keys by a taskId.
        /// </summary>
        void getIdentityLinkedRolesKey(int userKey, int taskId, IList rolesKey);
        void getRoleLinkedUsersKey(int roleKey, IList usersKey);
        bool userDeleted(int userKey);
        bool roleDeleted(int roleKey);
        void getUserLinkedRolesInformation(int userKey, IList roles);
        void getUserLinkedOrgInformation(int userKey, IList orgs);
        bool existLink(int userKey, int roleKey);
        System.Collections.Generic.IList<UserLink<int>> GetAllUserLink();
    }
}
