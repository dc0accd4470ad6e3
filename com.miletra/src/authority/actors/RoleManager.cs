/*
 * Declares role storage, lookup and ordering with no operatorKey. List queries fill a
 * caller-supplied IList, and ActorManager declares an operator-keyed version of each member.
 */
using System.Web.UI;
using System.Collections;
using System.Collections.Generic;
using com.miletra.authority.resources;
using CaltaFen.JavaLib.src.authority.actors;

namespace com.miletra.authority.actors
{
    public interface RoleManager
    {    
        int insertRole(Role role);
        bool updateRole(Role role);
        bool deleteRole(int roleKey);
        bool isRoleKey(int roleKey);
        Role queryRole(int roleKey);
        Role findRole(string code);
        void getAllRoles(IList roles);
        void getAllRolesKey(IList rolesKey);
        bool exchangeRoleOrder(int role1Key, int role2Key);
    }
}
