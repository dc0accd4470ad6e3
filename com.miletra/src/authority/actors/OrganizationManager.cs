/*
 * Declares organization storage and lookup with no operatorKey; ActorManager declares the same
 * members, most with an operatorKey added. Parent-key and child queries make organizations a
 * hierarchy. List queries fill a caller-supplied IList instead of returning one.
 */
using System.Collections.Generic;
using System.Web.UI;
using System.Collections;
using CaltaFen.JavaLib.src.authority.actors;
using com.miletra.tree;

namespace com.miletra.authority.actors
{
    public interface OrganizationManager
    {
        int insertOrganization(Organization organization);
        bool updateOrganization(Organization organization);
        bool deleteOrganization(int organizationKey);
        bool isOrganizationKey(int organizationKey);
        int getOrganizationParentKey(int organizationKey);
        Organization queryOrganization(int organizationKey);
        Organization findOrganization(string code);
        void getAllOrganizations(IList organizations);
        void getAllOrganizationsKey(IList organizationsKey);
        /// <summary>
        /// Child queries take the parent's key and fill the given list.
        /// </summary>
        void getChildOrganizations(int parentOrganizationKey, IList childOrganizations);
        void getChildOrganizationsKey(int parentOrganizationKey, IList childOrganizationsKey);
        void searchOrganizations(string subStrings, IList organizations);
        bool exchangeOrganizationOrder(int organization1Key, int organization2Key);
    }
}
