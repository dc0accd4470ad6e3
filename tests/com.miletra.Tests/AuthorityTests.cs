/*
 * Exercises AuthorityIntegration over two in-memory stores: ControlStrings maps an actor and
 * resource pair to a control string, and UserLinks maps users to roles. Each test fills the
 * stores, builds an integration, which becomes Integration.Default, and asks tickets or a judger
 * whether an actor may act on or administer a resource. The first test covers a grant through a
 * role, a user's own refusal overriding the role's grant, an actor with nothing, the
 * administrator, and a resource that has no string. The second test covers the administrator
 * policy falling through to control strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CaltaFen.JavaLib.src.authority.actors;
using com.miletra.authority;
using com.miletra.authority.actors;
using com.miletra.authority.control;
using com.miletra.authority.impl;
using com.miletra.authority.impl.actors;
using Xunit;

namespace com.miletra.Tests
{
    public class AuthorityTests
    {
        /// <summary>
        /// These keys serve both as actor keys and as resource keys; ClerkRole is a role key that
        /// gets linked to Clerk.
        /// </summary>
        private const int Admin = 1, Clerk = 5, Guest = 6, Other = 7, ClerkRole = 20;

        [Fact]
        public void TicketsAllowThroughRolesAndPolicyAndRefuseOtherwise()
        {
            ControlStrings strings = new ControlStrings();
            // Six copies of the act-access packed character form the role's grant string on
            // resource Other.
            string act = new string(ControlData.ActAccess.PackedData, 6);
            strings.forceControlString(ClerkRole, Other, act);
            // The clerk's own string refuses writing, which wins over the role's grant.
            strings.forceControlString(Clerk, Other, "@" + ControlDataPacking.getPackedData(false, true, false, false));
            UserLinks links = new UserLinks();
            links.Add(Clerk, ClerkRole);

            // Admin is passed as the administrator key; the remaining arguments are null or 0
            // here.
            AuthorityIntegration integration = new AuthorityIntegration(0, null, null, null, links, strings, Admin, null, null);
            // Constructing an integration makes it the process-wide default, so this state is
            // shared with any other test that builds one.
            Assert.Same(integration, Integration.Default);

            AuthorityTicket clerk = integration.createTicket(Clerk, ActorResourceCategory.CODE);
            // The read is allowed only through ClerkRole's string, which is reached via the
            // UserLinks entry.
            Assert.True(clerk.canAct(Other, ActorOperations.OPER_READ));
            Assert.False(clerk.canAct(Other, ActorOperations.OPER_WRITE));
            // Guest has no links and no strings, so nothing grants the read.
            Assert.False(integration.createTicket(Guest, ActorResourceCategory.CODE).canAct(Other, ActorOperations.OPER_READ));
            // The administrator key passes even for delete, with no control string of its own on
            // Other.
            Assert.True(integration.createTicket(Admin, ActorResourceCategory.CODE).canAct(Other, ActorOperations.OPER_DELETE));
            // Neither the clerk nor its role has a string for resource Admin, so the read is
            // refused.
            Assert.False(integration.createTicket(Clerk, ActorResourceCategory.CODE).canAct(Admin, ActorOperations.OPER_READ));
        }

        [Fact]
        public void PolicyThatLeavesAdminRightsOpenFallsThroughToControlStrings()
        {
            ControlStrings strings = new ControlStrings();
            strings.forceControlString(Admin, Admin, ActorResourceCategory.FullAccessControlString);
            AuthorityIntegration integration = new AuthorityIntegration(0, null, null, null, new UserLinks(), strings, Admin, null, null);

            // The administrator policy grants acting on the own record, and says nothing of administering it.
            Assert.True(integration.GetJudger(ActorResourceCategory.CODE).canAdmin(Admin, Admin, ActorOperations.OPER_READ));
        }

        /// <summary>Control strings held in memory, keyed by actor and resource.</summary>
        private sealed class ControlStrings : ControlStringDAO
        {
            /// <summary>
            /// Tuple keys compare by value, and a boxed int resource key equals another boxed int
            /// of the same value, so lookups with Other match the stored entries.
            /// </summary>
            private readonly Dictionary<Tuple<int, object>, string> _strings = new Dictionary<Tuple<int, object>, string>();

            /// <summary>
            /// Overwrites any string already stored for the pair.
            /// </summary>
            public void forceControlString(int actorKey, object resourceKey, string controlString) { _strings[Tuple.Create(actorKey, resourceKey)] = controlString; }
            public void removeControlString(int actorKey, object resourceKey) { _strings.Remove(Tuple.Create(actorKey, resourceKey)); }
            /// <summary>
            /// Members the tests do not need throw NotSupportedException, so any unexpected call
            /// fails the test instead of passing silently.
            /// </summary>
            public void removeActorControlStrings(int actorKey) { throw new NotSupportedException(); }
            public void removeResourceControlStrings(object resourceKey) { throw new NotSupportedException(); }
            public void CopyControlStrings(object objectResourceKey, object sourceResourceKey) { throw new NotSupportedException(); }

            public string getControlString(int actorKey, object resourceKey)
            {
                string value;
                // Null means no string is stored for the pair.
                return _strings.TryGetValue(Tuple.Create(actorKey, resourceKey), out value) ? value : null;
            }

            /// <summary>
            /// getInheritedOnly is ignored; both overloads use the same direct lookup.
            /// </summary>
            public string getControlString(int actorKey, object resourceKey, bool getInheritedOnly) { return getControlString(actorKey, resourceKey); }

            /// <summary>
            /// Appends the string of each actor and resource pair that has one, with actors in the
            /// outer loop and resources in the inner loop; pairs without a string add nothing.
            /// </summary>
            public void getControlStrings(IList actorsKey, IList resourcesKey, IList controlStrings)
            {
                foreach (int actorKey in actorsKey)
                    foreach (object resourceKey in resourcesKey)
                        if (getControlString(actorKey, resourceKey) != null)
                            controlStrings.Add(getControlString(actorKey, resourceKey));
            }

            public void getControlStringsByActor(int actorKey, Hashtable resourceCtrlStrings) { throw new NotSupportedException(); }
            public void getControlStringsByResource(object resKey, SortedList resourceCtrlStrings) { throw new NotSupportedException(); }
            public void getAllowActResources(IList actorsKey, int operationID, IList resourcesKey) { throw new NotSupportedException(); }
            public void getForbidActResources(IList actorsKey, int operationID, IList resourcesKey) { throw new NotSupportedException(); }
        }

        /// <summary>User-role links held in memory.</summary>
        private sealed class UserLinks : UserLinkManager
        {
            /// <summary>
            /// Links are kept in insertion order, and duplicates are not filtered out.
            /// </summary>
            private readonly List<UserLink<int>> _links = new List<UserLink<int>>();

            public void Add(int userKey, int roleKey) { _links.Add(new UserLink<int>(userKey, roleKey)); }

            /// <summary>
            /// Appends the role key of each link whose user matches, in insertion order; a user
            /// with no links adds nothing.
            /// </summary>
            public void getUserLinkedRolesKey(int userKey, IList rolesKey)
            {
                foreach (UserLink<int> link in _links)
                    if (link.UserKey == userKey)
                        rolesKey.Add(link.LinkObjectKey);
            }

            /// <summary>
            /// Relies on UserLink&lt;int&gt; equality through List.Contains.
            /// </summary>
            public bool existLink(int userKey, int roleKey) { return _links.Contains(new UserLink<int>(userKey, roleKey)); }
            public IList<UserLink<int>> GetAllUserLink() { return _links; }
            public bool insertUserLink(int userKey, int roleKey) { throw new NotSupportedException(); }
            public bool deleteUserLink(int userKey, int roleKey) { throw new NotSupportedException(); }
            public bool exchangeUserLinkOrder(int user1Key, int user2Key, int roleKey) { throw new NotSupportedException(); }
            public bool getUserLinkedRoles(int userKey, IList roles) { throw new NotSupportedException(); }
            public bool getRoleLinkedUsers(int roleKey, IList users) { throw new NotSupportedException(); }
            public void getIdentityLinkedRolesKey(int userKey, int taskId, IList rolesKey) { throw new NotSupportedException(); }
            public void getRoleLinkedUsersKey(int roleKey, IList usersKey) { throw new NotSupportedException(); }
            public bool userDeleted(int userKey) { throw new NotSupportedException(); }
            public bool roleDeleted(int roleKey) { throw new NotSupportedException(); }
            public void getUserLinkedRolesInformation(int userKey, IList roles) { throw new NotSupportedException(); }
            public void getUserLinkedOrgInformation(int userKey, IList orgs) { throw new NotSupportedException(); }
        }
    }
}
