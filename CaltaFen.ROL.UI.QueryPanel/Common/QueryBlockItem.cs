using System.Collections.Generic;
using System.Linq;
using CaltaFen.Nep;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query;

namespace CaltaFen.ROL.UI.QueryPanel.Common
{
    /// <summary>
    /// A query block as the panel shows it: its drags (the selectors and the grid's dimensions) and
    /// the Guid of the version of its data; a new Guid makes the panel query it again.
    /// </summary>
    public class QueryBlockItem
    {
        public int BlockId { get; set; }

        /// <summary>the template the block belongs to</summary>
        public int ModalId { get; set; }

        public string Guid { get; set; }

        public QueryDragDefine[] QueryDrags { get; set; }

        /// <summary>the block the item was made from, with what the panel lays out (type, place, size, pager)</summary>
        public QueryBlock Block { get; set; }

        /// <summary>whether the panel lists the block's rows (the block's own setting)</summary>
        public bool ShowList
        {
            get { return Block.ShowList; }
            set { Block.ShowList = value; }
        }
    }

    /// <summary>Turns query blocks into the items the panel shows.</summary>
    public static class QueryBlockItemService
    {
        public static QueryBlockItem BlockToItem(QueryBlock block)
        {
            return new QueryBlockItem
            {
                BlockId = block.BlockId,
                ModalId = block.ModalId,
                Guid = block.Guid,
                QueryDrags = block.QueryDrags.ToArray(),
                Block = block
            };
        }

        /// <summary>
        /// The block of an item, with the item's drags and Guid: the block it was made from, or a
        /// new grid block when it has none.
        /// </summary>
        public static IQueryBlock ItemToBlock(QueryBlockItem item)
        {
            QueryBlock block = item.Block ?? new QueryBlock();
            block.BlockId = item.BlockId;
            block.ModalId = item.ModalId;
            block.Guid = item.Guid;
            block.QueryDrags = (item.QueryDrags ?? new QueryDragDefine[0]).ToList();
            return block;
        }

        /// <summary>
        /// Points an entity drag at the first root entity of its view (ViewId), read for the first of
        /// the tasks (ids comma separated); the drag keeps its selection when its view has none.
        /// </summary>
        public static void InitSelectCodeAndSelectTitle(QueryDragDefine drag, IContext context, string taskIds)
        {
            EntityViewDefine view = DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController().QueryEntityView(drag.ViewId);
            if (view == null)
                return;
            IEntityQuery query = DefaultDataAccessProvider.NewEntityQuery(context);
            query.EntityView = view;
            query.FilterRowByAuthority = true;
            int taskId;
            int.TryParse((taskIds ?? "").Split(',')[0], out taskId);
            query.DefaultTaskId = taskId;
            using (IEntityTable table = query.ExecuteReader(context))
            {
                IDataRow first = table.GetRootRows().FirstOrDefault();
                if (first == null)
                    return;
                drag.SelectCode = first.EntityKeyData;
                drag.SelectTitle = first.RowCaption;
            }
        }

        /// <summary>
        /// The periods the task's data can be read for, code and title in order: the rows of its
        /// period view, the view of its main entities whose table is a period table, which the tasks
        /// over the same periods share. None when the task has no period view.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, string>> GetPeriodsByLinkedTasks(int taskId, IContext context)
        {
            TaskDefine task = EntityUtil.QueryTaskDefine(context, taskId);
            ISimpleAccess access = DefaultDataAccessProvider.NewSimpleAccess(context);
            IEntityViewRuntimeController views = DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController();
            EntityViewDefine periodView = task == null ? null
                : task.MasterEntitiesID.Select(views.QueryEntityView).FirstOrDefault(v => v != null && access.IsPeriodEntity(v.TableID));
            List<KeyValuePair<string, string>> periods = new List<KeyValuePair<string, string>>();
            if (periodView == null)
                return periods;
            IEntityQuery query = DefaultDataAccessProvider.NewEntityQuery(context);
            query.EntityView = periodView;
            query.DefaultTaskId = taskId;
            using (IEntityTable table = query.ExecuteReader(context))
            {
                foreach (IDataRow row in table.GetAllRows())
                    periods.Add(new KeyValuePair<string, string>(row.EntityKeyData, row.RowCaption));
            }
            return periods;
        }

        /// <summary>The drag's items: one per entity row, in order.</summary>
        public static QuerySelectItem[] CreateSelectItems(QueryDragDefine drag, List<IDataRow> rows)
        {
            return rows.Select(r => new QuerySelectItem { DragId = drag.Id, Code = r.EntityKeyData, Title = r.RowCaption }).ToArray();
        }
    }
}
