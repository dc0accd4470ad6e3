using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaltaFen.Nep;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.Definitions;
using Newtonsoft.Json;

namespace CaltaFen.ROL.UI.EntityTree.StaticTree
{
    /// <summary>
    /// The rows of an entity view as a static tree for the browser: a JSON array of nodes
    /// {"key", "title", "children"} in UTF-8, read once per view and then kept.
    /// </summary>
    public static class StaticTreeCacheManager
    {
        private static readonly Dictionary<int, byte[]> Trees = new Dictionary<int, byte[]>();

        public static byte[] GetStaticTreeInfoByEntityViewId(IContext context, int entityViewId)
        {
            lock (Trees)
            {
                byte[] tree;
                if (Trees.TryGetValue(entityViewId, out tree))
                    return tree;
                EntityViewDefine view = DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController().QueryEntityView(entityViewId);
                if (view == null)
                    return Encoding.UTF8.GetBytes("[]");
                using (IEntityTable table = EntityUtil.NewEntityQuery(context, view, TableDefine.DateVersionForAll).ExecuteReader(context))
                    tree = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Nodes(table, table.GetRootRows())));
                Trees[entityViewId] = tree;
                return tree;
            }
        }

        private static List<object> Nodes(IEntityTable table, IList<IDataRow> rows)
        {
            return rows.Select(r => (object)new { key = r.EntityKeyData, title = r.Title, children = Nodes(table, table.GetChildRows(r.EntityKeyData)) }).ToList();
        }
    }
}
