/*
 * Declares the data-access contract for links between integer user keys and string entity keys. It
 * covers inserting and deleting single links or a batch, querying them in both directions,
 * reacting to a deleted user or entity, testing whether a link exists, and copying one entity's
 * links to another.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace com.miletra.authority.actors
{
    public interface UserEntityLinkDao
    {
        bool InsertUserLink(int userKey, string entityKey);

        void InsertLinks(Dictionary<int, string> links);

        bool DeleteUserLink(int userKey, string entityKey);

        bool exchangeUserLinkOrder(int user1Key, int user2Key, string entityKey);

        bool getUserLinkedEntitys(int userKey, IList entitys);

        bool getEntityLinkedUsers(string entityKey, IList users);

        /// <summary>
        /// The cache calls this with a newly created list and then keeps that list's contents as
        /// the user's linked entity keys, so an implementation must fill the list it is given.
        /// </summary>
        void getUserLinkedEntitysKey(int userKey, IList entitysKey);

        void getIdentityLinkedEntitysKey(int userKey, int entityTableId, IList entitysKey);

        void getEntityLinkedUsersKey(string entityKey, IList usersKey);

        /// <summary>
        /// Takes a list of entity keys instead of one key, and uses the same caller-supplied list
        /// convention for the users it reports.
        /// </summary>
        void getEntitiesLinkedUsersKey(IList entityKey, IList usersKey);

        bool userDeleted(int userKey);

        bool EntityDeleted(string entityKey);

        bool ExistLink(int userKey, string entityKey);

        bool ExistLink(int userKey, int entityTableId, string entityKey);

        DataTable GetAll();

        void CopyEntityLink(string objectEntityKey, string sourceEntityKey);
    }
}
