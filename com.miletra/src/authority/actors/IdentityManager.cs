/*
 * Declares identity storage and the links from an identity to roles and to entity tables, with no
 * operatorKey on any member. ActorManager hands out an instance through its IdentityManager
 * property and declares operator-keyed versions of many of these members. Several lookups come in
 * pairs, one of them with an added userKey.
 */
using System.Web.UI;
using System.Collections.Generic;
using CaltaFen.JavaLib.src.authority.actors;

namespace com.miletra.authority.actors
{
    public interface IdentityManager
    {
        int InsertIdentity(int userKey, Identity identity);
        bool UpdateIdentity(Identity identity);
        bool DeleteIdentity(int identityKey);
        bool IsIdentityKey(int key);
        Identity QueryIdentity(int identityKey);
        Identity FindIdentity(string identityCode);
        IList<Identity> GetIdentityByUser(int userKey);
        IList<int> GetIdentityLinkedRoleKeys(int identityKey);
        IList<int> GetIdentityLinkedRoleKeys(int identityKey, int userKey);
        IList<int> GetUserLinkedRoleKeysInEntityTable(int userKey, int entityTableId);
        IList<string> GetUserLinkedUnitKeysInEntityTable(int userKey, int entityTableId);
        IList<Role> GetIdentityLinkedRoles(int identityKey);
        IList<Role> GetIdentityLinkedRoles(int identityKey, int userKey);
        /// <summary>
        /// Entity keys here are strings while entity-table ids are ints;
        /// GetUserLinkedUnitKeysInEntityTable also returns strings.
        /// </summary>
        bool ExsitsUserUnitLink(int userKey, string entityKey, int entityTableId);
        bool InsertIdentityRoleLink(int roleKey, int identityKey, int userKey);
        bool DeleteIdenttityRoleLink(int roleKey, int identityKey, int userKey);
        bool ForceIdentityEntityTableLink(int userKey, int identityKey, int entityTableId);
        bool DeleteIdentityEntityTableLink(int userKey, int entityTableId);
        /// <summary>
        /// Returns a single int identity key per user and entity table.
        /// </summary>
        int GetEntityTableLinkedIdentityKey(int userKey, int entityTableId);
        System.Collections.Generic.List<int> GetIdentityLinkedEntityTableIds(int userKey, int identityKey);
        bool ExistsEntityTableIdentityLink(int entityTableId);
        bool ExistsEntityTableIdentityLink(int entityTableId, int userKey);
    }
}
