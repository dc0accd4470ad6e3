/*
 * Reads entity rows for query dimensions. Each query runs against an entity view with the [DWZDM]
 * expression column, empty master keys, tiled loading and authority filtering. It returns either
 * the raw table or the rows turned into code/title QueryBaseInfo items. gettype chooses all rows
 * flat, root rows only, or root rows with their descendants nested under Childs by depth-first
 * recursion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.DataAccess;
using com.miletra.expression.common;
using com.miletra.expression;
using CaltaFen.Nep;

namespace CaltaFen.ROL.Query.DataAccess
{
    /// <summary>
    /// 查询时与实体查询的访问类
    /// </summary>
    public class QueryEnityDataAccess : IQueryEnityDataAccess
    {

        public IEntityTable GetEntityTableByViewId(int viewid, IContext context)
        {
            IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
            IEntityViewRuntimeController enityRc = manager.GetEntityViewRuntimeController();
            // Here the view is looked up through the entity view runtime controller.
            // GetQueryBasaInfoFromViewId instead resolves it through the query definitions runtime
            // parameter controller.
            EntityViewDefine definition = enityRc.QueryEntityView(viewid);

            IEntityQuery eq = DefaultDataAccessProvider.NewEntityQuery(context);
            eq.AddExpressionColumn("[DWZDM]");
            eq.MasterKeys = new NameValueSet();
            eq.LoadMode = EntityLoadMode.Tiled;
            // Restricts the result to rows the context's user is authorised to see.
            eq.FilterRowByAuthority = true;
            eq.EntityView = definition;
            return eq.ExecuteQuery(context);
        }


        /// <summary>
        /// 根据视图组合得到分组信息
        /// </summary>
        /// <param name="View">实体视图</param>
        /// <param name="context">上下文</param>
        /// <param name="gettype">取全量数据、根节点及其子节点，还是仅取根节点</param>
        /// <returns></returns>
        public IList<QueryBaseInfo> GetQueryBasaInfoFromView(EntityViewDefine View, IContext context,int gettype)
        {
            IList<QueryBaseInfo> selectList = new List<QueryBaseInfo>();
            IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
            manager.GetEntityViewRuntimeController();

            IEntityQuery eq = DefaultDataAccessProvider.NewEntityQuery(context);
            eq.AddExpressionColumn("[DWZDM]");
            eq.MasterKeys = new NameValueSet();
            eq.LoadMode = EntityLoadMode.Tiled;
            eq.FilterRowByAuthority = true;
            eq.EntityView = View;
            // 0 lists every row flat, 2 lists only root rows, and 1 lists root rows with their
            // subtrees. Any other value returns an empty list without running the query.
            if (gettype == 0)//0取全量，1取根节点及其子节点，2仅取根节点
            {
                IEntityTable table = eq.ExecuteQuery(context);
                ICollection<IDataRow> iDataRows = table.GetAllRows();
                for (int i = 0; i < iDataRows.Count; i++)
                {
                    // ElementAt is needed because ICollection has no indexer.
                    IDataRow iDataRow = iDataRows.ElementAt(i);
                    String code = iDataRow.EntityKeyData;
                    String title = iDataRow.RowCaption;
                    QueryBaseInfo selectItem = new QueryBaseInfo() { Code = code, Title = title };
                    selectList.Add(selectItem);
                }
            }
            else if (gettype == 2)
            {
                IEntityTable table = eq.ExecuteQuery(context);
                ICollection<IDataRow> iDataRows = table.GetRootRows();
                for (int i = 0; i < iDataRows.Count; i++)
                {
                    IDataRow iDataRow = iDataRows.ElementAt(i);
                    String code = iDataRow.EntityKeyData;
                    String title = iDataRow.RowCaption;
                    QueryBaseInfo selectItem = new QueryBaseInfo() { Code = code, Title = title };
                    selectList.Add(selectItem);
                }
            }
            else if (gettype == 1)
            {
                IEntityTable table = eq.ExecuteQuery(context);
                ICollection<IDataRow> iDataRows = table.GetRootRows();
                for (int i = 0; i < iDataRows.Count; i++)
                {
                    IDataRow iDataRow = iDataRows.ElementAt(i);
                    String code = iDataRow.EntityKeyData;
                    String title = iDataRow.RowCaption;
                    QueryBaseInfo selectItem = new QueryBaseInfo() { Code = code, Title = title };
                    selectList.Add(selectItem);
                    // The root item is already in the result list when its children are attached.
                    // The list therefore holds only roots, and the tree hangs off their Childs.
                    getEntityDataSubrow(table, iDataRow, ref selectItem);
                }
            }
            return selectList;
        }

        private void getEntityDataSubrow(IEntityTable dataTable, IDataRow onerow, ref QueryBaseInfo info)
        {
            // Recurses depth-first through GetChildRows by key, so each row ends up in the Childs
            // of its parent's item. Childs must already be a list.
            ICollection<IDataRow> iDataRows = dataTable.GetChildRows(onerow.EntityKeyData);
            for (int i = 0; i < iDataRows.Count; i++)
            {
                IDataRow iDataRow = iDataRows.ElementAt(i);
                String code = iDataRow.EntityKeyData;
                String title = iDataRow.RowCaption;
                QueryBaseInfo selectItem = new QueryBaseInfo() { Code = code, Title = title };
                info.Childs.Add(selectItem);
                getEntityDataSubrow(dataTable, iDataRow, ref selectItem);
            }
        }

        public IList<QueryBaseInfo> GetQueryBasaInfoFromViewId(int Viewid, IContext context,int gettype)
        {
            // Resolves the view by id through the query definitions runtime parameter controller,
            // then delegates with the same gettype.
            EntityViewDefine definition = QueryDefinitionsManagerFactory.NewInstance().GetRuntimeParaController().GetEntityViewDefineById(Viewid);
            return GetQueryBasaInfoFromView(definition, context, gettype);
        }

        public IList<QueryBaseInfo> GetQueryBasaInfoFromView(EntityViewDefine View, IContext context)
        {
            return null;
        }

    }
}
