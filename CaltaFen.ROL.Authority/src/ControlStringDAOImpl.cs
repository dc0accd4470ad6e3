/*
 * Reads and writes the control strings of one resource category, where each row is keyed by
 * category, actor and resource key. Every query starts from Rows, which adds the category filter
 * and the caller's condition and returns (actor, resource text, control string) tuples. The public
 * lookups reshape those tuples into the caller's lists. Writes go through forceControlString,
 * which deletes before it inserts, so one row per actor and resource is kept. Each call reaches
 * the database through whatever context is current on the thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using com.miletra.authority.control;
using com.miletra.authority.resources;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.ROL.Authority
{
    /// <summary>
    /// The control strings of one resource category (one character per operation, packed by
    /// ControlDataPacking), kept in SYS_AUTH_CONTROLSTRING through the IDao of the current
    /// context. Resource keys are stored as text and given back in the category's key type.
    /// </summary>
    public class ControlStringDAOImpl : ControlStringDAO
    {
        private const string Table = "SYS_AUTH_CONTROLSTRING";

        private readonly string _categoryCode;
        private readonly ResourceKeyType _keyType;

        public ControlStringDAOImpl(string categoryCode, ResourceKeyType keyType)
        {
            _categoryCode = categoryCode;
            _keyType = keyType;
        }

        private static IDao Dao
        {
            // This is read afresh on each use, so every call needs a context current on its
            // thread, as HttpHandler and AsyncDo set; the instance itself holds no connection.
            get { return AppUtils.CurrentContext.Dao; }
        }

        private IDaParameter Category()
        {
            return Dao.CreateParameter("cat", DbType.String, _categoryCode);
        }

        private static IDaParameter Actor(int actorKey)
        {
            return Dao.CreateParameter("actor", DbType.Int32, actorKey);
        }

        private static IDaParameter Resource(object resourceKey)
        {
            // Keys are stored as text whatever their type, so the integer 42 is written as "42".
            return Dao.CreateParameter("res", DbType.String, Convert.ToString(resourceKey));
        }

        private object ToKey(string text)
        {
            // Reverses Resource for integer categories: "42" becomes 42, so the keys handed back
            // compare equal to the caller's; text that is not an integer makes int.Parse throw.
            return _keyType == ResourceKeyType.Integer ? (object)int.Parse(text) : text;
        }

        /// <summary>Rows of (actor, resource, control string) matching the given condition.</summary>
        private List<Tuple<int, string, string>> Rows(string where, params IDaParameter[] parameters)
        {
            var rows = new List<Tuple<int, string, string>>();
            // The condition appended here must begin with " AND", because it follows the category
            // filter directly.
            string sql = "SELECT ACTORKEY, RESKEY, CTRLSTR FROM " + Table + " WHERE CATEGORY = @cat" + where;
            // The category parameter comes first, then the caller's; the reader is disposed at the
            // end of the block, which releases its connection.
            using (IDaReader reader = Dao.ExecuteReader(sql, new[] { Category() }.Concat(parameters).ToArray()))
            {
                while (reader.Read())
                    rows.Add(Tuple.Create(Convert.ToInt32(reader.GetValue(0)), Convert.ToString(reader.GetValue(1)), Convert.ToString(reader.GetValue(2))));
            }
            return rows;
        }

        private List<Tuple<int, string, string>> RowsOfActors(IList actorsKey)
        {
            // An empty list returns no rows without querying, since "IN ()" is not valid SQL.
            if (actorsKey.Count == 0)
                return new List<Tuple<int, string, string>>();
            // One numbered parameter per actor: actors 3 and 7 become a0 and a1, which gives " AND
            // ACTORKEY IN (@a0, @a1)".
            IDaParameter[] actors = actorsKey.Cast<object>().Select((a, i) => Dao.CreateParameter("a" + i, DbType.Int32, Convert.ToInt32(a))).ToArray();
            return Rows(" AND ACTORKEY IN (" + string.Join(", ", actors.Select(a => "@" + a.ParameterName)) + ")", actors);
        }

        public string getControlString(int actorKey, object resourceKey)
        {
            // Takes the first matching row; with none, null is returned.
            var row = Rows(" AND ACTORKEY = @actor AND RESKEY = @res", Actor(actorKey), Resource(resourceKey)).FirstOrDefault();
            return row == null ? null : row.Item3;
        }

        /// <summary>The string stored for the actor; inheritance is the judger's part.</summary>
        public string getControlString(int actorKey, object resourceKey, bool getInheritedOnly)
        {
            return getControlString(actorKey, resourceKey);
        }

        public void getControlStringsByActor(int actorKey, Hashtable resourceCtrlStrings)
        {
            // Each resource key is converted back to the category's type and overwrites any entry
            // the table already held for that key.
            foreach (var row in Rows(" AND ACTORKEY = @actor", Actor(actorKey)))
                resourceCtrlStrings[ToKey(row.Item2)] = row.Item3;
        }

        public void getControlStringsByResource(object resKey, SortedList resourceCtrlStrings)
        {
            // Keyed by actor, so the SortedList keeps actors in ascending order; an existing entry
            // for an actor is replaced.
            foreach (var row in Rows(" AND RESKEY = @res", Resource(resKey)))
                resourceCtrlStrings[row.Item1] = row.Item3;
        }

        /// <summary>One entry per actor and resource, actor by actor; null where none is stored.</summary>
        public void getControlStrings(IList actorsKey, IList resourcesKey, IList controlStrings)
        {
            // Loads all rows of the listed actors in one query and indexes them by
            // "actor|resource": actor 3 and resource 42 give "3|42". It expects at most one row
            // per pair, as forceControlString keeps, because ToDictionary throws on a repeated
            // key.
            var stored = RowsOfActors(actorsKey).ToDictionary(r => r.Item1 + "|" + r.Item2, r => r.Item3);
            foreach (object actor in actorsKey)
            {
                foreach (object resource in resourcesKey)
                {
                    string controlString;
                    stored.TryGetValue(Convert.ToInt32(actor) + "|" + Convert.ToString(resource), out controlString);
                    // Adds one entry per pair even when nothing is stored, so 2 actors and 3
                    // resources give exactly 6 entries, ordered by actor, with null for the
                    // missing ones.
                    controlStrings.Add(controlString);
                }
            }
        }

        public void getAllowActResources(IList actorsKey, int operationID, IList resourcesKey)
        {
            Collect(actorsKey, operationID, resourcesKey, ControlDataPacking.isAllowAct);
        }

        public void getForbidActResources(IList actorsKey, int operationID, IList resourcesKey)
        {
            Collect(actorsKey, operationID, resourcesKey, ControlDataPacking.isRefuseAct);
        }

        private void Collect(IList actorsKey, int operationID, IList resourcesKey, Func<char, bool> test)
        {
            foreach (var row in RowsOfActors(actorsKey))
            {
                // operationID indexes one character of the string, and a string too short for it
                // is skipped; for example, operation 2 against a two-character string is skipped.
                if (row.Item3 != null && operationID < row.Item3.Length && test(row.Item3[operationID]))
                {
                    object key = ToKey(row.Item2);
                    // A resource that is allowed or refused through several actors is added only
                    // once.
                    if (!resourcesKey.Contains(key))
                        resourcesKey.Add(key);
                }
            }
        }

        public void forceControlString(int actorKey, object resourceKey, string controlString)
        {
            // Deleting first keeps one row per actor and resource; a null string stops here, so
            // forcing null just removes the row.
            removeControlString(actorKey, resourceKey);
            if (controlString != null)
            {
                Dao.ExecuteNonQuery("INSERT INTO " + Table + " (CATEGORY, ACTORKEY, RESKEY, CTRLSTR) VALUES (@cat, @actor, @res, @str)",
                    Category(), Actor(actorKey), Resource(resourceKey), Dao.CreateParameter("str", DbType.String, controlString));
            }
        }

        public void removeControlString(int actorKey, object resourceKey)
        {
            Dao.ExecuteNonQuery("DELETE FROM " + Table + " WHERE CATEGORY = @cat AND ACTORKEY = @actor AND RESKEY = @res",
                Category(), Actor(actorKey), Resource(resourceKey));
        }

        public void removeActorControlStrings(int actorKey)
        {
            Dao.ExecuteNonQuery("DELETE FROM " + Table + " WHERE CATEGORY = @cat AND ACTORKEY = @actor", Category(), Actor(actorKey));
        }

        public void removeResourceControlStrings(object resourceKey)
        {
            Dao.ExecuteNonQuery("DELETE FROM " + Table + " WHERE CATEGORY = @cat AND RESKEY = @res", Category(), Resource(resourceKey));
        }

        /// <summary>Gives objectResourceKey the control strings that sourceResourceKey has.</summary>
        public void CopyControlStrings(object objectResourceKey, object sourceResourceKey)
        {
            // Each actor that has a string on the source gets that string on the target, replacing
            // the target's; actors with strings only on the target keep them.
            foreach (var row in Rows(" AND RESKEY = @res", Resource(sourceResourceKey)))
                forceControlString(row.Item1, objectResourceKey, row.Item3);
        }
    }
}
