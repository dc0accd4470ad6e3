using System.Collections.Generic;
using CaltaFen.Nep;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query.Caliber;

namespace CaltaFen.ROL.Query
{
    /// <summary>
    /// Saves and reads the query definitions: templates and their groups, the blocks of a
    /// template with their drags, levels, selected items, titles and query info, and the
    /// calibers with their groups and items.
    /// </summary>
    public interface IRunTimeQueryController
    {
        int InsertQueryModalDefine(QueryModalDefine modalDefine);
        void UpdateQueryModalDefine(QueryModalDefine modalDefine);
        void DeleteQeuryModalDefine(int modalId);
        QueryModalDefine FindQueryModalById(int modalId);
        int QueryModalDefineCopyTo(QueryModalDefine modalDefine, int newpid, string newtitle);
        List<QueryModalDefine> GetAllQueryModalDefines(int funType);
        List<QueryModalDefine> GetQueryModalByGroupID(int querygroupID, int funType);
        void ExchangeQueryModal(int queryModal1, int queryModal2);
        int GetSeqForNextByQueryModalDefine();
        List<QueryModalDefine> GetRootQueryModals(int funType);

        int InsertQueryModalGroup(QueryModalGroup modalGroup);
        void UpdateQueryModalGroup(QueryModalGroup modalGroup);
        void DeleteQuerModalGroup(int modalGroupId);
        QueryModalGroup FindModalGroupById(int modalGroupId);
        List<QueryModalGroup> GetRootQueryModalGroups(int funType);
        List<QueryModalGroup> GetChildQueryModalGroups(int modalGroupId, int funType);
        QueryModalGroup GetQuerylGroupByModal(int modalId);
        void ExchangeQueryModalGroup(int groupId1, int groupId2);
        int GetSeqForNextByQueryModalGroup();

        int insertQueryBlock(IQueryBlock block);
        void DeleteQueryBlock(IQueryBlock block);
        IQueryBlock FindOneQueryBlock(int blockid);
        List<IQueryBlock> FindQueryBlockByModal(int modalid);
        int GetSeqForNextByQueryBlock();

        IQueryInfo CreateQueryService(int modalid);
        int InsertQueryService(IQueryInfo sevice);
        void UpdateQueryService(IQueryInfo sevice);
        void DeleteQueryService(int blockid);
        IQueryInfo FindOneQueryService(int blockid);
        List<IQueryInfo> GetQueryServices();
        int GetSeqForNextByQueryModalInfo();

        int insertQueryTitleDefine(QueryTitleDefine QueryTitle);
        void DeleteQueryTitleDefineByBlock(int BlockId);
        List<QueryTitleDefine> GetQueryTitleDefinesByBlock(int BlockId);
        int GetSeqForNextByQueryTitle();

        int insertQueryDragDefine(QueryDragDefine QueryDrag);
        void DeleteQueryDragDefineByBlock(IQueryBlock block);
        void UpdateDragDefineByCaliber(int viewID, QueryDragType type, string title);
        List<QueryDragDefine> GetQueryDragDefinesByBlock(int BlockId);
        int GetSeqForNextByQueryDrag();

        int InserQueryLevelDefine(QueryLevelDefine enumlevel);
        void DeleteQueryLevelbyDrag(int dragid);
        IList<QueryLevelDefine> GetQueryLevelDefineInDrag(int dragid);
        int GetSeqForNextByQueryLevel();

        int InsertQuerySelectItem(QuerySelectItem item);
        void DeleteQuerySelectItemBydragId(int dragid);
        IList<QuerySelectItem> QuerySelectItemBydragId(int dragid);
        int GetSeqForNextByQuerySelectItem();

        int InsertCaliber(CaliberDefine caliberDefine);
        void UpdateCaliber(CaliberDefine caliberDefine);
        void DeleteCaliberById(int caliberDefineId);
        CaliberDefine QueryCaliberById(int caliberDefineId);
        IList<CaliberDefine> QueryAllCalibers();
        IList<CaliberDefine> QueryCalibersByGroupId(int groupId);
        IList<CaliberDefine> QueryRootCalibers();
        void ExchangeCalibers(int caliberId1, int caliberId2);

        int InsertCaliberGroup(CaliberGroup caliberGroup);
        void UpdateCaliberGroup(CaliberGroup caliberGroup);
        void DeleteCaliberGroupById(int caliberGroupId);
        CaliberGroup QueryCaliberGroupById(int caliberGroupId);
        IList<CaliberGroup> QueryAllCaliberGroups();
        IList<CaliberGroup> QueryCaliberGroupsByParentId(int parentId);
        IList<CaliberGroup> QueryRootCaliberGroups();
        void ExchangeCaliberGroups(int groupId1, int groupId2);

        int InsertCaliberItem(CaliberItem caliberItem);
        void UpdateCaliberItem(CaliberItem caliberItem);
        void DeleteCaliberItemById(int caliberItemId);
        CaliberItem QueryCaliberItemById(int caliberItemId);
        IList<CaliberItem> QueryAllCaliberItemsByCaliberId(int caliberId);
    }

    /// <summary>
    /// The parameters a query reads: entity views by id, the tasks of a query range, the entity
    /// views their floating regions enumerate, and the levels of an entity view.
    /// </summary>
    public interface IQueryParaController
    {
        EntityViewDefine GetEntityViewDefineById(int viewId);

        /// <summary>
        /// The tasks of a range: with isTaskId the range lists task ids, else the names of task
        /// groups (TaskDefine.GroupName); comma separated.
        /// </summary>
        IList<TaskDefine> GetQTaskGroupByRange(string range, bool isTaskId, IContext context);

        /// <summary>
        /// The entity views the cells of the tasks' forms select from (SelectorViewID), each with
        /// the ids of the fields of those cells in RefFields, in the order of the forms.
        /// </summary>
        IList<QEntityView> GetRegionEnumByQTaskGroup(IList<TaskDefine> taskGroups, IContext context);

        /// <summary>The levels of an entity view (SYS_QUERY_ENUM_LEVEL), top first.</summary>
        IList<int> GetEnumLevelsByEnityViewId(int viewId);

        /// <summary>The field holding each level of an entity view, in the order of GetEnumLevelsByEnityViewId.</summary>
        IList<int> GetEnumLevelFieldidsByEnityViewId(int viewId);
    }

    public interface IQueryDefinitionsManager
    {
        IRunTimeQueryController GetRuntimeQueryController();
        IQueryParaController GetRuntimeParaController();
    }

    public class QueryDefinitionsManagerFactory
    {
        private static readonly IQueryDefinitionsManager DefaultInstance = new QueryDefinitionsManager();

        public static IQueryDefinitionsManager NewInstance()
        {
            return DefaultInstance;
        }
    }
}
