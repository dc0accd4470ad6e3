/*
 * Hands out new controllers for query definitions and query parameters, and reads the parameters a
 * query can offer. QueryParaController turns a range string into task definitions, then walks
 * those tasks' forms, data regions and data links to collect the entity views the links select
 * from. Each view is tagged with the ids of the fields whose links use it. Every lookup queries
 * the database again, and nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query.DAO;

namespace CaltaFen.ROL.Query
{
    /// <summary>An entity view that cells of a query's tasks select from, with the ids of those cells' fields.</summary>
    [Serializable]
    public class QEntityView : EntityViewDefine
    {
        /// <summary>Ids of the fields whose cells select from the view, comma separated.</summary>
        public string RefFields { get; set; }
    }

    /// <summary>Hands out the controllers of the query definitions and of the query parameters.</summary>
    public class QueryDefinitionsManager : IQueryDefinitionsManager
    {
        /// <summary>
        /// Each call builds a new controller, and with it the five DAO instances that its field
        /// initialisers create.
        /// </summary>
        public IRunTimeQueryController GetRuntimeQueryController()
        {
            return new RunTimeQueryController();
        }

        public IQueryParaController GetRuntimeParaController()
        {
            return new QueryParaController();
        }
    }

    internal class QueryParaController : IQueryParaController
    {
        public EntityViewDefine GetEntityViewDefineById(int viewId)
        {
            return DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController().QueryEntityView(viewId);
        }

        /// <summary>
        /// Each comma-separated item is trimmed and read as a task id or as a group name, and empty
        /// items are dropped, so a null or "" range gives an empty list. For example, "3, 5" with
        /// isTaskId true looks up tasks 3 and 5, skips an id that has no row, and lets int.Parse
        /// throw on a non-numeric item.
        /// </summary>
        public IList<TaskDefine> GetQTaskGroupByRange(string range, bool isTaskId, IContext context)
        {
            List<TaskDefine> tasks = new List<TaskDefine>();
            foreach (string item in (range ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (isTaskId)
                {
                    TaskDefine task = QueryDb.One<TaskDefine>("SELECT * FROM SYS_TASK_DEFINE WHERE ID = @id", QueryDb.Int("id", int.Parse(item.Trim())));
                    if (task != null)
                        tasks.Add(task);
                }
                else
                {
                    tasks.AddRange(QueryDb.List<TaskDefine>("SELECT * FROM SYS_TASK_DEFINE WHERE GroupName = @g ORDER BY OrderKey", QueryDb.Text("g", item.Trim())));
                }
            }
            return tasks;
        }

        public IList<QEntityView> GetRegionEnumByQTaskGroup(IList<TaskDefine> taskGroups, IContext context)
        {
            List<QEntityView> views = new List<QEntityView>();
            // With no tasks the IN list would be empty, so an empty list is returned before any
            // SQL is built.
            if (taskGroups == null || taskGroups.Count == 0)
                return views;
            Dictionary<int, List<string>> fields = new Dictionary<int, List<string>>();
            List<IDaParameter> parameters = new List<IDaParameter>();
            // Parameters t0, t1 and so on make the IN list hold only parameter names, while the
            // task ids travel as values.
            for (int i = 0; i < taskGroups.Count; i++)
                parameters.Add(QueryDb.Int("t" + i, taskGroups[i].ID));
            // The ORDER BY fixes the order in which views are first met, and that becomes the
            // order of the result.
            string sql = "SELECT l.SelectorViewID, l.LinkExpression FROM SYS_FORM_DEFINE f"
                + " JOIN SYS_DATA_REGION r ON r.FormID = f.ID JOIN SYS_DATA_LINK l ON l.DataRegionID = r.ID"
                + " WHERE l.SelectorViewID <> 0 AND f.TaskId IN (" + string.Join(",", parameters.Select((p, i) => "@t" + i)) + ")"
                + " ORDER BY f.TaskId, f.OrderKey, r.OrderKey, l.OrderKey, l.ID";
            List<int> order = new List<int>();
            using (IDaReader reader = QueryDb.Dao.ExecuteReader(sql, parameters.ToArray()))
            {
                while (reader.Read())
                {
                    int viewId = Convert.ToInt32(reader.GetValue(0));
                    List<string> viewFields;
                    if (!fields.TryGetValue(viewId, out viewFields))
                    {
                        fields.Add(viewId, viewFields = new List<string>());
                        order.Add(viewId);
                    }
                    // A link expression counts only if, once trimmed, it parses to a non-zero
                    // integer that is not listed yet. For view 12, the expressions "40", " 40" and
                    // "A+B" give the single field "40".
                    string field = reader.IsDBNull(1) ? null : Convert.ToString(reader.GetValue(1)).Trim();
                    int fieldId;
                    if (int.TryParse(field, out fieldId) && fieldId != 0 && !viewFields.Contains(field))
                        viewFields.Add(field);
                }
            }
            foreach (int viewId in order)
            {
                // A view id with no SYS_ENTITY_VIEW row is skipped, so the result can hold fewer
                // views than the links named.
                QEntityView view = QueryDb.One<QEntityView>("SELECT * FROM SYS_ENTITY_VIEW WHERE ID = @id", QueryDb.Int("id", viewId));
                if (view == null)
                    continue;
                view.RefFields = string.Join(",", fields[viewId]);
                views.Add(view);
            }
            return views;
        }

        public IList<int> GetEnumLevelsByEnityViewId(int viewId)
        {
            // Both lookups run the same query ordered by Level, so the two lists line up by index.
            return EnumLevels(viewId).Select(l => l.Level).ToList();
        }

        public IList<int> GetEnumLevelFieldidsByEnityViewId(int viewId)
        {
            return EnumLevels(viewId).Select(l => l.FieldId).ToList();
        }

        private static List<QueryLevelDefine> EnumLevels(int viewId)
        {
            return QueryDb.List<QueryLevelDefine>("SELECT Level, FieldId FROM SYS_QUERY_ENUM_LEVEL WHERE ViewId = @id ORDER BY Level",
                QueryDb.Int("id", viewId));
        }
    }
}
