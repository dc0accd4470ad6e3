/*
 * Reads and writes query templates, template groups, blocks and calibers. Templates, groups and
 * calibers go through the DAOs made when the controller is built, while blocks and their parts go
 * to the block tables through QueryDb. Saving a block cascades downward: the block takes an id and
 * stamps it on its query info and drags, and each drag stamps its own id on its levels and
 * selected items before they are saved. Loading walks the same chain back. Deleting a template,
 * block or caliber removes its children before the row they point to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.Query.Caliber;
using CaltaFen.ROL.Query.DAO;

namespace CaltaFen.ROL.Query
{
    /// <summary>
    /// The query definitions in the database, through the DAOs of QueryDAOFactory and the block
    /// tables (SYS_QUERY_BLOCK, _INFO, _TITLE, _DRAG, _LEVEL, _SELECTITEM). A new definition with
    /// no ID gets the next free one.
    /// </summary>
    internal class RunTimeQueryController : IRunTimeQueryController
    {
        /// <summary>
        /// These table names are shared by all the SQL in this class. The key column is Id for
        /// drags and ID or BlockId for the other tables.
        /// </summary>
        private const string BlockTable = "SYS_QUERY_BLOCK";
        private const string InfoTable = "SYS_QUERY_INFO";
        private const string TitleTable = "SYS_QUERY_TITLE";
        private const string DragTable = "SYS_QUERY_DRAG";
        private const string LevelTable = "SYS_QUERY_LEVEL";
        private const string ItemTable = "SYS_QUERY_SELECTITEM";

        /// <summary>
        /// There is one DAO each for templates, template groups, calibers, caliber groups and
        /// caliber items, made once per controller.
        /// </summary>
        private readonly IQueryModalDAO _modals = QueryDAOFactory.NewQueryModalDAOInstance();
        private readonly IQueryModalGroupDAO _groups = QueryDAOFactory.NewQueryModalGroupDAOInstance();
        private readonly ICaliberDAO _calibers = QueryDAOFactory.NewCaliberDAOInstance();
        private readonly ICaliberGroupDAO _caliberGroups = QueryDAOFactory.NewCaliberGroupDAOInstance();
        private readonly ICaliberItemDAO _caliberItems = QueryDAOFactory.NewCaliberItemDAOInstance();

        #region templates

        public int InsertQueryModalDefine(QueryModalDefine modalDefine)
        {
            return _modals.Insert(modalDefine);
        }

        public void UpdateQueryModalDefine(QueryModalDefine modalDefine)
        {
            _modals.Update(modalDefine);
        }

        /// <summary>Deletes the template with its blocks.</summary>
        public void DeleteQeuryModalDefine(int modalId)
        {
            // Blocks are deleted first, each with its drags, info and titles, so that no block row
            // is left pointing at a deleted template.
            foreach (IQueryBlock block in FindQueryBlockByModal(modalId))
                DeleteQueryBlock(block);
            _modals.Delete(modalId);
        }

        public QueryModalDefine FindQueryModalById(int modalId)
        {
            return _modals.FindById(modalId);
        }

        /// <summary>Copies the template, with its blocks, into group newpid under a new title.</summary>
        public int QueryModalDefineCopyTo(QueryModalDefine modalDefine, int newpid, string newtitle)
        {
            // The copy constructor copies every field, and the ID is cleared before the insert.
            // The id that the insert returns becomes the ModalId of each copied block.
            QueryModalDefine copy = new QueryModalDefine(modalDefine);
            copy.ID = 0;
            copy.GroupId = newpid;
            copy.Title = newtitle;
            int id = _modals.Insert(copy);
            // Blocks are read by the source template's id. Each clone gets BlockId 0, so
            // insertQueryBlock draws a new id for it, and a new Guid, so it does not share the
            // source block's Guid.
            foreach (IQueryBlock block in FindQueryBlockByModal(modalDefine.ID))
            {
                IQueryBlock blockCopy = block.Clone();
                blockCopy.BlockId = 0;
                blockCopy.ModalId = id;
                blockCopy.Guid = Guid.NewGuid().ToString();
                insertQueryBlock(blockCopy);
            }
            return id;
        }

        public List<QueryModalDefine> GetAllQueryModalDefines(int funType)
        {
            return _modals.GetAllQueryModals(funType);
        }

        public List<QueryModalDefine> GetQueryModalByGroupID(int querygroupID, int funType)
        {
            return _modals.GetQueryModalByGroupID(querygroupID, funType);
        }

        /// <summary>Swaps the places (Order) of two templates.</summary>
        public void ExchangeQueryModal(int queryModal1, int queryModal2)
        {
            Swap(_modals.FindById(queryModal1), _modals.FindById(queryModal2), m => m.Order, (m, o) => m.Order = o, _modals.Update);
        }

        /// <summary>Swaps the Order of two definitions and saves both.</summary>
        private static void Swap<T>(T item1, T item2, Func<T, string> getOrder, Action<T, string> setOrder, Action<T> update)
        {
            // Exchanges the Order strings and saves both items; for example, items with Order "3"
            // and "7" end up with "7" and "3". The helper works for templates, groups, calibers
            // and caliber groups alike, because the getter, setter and save are passed in.
            string order = getOrder(item1);
            setOrder(item1, getOrder(item2));
            setOrder(item2, order);
            update(item1);
            update(item2);
        }

        public int GetSeqForNextByQueryModalDefine()
        {
            return _modals.GetSeqForNext();
        }

        public List<QueryModalDefine> GetRootQueryModals(int funType)
        {
            return _modals.GetRootQueryModals(funType);
        }

        #endregion

        #region template groups

        public int InsertQueryModalGroup(QueryModalGroup modalGroup)
        {
            return _groups.Insert(modalGroup);
        }

        public void UpdateQueryModalGroup(QueryModalGroup modalGroup)
        {
            _groups.Update(modalGroup);
        }

        public void DeleteQuerModalGroup(int modalGroupId)
        {
            _groups.Delete(modalGroupId);
        }

        public QueryModalGroup FindModalGroupById(int modalGroupId)
        {
            return _groups.FindById(modalGroupId);
        }

        public List<QueryModalGroup> GetRootQueryModalGroups(int funType)
        {
            return _groups.GetRootQueryModalGroups(funType);
        }

        public List<QueryModalGroup> GetChildQueryModalGroups(int modalGroupId, int funType)
        {
            return _groups.GetChildQueryModalGroups(modalGroupId, funType);
        }

        public QueryModalGroup GetQuerylGroupByModal(int modalId)
        {
            // Gives null when the template is missing, and otherwise whatever the group DAO finds
            // for the template's GroupId.
            QueryModalDefine modal = _modals.FindById(modalId);
            return modal == null ? null : _groups.FindById(modal.GroupId);
        }

        public void ExchangeQueryModalGroup(int groupId1, int groupId2)
        {
            Swap(_groups.FindById(groupId1), _groups.FindById(groupId2), g => g.Order, (g, o) => g.Order = o, _groups.Update);
        }

        public int GetSeqForNextByQueryModalGroup()
        {
            return _groups.GetSeqForNext();
        }

        #endregion

        #region blocks

        /// <summary>Saves the block with its query info, drags, levels and selected items.</summary>
        public int insertQueryBlock(IQueryBlock block)
        {
            // Only a BlockId of zero or less is replaced by the next free id, so an id set by the
            // caller is saved as given.
            if (block.BlockId <= 0)
                block.BlockId = GetSeqForNextByQueryBlock();
            QueryDb.Insert(BlockTable, block);
            // The info is stamped with the block's id and template before it is saved, so that
            // FindOneQueryService can find it by BlockId. A null QueryInfo saves no info row.
            if (block.QueryInfo != null)
            {
                block.QueryInfo.BlockId = block.BlockId;
                block.QueryInfo.ModalId = block.ModalId;
                InsertQueryService(block.QueryInfo);
            }
            if (block.QueryDrags != null)
            {
                // Each drag takes the block's id and template before insertQueryDragDefine runs,
                // and that method in turn saves the drag's levels and selected items.
                foreach (QueryDragDefine drag in block.QueryDrags)
                {
                    drag.BlockId = block.BlockId;
                    drag.ModelId = block.ModalId;
                    insertQueryDragDefine(drag);
                }
            }
            return block.BlockId;
        }

        public void DeleteQueryBlock(IQueryBlock block)
        {
            // Drags go first because the drag ids needed to delete their levels and selected items
            // are read back from the drag rows. Deleting the drag rows earlier would leave those
            // children behind. The block row goes last.
            DeleteQueryDragDefineByBlock(block);
            DeleteQueryService(block.BlockId);
            DeleteQueryTitleDefineByBlock(block.BlockId);
            QueryDb.Delete(BlockTable, "BlockId", block.BlockId);
        }

        public IQueryBlock FindOneQueryBlock(int blockid)
        {
            QueryBlock block = QueryDb.One<QueryBlock>("SELECT * FROM " + BlockTable + " WHERE BlockId = @b", QueryDb.Int("b", blockid));
            return block == null ? null : Complete(block);
        }

        public List<IQueryBlock> FindQueryBlockByModal(int modalid)
        {
            return QueryDb.List<QueryBlock>("SELECT * FROM " + BlockTable + " WHERE ModalId = @m ORDER BY BlockId", QueryDb.Int("m", modalid))
                .Select(b => Complete(b)).ToList();
        }

        private IQueryBlock Complete(QueryBlock block)
        {
            // A block with no info row still gets a QueryInfo that carries its BlockId and
            // ModalId, so callers can read block.QueryInfo without a null check.
            block.QueryInfo = FindOneQueryService(block.BlockId) ?? new QueryInfo { BlockId = block.BlockId, ModalId = block.ModalId };
            block.QueryDrags = GetQueryDragDefinesByBlock(block.BlockId);
            return block;
        }

        public int GetSeqForNextByQueryBlock()
        {
            return QueryDb.NextId(BlockTable, "BlockId");
        }

        #endregion

        #region query info

        public IQueryInfo CreateQueryService(int modalid)
        {
            return new QueryInfo { ModalId = modalid };
        }

        public int InsertQueryService(IQueryInfo sevice)
        {
            // An ID of zero or less takes the next id of SYS_QUERY_INFO, which is written back
            // onto the passed object and also returned.
            if (sevice.ID <= 0)
                sevice.ID = GetSeqForNextByQueryModalInfo();
            QueryDb.Insert(InfoTable, sevice);
            return sevice.ID;
        }

        public void UpdateQueryService(IQueryInfo sevice)
        {
            // The row is matched by ID, so the info must already carry the id that
            // InsertQueryService gave it.
            QueryDb.Update(InfoTable, "ID", sevice);
        }

        public void DeleteQueryService(int blockid)
        {
            // Deletes by BlockId, so every info row of the block is removed.
            QueryDb.Delete(InfoTable, "BlockId", blockid);
        }

        public IQueryInfo FindOneQueryService(int blockid)
        {
            return QueryDb.One<QueryInfo>("SELECT * FROM " + InfoTable + " WHERE BlockId = @b", QueryDb.Int("b", blockid));
        }

        public List<IQueryInfo> GetQueryServices()
        {
            return QueryDb.List<QueryInfo>("SELECT * FROM " + InfoTable + " ORDER BY ID").Cast<IQueryInfo>().ToList();
        }

        public int GetSeqForNextByQueryModalInfo()
        {
            return QueryDb.NextId(InfoTable, "ID");
        }

        #endregion

        #region titles

        public int insertQueryTitleDefine(QueryTitleDefine QueryTitle)
        {
            if (QueryTitle.ID <= 0)
                QueryTitle.ID = GetSeqForNextByQueryTitle();
            QueryDb.Insert(TitleTable, QueryTitle);
            return QueryTitle.ID;
        }

        public void DeleteQueryTitleDefineByBlock(int BlockId)
        {
            QueryDb.Delete(TitleTable, "BlockId", BlockId);
        }

        public List<QueryTitleDefine> GetQueryTitleDefinesByBlock(int BlockId)
        {
            // Titles come back ordered by Position, with ID breaking ties.
            return QueryDb.List<QueryTitleDefine>("SELECT * FROM " + TitleTable + " WHERE BlockId = @b ORDER BY Position, ID", QueryDb.Int("b", BlockId));
        }

        public int GetSeqForNextByQueryTitle()
        {
            return QueryDb.NextId(TitleTable, "ID");
        }

        #endregion

        #region drags, levels and selected items

        /// <summary>Saves the drag with its enum levels and selected items.</summary>
        public int insertQueryDragDefine(QueryDragDefine QueryDrag)
        {
            // The drag's id must be set before its children are saved, because each level and item
            // is stamped with it as its DragId.
            if (QueryDrag.Id <= 0)
                QueryDrag.Id = GetSeqForNextByQueryDrag();
            QueryDb.Insert(DragTable, QueryDrag);
            if (QueryDrag.EnumLevels != null)
            {
                foreach (QueryLevelDefine level in QueryDrag.EnumLevels)
                {
                    level.DragId = QueryDrag.Id;
                    InserQueryLevelDefine(level);
                }
            }
            if (QueryDrag.SelectItems != null)
            {
                foreach (QuerySelectItem item in QueryDrag.SelectItems)
                {
                    item.DragId = QueryDrag.Id;
                    InsertQuerySelectItem(item);
                }
            }
            return QueryDrag.Id;
        }

        public void DeleteQueryDragDefineByBlock(IQueryBlock block)
        {
            // The drags are read back from the table, so only the levels and items of saved drags
            // are removed. Then all drag rows of the block go in one statement.
            foreach (QueryDragDefine drag in GetQueryDragDefinesByBlock(block.BlockId))
            {
                DeleteQueryLevelbyDrag(drag.Id);
                DeleteQuerySelectItemBydragId(drag.Id);
            }
            QueryDb.Delete(DragTable, "BlockId", block.BlockId);
        }

        /// <summary>Gives the new title to every drag of the given type that lays out view viewID.</summary>
        public void UpdateDragDefineByCaliber(int viewID, QueryDragType type, string title)
        {
            // Affects every block, not just one: every drag row with this view and drag type takes
            // the new title.
            QueryDb.Dao.ExecuteNonQuery("UPDATE " + DragTable + " SET Title = @t WHERE ViewId = @v AND DragType = @d",
                QueryDb.Text("t", title), QueryDb.Int("v", viewID), QueryDb.Int("d", (int)type));
        }

        public List<QueryDragDefine> GetQueryDragDefinesByBlock(int BlockId)
        {
            // Drags come back by Position, then Id. Each drag then loads its levels (by Level) and
            // its selected items (by ID) with two more queries, so a block with 4 drags costs 1 +
            // 2×4 = 9 queries.
            List<QueryDragDefine> drags = QueryDb.List<QueryDragDefine>("SELECT * FROM " + DragTable + " WHERE BlockId = @b ORDER BY Position, Id", QueryDb.Int("b", BlockId));
            foreach (QueryDragDefine drag in drags)
            {
                drag.EnumLevels = GetQueryLevelDefineInDrag(drag.Id).ToList();
                drag.SelectItems = QuerySelectItemBydragId(drag.Id).ToArray();
            }
            return drags;
        }

        public int GetSeqForNextByQueryDrag()
        {
            return QueryDb.NextId(DragTable, "Id");
        }

        public int InserQueryLevelDefine(QueryLevelDefine enumlevel)
        {
            if (enumlevel.ID <= 0)
                enumlevel.ID = GetSeqForNextByQueryLevel();
            QueryDb.Insert(LevelTable, enumlevel);
            return enumlevel.ID;
        }

        public void DeleteQueryLevelbyDrag(int dragid)
        {
            QueryDb.Delete(LevelTable, "DragId", dragid);
        }

        public IList<QueryLevelDefine> GetQueryLevelDefineInDrag(int dragid)
        {
            // Returns every level of the drag, visible or not. The drag's
            // GetEnumLevelSelectedByDrag keeps only the visible ones for display.
            return QueryDb.List<QueryLevelDefine>("SELECT * FROM " + LevelTable + " WHERE DragId = @d ORDER BY Level", QueryDb.Int("d", dragid));
        }

        public int GetSeqForNextByQueryLevel()
        {
            return QueryDb.NextId(LevelTable, "ID");
        }

        public int InsertQuerySelectItem(QuerySelectItem item)
        {
            // As with the other inserts, an ID of zero or less is replaced by the next free id
            // before the row is written.
            if (item.ID <= 0)
                item.ID = GetSeqForNextByQuerySelectItem();
            QueryDb.Insert(ItemTable, item);
            return item.ID;
        }

        public void DeleteQuerySelectItemBydragId(int dragid)
        {
            QueryDb.Delete(ItemTable, "DragId", dragid);
        }

        public IList<QuerySelectItem> QuerySelectItemBydragId(int dragid)
        {
            return QueryDb.List<QuerySelectItem>("SELECT * FROM " + ItemTable + " WHERE DragId = @d ORDER BY ID", QueryDb.Int("d", dragid));
        }

        public int GetSeqForNextByQuerySelectItem()
        {
            return QueryDb.NextId(ItemTable, "ID");
        }

        #endregion

        #region calibers

        public int InsertCaliber(CaliberDefine caliberDefine)
        {
            return _calibers.Insert(caliberDefine);
        }

        public void UpdateCaliber(CaliberDefine caliberDefine)
        {
            _calibers.Update(caliberDefine);
        }

        /// <summary>Deletes the caliber with its items.</summary>
        public void DeleteCaliberById(int caliberDefineId)
        {
            // The caliber's items are deleted one by one before the caliber itself, so none is
            // left pointing at it.
            foreach (CaliberItem item in _caliberItems.QueryAllCaliberItemsByCaliberId(caliberDefineId))
                _caliberItems.Delete(item.ID);
            _calibers.Delete(caliberDefineId);
        }

        public CaliberDefine QueryCaliberById(int caliberDefineId)
        {
            return _calibers.QueryCaliberById(caliberDefineId);
        }

        public IList<CaliberDefine> QueryAllCalibers()
        {
            return _calibers.QueryAllCalibers();
        }

        public IList<CaliberDefine> QueryCalibersByGroupId(int groupId)
        {
            return _calibers.QueryCalibersByGroupId(groupId);
        }

        public IList<CaliberDefine> QueryRootCalibers()
        {
            // The root calibers are those the DAO returns for group id 0, and
            // QueryRootCaliberGroups likewise passes parent id 0.
            return _calibers.QueryCalibersByGroupId(0);
        }

        public void ExchangeCalibers(int caliberId1, int caliberId2)
        {
            Swap(_calibers.QueryCaliberById(caliberId1), _calibers.QueryCaliberById(caliberId2), c => c.Order, (c, o) => c.Order = o, _calibers.Update);
        }

        public int InsertCaliberGroup(CaliberGroup caliberGroup)
        {
            return _caliberGroups.Insert(caliberGroup);
        }

        public void UpdateCaliberGroup(CaliberGroup caliberGroup)
        {
            _caliberGroups.Update(caliberGroup);
        }

        public void DeleteCaliberGroupById(int caliberGroupId)
        {
            _caliberGroups.Delete(caliberGroupId);
        }

        public CaliberGroup QueryCaliberGroupById(int caliberGroupId)
        {
            return _caliberGroups.QueryCaliberGroupById(caliberGroupId);
        }

        public IList<CaliberGroup> QueryAllCaliberGroups()
        {
            return _caliberGroups.QueryAllCaliberGroups();
        }

        public IList<CaliberGroup> QueryCaliberGroupsByParentId(int parentId)
        {
            return _caliberGroups.QueryCaliberGroupsByParentId(parentId);
        }

        public IList<CaliberGroup> QueryRootCaliberGroups()
        {
            return _caliberGroups.QueryCaliberGroupsByParentId(0);
        }

        public void ExchangeCaliberGroups(int groupId1, int groupId2)
        {
            Swap(_caliberGroups.QueryCaliberGroupById(groupId1), _caliberGroups.QueryCaliberGroupById(groupId2), g => g.Order, (g, o) => g.Order = o, _caliberGroups.Update);
        }

        public int InsertCaliberItem(CaliberItem caliberItem)
        {
            return _caliberItems.Insert(caliberItem);
        }

        public void UpdateCaliberItem(CaliberItem caliberItem)
        {
            _caliberItems.Update(caliberItem);
        }

        public void DeleteCaliberItemById(int caliberItemId)
        {
            _caliberItems.Delete(caliberItemId);
        }

        public CaliberItem QueryCaliberItemById(int caliberItemId)
        {
            return _caliberItems.QueryCaliberItemById(caliberItemId);
        }

        public IList<CaliberItem> QueryAllCaliberItemsByCaliberId(int caliberId)
        {
            return _caliberItems.QueryAllCaliberItemsByCaliberId(caliberId);
        }

        #endregion
    }
}
