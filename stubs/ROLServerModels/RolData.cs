// Stand-in for the ROL server's data services: entities, states, flags, tasks, periods and data
// areas, read through CaltaFen.Nep's IDao from the tables of Sql/rolserver.sql and
// CaltaFen.ROL.Definitions/Sql/definitions.sql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.EntityTree.New;
using com.miletra.period;

namespace ROLServerModels
{
    /// <summary>
    /// One entity row.
    /// </summary>
    public sealed class EntityRow
    {
        public string Key;
        public string Parent;
        public string Caption;
        public string Bblx;
    }

    public static class RolData
    {
        private static IDao Dao
        {
            get { return AppUtils.CurrentContext.Dao; }
        }

        private static IDaParameter Int(string name, int value)
        {
            return Dao.CreateParameter(name, DbType.Int32, value);
        }

        private static IDaParameter Text(string name, string value)
        {
            return Dao.CreateParameter(name, DbType.String, value ?? string.Empty);
        }

        private static string Str(IDaReader reader, int i)
        {
            return reader.IsDBNull(i) ? null : Convert.ToString(reader.GetValue(i));
        }

        public static List<EntityRow> Entities(int viewId)
        {
            List<EntityRow> rows = new List<EntityRow>();
            using (IDaReader reader = Dao.ExecuteReader("select EntityKey, ParentKey, Caption, Bblx from ROL_ENTITY where ViewID = :v order by SortKey, EntityKey", Int("v", viewId)))
            {
                while (reader.Read())
                {
                    string parent = Str(reader, 1);
                    rows.Add(new EntityRow { Key = Str(reader, 0), Parent = string.IsNullOrEmpty(parent) ? null : parent, Caption = Str(reader, 2), Bblx = Str(reader, 3) });
                }
            }
            return rows;
        }

        public static Dictionary<string, int> States(int taskId, string period)
        {
            Dictionary<string, int> states = new Dictionary<string, int>();
            using (IDaReader reader = Dao.ExecuteReader("select EntityKey, State from ROL_ENTITY_STATE where TaskId = :t and PeriodCode = :p", Int("t", taskId), Text("p", period)))
            {
                while (reader.Read())
                {
                    states[Str(reader, 0)] = Convert.ToInt32(reader.GetValue(1));
                }
            }
            return states;
        }

        /// <summary>
        /// The entities of a view as tree items: parent path from the root, level from 1, child
        /// count, report type icon and the upload state of the task and period.
        /// </summary>
        public static List<TreeNodeDataItem> Items(int viewId, int taskId, string period)
        {
            List<EntityRow> rows = Entities(viewId);
            Dictionary<string, EntityRow> byKey = new Dictionary<string, EntityRow>();
            foreach (EntityRow row in rows)
            {
                byKey[row.Key] = row;
            }
            Dictionary<string, int> states = States(taskId, period);
            List<TreeNodeDataItem> items = new List<TreeNodeDataItem>();
            foreach (EntityRow row in rows)
            {
                List<string> path = new List<string>();
                EntityRow parent;
                for (string p = row.Parent; p != null && byKey.TryGetValue(p, out parent) && !path.Contains(p); p = parent.Parent)
                {
                    path.Insert(0, p);
                }
                int state;
                states.TryGetValue(row.Key, out state);
                string[] pathArray = path.ToArray();
                TreeNodeDataItem item = new TreeNodeDataItem(string.IsNullOrEmpty(row.Bblx) ? string.Empty : "BBLX_" + row.Bblx, row.Key, pathArray,
                    row.Caption, rows.Count(r => r.Parent == row.Key), path.Count + 1, state, false, string.Empty,
                    new EntityData { EntityId = row.Key, Path = string.Join(";", pathArray), RowKeyData = row.Key, EntitySelectInfo = row.Key, TreePath = pathArray, RootEntity = path.Count > 0 ? path[0] : row.Key });
                item.RowKeyData = row.Key;
                items.Add(item);
            }
            return items;
        }

        public static List<string> Flags(int viewId)
        {
            List<string> flags = new List<string>();
            using (IDaReader reader = Dao.ExecuteReader("select distinct FlagName from ROL_ENTITY_FLAG where ViewID = :v order by FlagName", Int("v", viewId)))
            {
                while (reader.Read())
                {
                    flags.Add(Str(reader, 0));
                }
            }
            return flags;
        }

        public static void SaveFlag(int viewId, string flag, IEnumerable<string> keys)
        {
            Dao.ExecuteNonQuery("delete from ROL_ENTITY_FLAG where ViewID = :v and FlagName = :f", Int("v", viewId), Text("f", flag));
            foreach (string key in keys.Distinct())
            {
                Dao.ExecuteNonQuery("insert into ROL_ENTITY_FLAG (ViewID, FlagName, EntityKey) values (:v, :f, :k)", Int("v", viewId), Text("f", flag), Text("k", key));
            }
        }

        public static List<string> Flagged(int viewId, string flag)
        {
            List<string> keys = new List<string>();
            using (IDaReader reader = Dao.ExecuteReader("select EntityKey from ROL_ENTITY_FLAG where ViewID = :v and FlagName = :f order by EntityKey", Int("v", viewId), Text("f", flag)))
            {
                while (reader.Read())
                {
                    keys.Add(Str(reader, 0));
                }
            }
            return keys;
        }

        /// <summary>
        /// Tasks by their order key, optionally of one group.
        /// </summary>
        public static List<TaskDefine> Tasks(string group)
        {
            List<TaskDefine> tasks = new List<TaskDefine>();
            string sql = "select ID, Title, GroupName, EntitiesID from SYS_TASK_DEFINE" + (group == null ? string.Empty : " where GroupName = :g") + " order by OrderKey, ID";
            using (IDaReader reader = group == null ? Dao.ExecuteReader(sql) : Dao.ExecuteReader(sql, Text("g", group)))
            {
                while (reader.Read())
                {
                    tasks.Add(new TaskDefine { ID = Convert.ToInt32(reader.GetValue(0)), Title = Str(reader, 1), GroupName = Str(reader, 2), EntitiesID = Str(reader, 3) });
                }
            }
            return tasks;
        }

        public static TaskDefine Task(int taskId)
        {
            return ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController().QueryTaskDefine(taskId);
        }

        /// <summary>
        /// The periods of a task, newest first.
        /// </summary>
        public static List<string> Periods(int taskId)
        {
            List<string> periods = new List<string>();
            using (IDaReader reader = Dao.ExecuteReader("select PeriodCode from SYS_TASK_PERIOD_DUR where TaskId = :t order by PeriodCode desc", Int("t", taskId)))
            {
                while (reader.Read())
                {
                    periods.Add(Str(reader, 0));
                }
            }
            return periods;
        }

        public static string PeriodTitle(string period)
        {
            return new PeriodWrapper(period).toTitleString();
        }

        /// <summary>
        /// The data areas of a task; a task without any has the one whole area, code "".
        /// </summary>
        public static List<KeyValuePair<string, string>> DataAreas(int taskId)
        {
            List<KeyValuePair<string, string>> areas = new List<KeyValuePair<string, string>>();
            using (IDaReader reader = Dao.ExecuteReader("select Code, Title from ROL_DATA_AREA where TaskId = :t order by SortKey, Code", Int("t", taskId)))
            {
                while (reader.Read())
                {
                    areas.Add(new KeyValuePair<string, string>(Str(reader, 0), Str(reader, 1)));
                }
            }
            if (areas.Count == 0)
            {
                areas.Add(new KeyValuePair<string, string>(string.Empty, "全部"));
            }
            return areas;
        }

        /// <summary>
        /// The entity views a task's entities come from (all views when the task names none).
        /// </summary>
        public static Dictionary<int, string> EntityViews(int taskId)
        {
            TaskDefine task = taskId == 0 ? null : Task(taskId);
            int[] ids = task == null ? new int[0] : task.MasterEntitiesID;
            Dictionary<int, string> views = new Dictionary<int, string>();
            using (IDaReader reader = Dao.ExecuteReader("select ID, Title from SYS_ENTITY_VIEW order by OrderKey, ID"))
            {
                while (reader.Read())
                {
                    int id = Convert.ToInt32(reader.GetValue(0));
                    if (ids.Length == 0 || ids.Contains(id))
                    {
                        views[id] = Str(reader, 1);
                    }
                }
            }
            return views;
        }

        /// <summary>
        /// The first entity view of the task.
        /// </summary>
        public static int EntityViewOfTask(int taskId)
        {
            TaskDefine task = Task(taskId);
            if (task == null)
            {
                throw new ArgumentException("no task " + taskId);
            }
            int[] ids = task.MasterEntitiesID;
            return ids.Length > 0 ? ids[0] : 0;
        }
    }
}
