/*
 * Stores and reads the links between users and roles in one table, where each row holds a user, a
 * role, a task id and a position within its role. Plain links carry task 0, and most lookups
 * filter on it. Task-specific links are read only through getIdentityLinkedRolesKey, while the
 * deletes by user, by role or by link remove rows of every task. Lists come back ordered by
 * LINKORDER, the position that insertUserLink assigns, and each call reaches the database through
 * the context current on the thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using CaltaFen.JavaLib.src.authority.actors;
using com.miletra.authority.actors;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.ROL.Authority
{
    /// <summary>
    /// The links of users to roles, in SYS_AUTH_USERLINK through the IDao of the current context.
    /// A link made for a task (identity) carries its task id; the plain links have task 0.
    /// </summary>
    public class UserLinkDAO : UserLinkManager
    {
        private const string Table = "SYS_AUTH_USERLINK";

        private static IDao Dao
        {
            // This is read on each use, so a context must be current on the calling thread.
            get { return AppUtils.CurrentContext.Dao; }
        }

        private static IDaParameter Int(string name, int value)
        {
            return Dao.CreateParameter(name, DbType.Int32, value);
        }

        /// <summary>
        /// Reads the first column of each row as an integer; the reader is disposed before
        /// returning, which releases its connection.
        /// </summary>
        private static List<int> Keys(string sql, params IDaParameter[] parameters)
        {
            List<int> keys = new List<int>();
            using (IDaReader reader = Dao.ExecuteReader(sql, parameters))
            {
                while (reader.Read())
                    keys.Add(Convert.ToInt32(reader.GetValue(0)));
            }
            return keys;
        }

        public bool insertUserLink(int userKey, int roleKey)
        {
            // Only a plain (task 0) link blocks the insert; in that case the method returns false
            // and writes nothing.
            if (existLink(userKey, roleKey))
                return false;
            // The new link goes after the last one in its role, counting links of every task:
            // orders 1, 2 and 5 give 6, and an empty role gives 0 + 1 = 1.
            int order = Convert.ToInt32(Dao.ExecuteScalar("SELECT COALESCE(MAX(LINKORDER), 0) + 1 FROM " + Table + " WHERE ROLEKEY = @r", Int("r", roleKey)));
            Dao.ExecuteNonQuery("INSERT INTO " + Table + " (USERKEY, ROLEKEY, TASKID, LINKORDER) VALUES (@u, @r, 0, @o)",
                Int("u", userKey), Int("r", roleKey), Int("o", order));
            return true;
        }

        public bool deleteUserLink(int userKey, int roleKey)
        {
            // Removes the pair's links of every task, not only task 0, and returns true when at
            // least one row was removed.
            return Dao.ExecuteNonQuery("DELETE FROM " + Table + " WHERE USERKEY = @u AND ROLEKEY = @r", Int("u", userKey), Int("r", roleKey)) > 0;
        }

        /// <summary>Swaps the places of two users in a role.</summary>
        public bool exchangeUserLinkOrder(int user1Key, int user2Key, int roleKey)
        {
            object order1 = Dao.ExecuteScalar("SELECT LINKORDER FROM " + Table + " WHERE USERKEY = @u AND ROLEKEY = @r AND TASKID = 0", Int("u", user1Key), Int("r", roleKey));
            object order2 = Dao.ExecuteScalar("SELECT LINKORDER FROM " + Table + " WHERE USERKEY = @u AND ROLEKEY = @r AND TASKID = 0", Int("u", user2Key), Int("r", roleKey));
            // If either user has no plain link in the role, nothing is changed and false is
            // returned.
            if (order1 == null || order2 == null)
                return false;
            // Each user takes the other's position, so orders 2 and 5 become 5 and 2.
            Dao.ExecuteNonQuery("UPDATE " + Table + " SET LINKORDER = @o WHERE USERKEY = @u AND ROLEKEY = @r AND TASKID = 0", Int("o", Convert.ToInt32(order2)), Int("u", user1Key), Int("r", roleKey));
            Dao.ExecuteNonQuery("UPDATE " + Table + " SET LINKORDER = @o WHERE USERKEY = @u AND ROLEKEY = @r AND TASKID = 0", Int("o", Convert.ToInt32(order1)), Int("u", user2Key), Int("r", roleKey));
            return true;
        }

        public bool getUserLinkedRoles(int userKey, IList roles)
        {
            getUserLinkedRolesKey(userKey, roles);
            // Counts the whole list, so entries the caller already had also make this true.
            return roles.Count > 0;
        }

        public bool getRoleLinkedUsers(int roleKey, IList users)
        {
            getRoleLinkedUsersKey(roleKey, users);
            return users.Count > 0;
        }

        public void getUserLinkedRolesKey(int userKey, IList rolesKey)
        {
            // Reads plain links only, in the role's link order.
            foreach (int key in Keys("SELECT ROLEKEY FROM " + Table + " WHERE USERKEY = @u AND TASKID = 0 ORDER BY LINKORDER", Int("u", userKey)))
                rolesKey.Add(key);
        }

        public void getIdentityLinkedRolesKey(int userKey, int taskId, IList rolesKey)
        {
            // Reads only the links made for the given task.
            foreach (int key in Keys("SELECT ROLEKEY FROM " + Table + " WHERE USERKEY = @u AND TASKID = @t ORDER BY LINKORDER", Int("u", userKey), Int("t", taskId)))
                rolesKey.Add(key);
        }

        public void getRoleLinkedUsersKey(int roleKey, IList usersKey)
        {
            foreach (int key in Keys("SELECT USERKEY FROM " + Table + " WHERE ROLEKEY = @r AND TASKID = 0 ORDER BY LINKORDER", Int("r", roleKey)))
                usersKey.Add(key);
        }

        public bool userDeleted(int userKey)
        {
            // Removes the user's links of every task and returns true if any existed.
            return Dao.ExecuteNonQuery("DELETE FROM " + Table + " WHERE USERKEY = @u", Int("u", userKey)) > 0;
        }

        public bool roleDeleted(int roleKey)
        {
            return Dao.ExecuteNonQuery("DELETE FROM " + Table + " WHERE ROLEKEY = @r", Int("r", roleKey)) > 0;
        }

        public void getUserLinkedRolesInformation(int userKey, IList roles)
        {
            // Fills the list with role keys, the same as getUserLinkedRolesKey does.
            getUserLinkedRolesKey(userKey, roles);
        }

        /// <summary>Users are linked to roles only; no organisation link is kept.</summary>
        public void getUserLinkedOrgInformation(int userKey, IList orgs)
        {
        }

        public bool existLink(int userKey, int roleKey)
        {
            // Looks at plain links only, so a link made for a task does not count.
            return Convert.ToInt32(Dao.ExecuteScalar("SELECT COUNT(*) FROM " + Table + " WHERE USERKEY = @u AND ROLEKEY = @r AND TASKID = 0",
                Int("u", userKey), Int("r", roleKey))) > 0;
        }

        public IList<UserLink<int>> GetAllUserLink()
        {
            List<UserLink<int>> links = new List<UserLink<int>>();
            // Grouped by role, with users in their link order within each role.
            using (IDaReader reader = Dao.ExecuteReader("SELECT USERKEY, ROLEKEY FROM " + Table + " WHERE TASKID = 0 ORDER BY ROLEKEY, LINKORDER"))
            {
                while (reader.Read())
                    links.Add(new UserLink<int>(Convert.ToInt32(reader.GetValue(0)), Convert.ToInt32(reader.GetValue(1))));
            }
            return links;
        }
    }
}
