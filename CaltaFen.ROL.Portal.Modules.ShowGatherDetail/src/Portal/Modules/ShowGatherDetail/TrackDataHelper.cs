/*
 * Builds the selection definitions that a gather-detail query page works from: a flat indicator
 * list, a unit tree, a period list, and a trace tree of the calculation formulas that feed a
 * chosen data link. Definitions are read through runtime controllers that are fetched from their
 * factories on each access. Unit and period lists come from an entity query built by
 * InitEnityQuery with the period as its master key. The trace entry point resets shared instance
 * state, picks the default formula scheme, adds a root node and hands it to the recursive
 * GetSelectItems. Static helpers locate a task's business entity view and its period view, and
 * resolve a period's key and title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query;
using CaltaFen.Nep;
using CaltaFen.ROL.DataAccess;
using com.miletra.period;
using com.miletra.expression.common;
using CaltaFen.ROL.UI.EntityTree;
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail
{
    public class TrackDataHelper
    {
        #region 当前要查询表格代码
        /// <summary>
        /// Each of these controller properties asks its factory again on every access and caches
        /// nothing, so a use inside a loop repeats the factory call each time round; the private
        /// getters below return the same controller kinds.
        /// </summary>
        public static IRunTimeViewController FormCtrl
        {
            get { return ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController(); }
        }
        public static IDataDefinitionsRuntimeController DataCtrl
        {
            get { return DataDefinitionsManagerFactory.NewInstance().GetRuntimeController(); }
        }
        public static IEntityViewRuntimeController ViewCtrl
        {
            get { return DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController(); }
        }
        #endregion
        private static IDataDefinitionsRuntimeController DataGetter
        {
            get { return DataDefinitionsManagerFactory.NewInstance().GetRuntimeController(); }
        }

        private static IRunTimeViewController ViewGetter
        {
            get { return ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController(); }
        }

        private static IEntityViewRuntimeController EntityViewGetter
        {
            get { return DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController(); }
        }

        /// <summary>
        /// Holds the data link ids on the current expansion path of the trace;
        /// GenreateFieldSelectItemsByDataLink clears it and GetSelectItems adds and removes ids, so
        /// one instance serves one trace at a time.
        /// </summary>
        private readonly HashSet<int> tracingLinkIds = new HashSet<int>();

        public TaskDefine GetTaskDefineById(int id,IContext context)
        {
            return EntityUtil.QueryTaskDefine(context, id);
        }
        /// <summary>
        /// Returns one select item per key of showItems; the lists stored under the keys are not
        /// read, only each key's data link title.
        /// </summary>
        public QueryDragDefine GenreateFieldSelectItems(Dictionary<string, List<ShowItem>> showItems, CalculateType type, string period,int taskid)
        {
            List<QuerySelectItem> checkItemlst = new List<QuerySelectItem>();
            QueryDragDefine itemdrag = new QueryDragDefine();

            foreach (string key in showItems.Keys)
            {
                QuerySelectItem item = new QuerySelectItem();
                var dataLink = showItems[key];

                // Underscores are stripped before parsing, so a key "12_5" looks up link 125;
                // int.Parse throws on a key that is not digits after stripping.
                var dataLinkDefine = ViewGetter.QueryDataLinkDefine(int.Parse(key.Replace("_", "")));
                item.Code =key;
                item.TaskId = taskid;
                item.Title =  dataLinkDefine.Title;
                checkItemlst.Add(item);
            }

            // Id 99 marks the indicator drag; the unit and period drags built below use 98 and
            // 100.
            itemdrag.Id = 99;
            itemdrag.DragType = QueryDragType.Multi;
            itemdrag.SelectItems = checkItemlst.ToArray();
            itemdrag.LayoutType = QueryLayoutType.None;
            itemdrag.ViewId = 0;
            itemdrag.Title = "指标";
            return itemdrag;

        }

        /// <summary>
        /// Returns null for a zero DataLinkId, an empty list for NoCalculate without the
        /// previous-period flag, and otherwise one item per requested growth kind, each with an
        /// expression as its Code.
        /// </summary>
        private List<QuerySelectItem> GetCalculateSelectItem(ShowItem item, string period, CalculateType type)
        {
            List<QuerySelectItem> checkItemlst = new List<QuerySelectItem>();
            PeriodWrapper periodWrapper = new PeriodWrapper(period);
            if (item.DataLinkId == 0)
            {
                return  null;
            }
            var dataLink = ViewGetter.QueryDataLinkDefine(item.DataLinkId);
            int id;
            FieldDefine pid = new FieldDefine();
            string calculateName = "";
            // A numeric link expression is the id of the field whose Code and Title are used in
            // the expressions.
            if (!string.IsNullOrEmpty(dataLink.LinkExpression))
            {
                if (int.TryParse(dataLink.LinkExpression, out id))
                {
                    pid = DataGetter.QueryFieldDefine(id);
                }
            }
            else
            {
                pid.Code = dataLink.LinkExpression;
            }

            // Falls back to the item's own data link when no comparison link is given, so calfield
            // is then the same field the expressions compare over time.
            var calDataLink = ViewGetter.QueryDataLinkDefine(item.CalDataLinkId != 0 ? item.CalDataLinkId : item.DataLinkId);
            int calId;
            StringBuilder sb = new StringBuilder();
            // A missing or non-numeric comparison link skips every branch and returns the still
            // empty list.
            if (calDataLink != null && int.TryParse(calDataLink.LinkExpression, out calId))
            {
                FieldDefine calfield = DataGetter.QueryFieldDefine(calId);
                if (item.CalDataLinkId != 0)
                {
                    if ((item.CalType & CalculateType.SamePeriodIncrease) == CalculateType.SamePeriodIncrease)
                    {
                        // With a separate comparison link the growth is taken between two fields
                        // of the same period, e.g. "( A - B)/abs(B)*100" for codes A and B.
                        sb.AppendFormat("( {0} - {1})/abs({1})*100", pid.Code, calfield.Code);
                        calculateName = " 同比增长";
                        QuerySelectItem seltemCal = new QuerySelectItem();
                        seltemCal.Code = sb.ToString();
                        seltemCal.Title = pid.Title + calculateName;
                        seltemCal.FieldType = (pid.Type == FieldType.FIELD_TYPE_NONE ? FieldType.FIELD_TYPE_DOUBLE : pid.Type);
                        seltemCal.Selected = true;
                        checkItemlst.Add(seltemCal);
                    }
                }
                else
                {
                    if ((item.CalType & CalculateType.SamePeriodIncrease) == CalculateType.SamePeriodIncrease)
                    {

                        QuerySelectItem seltemSame = new QuerySelectItem();
                        // The bracketed offset syntax shifts the field back by the period type's
                        // high bound with its type code, giving "([F] -
                        // [F,-{n}{t}])/abs([F,-{n}{t}])*100" where n and t come from PeriodConsts.
                        sb.AppendFormat("([{3}] - [{0},-{1}{2}])/abs([{0},-{1}{2}])*100", pid.Code, PeriodConsts.PERIOD_TYPE_HIGH_BOUNDs[periodWrapper.Type],
                        PeriodConsts.typeToCode(periodWrapper.Type), calfield.Code);
                        calculateName = " 同比增长";
                        seltemSame.Code = sb.ToString();
                        seltemSame.Title = pid.Title + calculateName;
                        seltemSame.FieldType = (pid.Type == FieldType.FIELD_TYPE_NONE ? FieldType.FIELD_TYPE_DOUBLE : pid.Type);
                        seltemSame.Selected = true;
                        checkItemlst.Add(seltemSame);
                    }
                    if ((item.CalType & CalculateType.PreviousPeriodOncrease) == CalculateType.PreviousPeriodOncrease)
                    {
                        QuerySelectItem seltemPre = new QuerySelectItem();
                        sb.Clear();
                        // The builder is cleared first because the same-period branch may already
                        // have written to it; the offset here is a single period back.
                        sb.AppendFormat("([{2}] - [{0},-1{1}])/abs([{0},-1{1}])*100", pid.Code, PeriodConsts.typeToCode(periodWrapper.Type), calfield.Code);
                        calculateName = " 环比增长";
                        seltemPre.Code = sb.ToString();
                        seltemPre.Title = pid.Title + calculateName;
                        seltemPre.FieldType = (pid.Type == FieldType.FIELD_TYPE_NONE ? FieldType.FIELD_TYPE_DOUBLE : pid.Type);
                        seltemPre.Selected = true;
                        checkItemlst.Add(seltemPre);
                    }
                    else if ((item.CalType) == CalculateType.NoCalculate)
                    {
                        return new List<QuerySelectItem>();
                    }
                }
            }
            return checkItemlst;
        }
        /// <summary>
        /// Runs the entity query once, places the selected unit first, then appends its children,
        /// and all descendants when allChild is true, in depth-first order.
        /// </summary>
        public QueryDragDefine GenreateEntitySelectItems(IContext context,int entityViewId, string selectEntityKey, bool allChild, string curPeriod, int taskid)
        {
            List<QuerySelectItem> retSelectItemDefines = new List<QuerySelectItem>();
            var ev = EntityViewGetter.QueryEntityView(entityViewId);
            QueryDragDefine retDragDefine = new QueryDragDefine();

            IEntityQuery entityQuery = InitEnityQuery(context, null, "", ev, curPeriod, taskid);
            var result = entityQuery.ExecuteReader(context);
            // The row is read without a null check, so selectEntityKey must exist in the query
            // result.
            var row = result.FindByEntityKey(selectEntityKey);

            QuerySelectItem item = new QuerySelectItem();
            item.Code = row.EntityKeyData;
            item.Title = row.RowCaption;
            item.Selected = false;
            item.TaskId = taskid;
            retSelectItemDefines.Add(item);

            // Level 1 here makes direct children indented by four spaces in GenerateEntityItems.
            GenerateEntityItems(result, selectEntityKey, ref retSelectItemDefines, allChild, 1, taskid);

            retDragDefine.Id = 98;
            retDragDefine.LayoutType = QueryLayoutType.Tree;
            retDragDefine.DragType = QueryDragType.Single;
            retDragDefine.Title = "单位";
            retDragDefine.ViewId = entityViewId;
            retDragDefine.SelectCode = selectEntityKey;
            retDragDefine.SelectTitle = row.RowCaption;
            retDragDefine.SelectItems = retSelectItemDefines.ToArray();
            retDragDefine.HasSelectItem = false;

            return retDragDefine;
        }

        /// <summary>
        /// Finds the master entity view of the task whose table is the business entity table
        /// referenced by the task's forms; returns null when no root form group yields such a
        /// table.
        /// </summary>
        public static EntityViewDefine FindEntityView(int taskId, int entityType,IContext context)
        {
            TaskDefine vd = EntityUtil.QueryTaskDefine(context, taskId);
            var allEntityViews = new List<EntityViewDefine>();
            foreach (var entityID in vd.MasterEntitiesID)
            {
                var ev = ViewCtrl.QueryEntityView(entityID);
                if (ev != null)
                {
                    allEntityViews.Add(ev);
                }

            }
            // Tables are collected once per table id, so several views on one table give one
            // entry.
            var allTablesOfEntityViews = new Dictionary<int, TableDefine>();
            foreach (EntityViewDefine ev in allEntityViews)
            {
                if (!allTablesOfEntityViews.ContainsKey(ev.TableID))
                {
                    var table = DataCtrl.QueryTableDefine(ev.TableID);
                    allTablesOfEntityViews.Add(table.ID, table);
                }
            }
            var groups = FormCtrl.QueryRootGroupsByTask(vd.ID);
            TableDefine bizEntityTable = null;
            FieldDefine bizfield = null;
            // Root groups are tried in order and the first group that yields a table wins.
            foreach (FormGroup grp in groups)
            {
                bizEntityTable = GetBizEntityTable(entityType, grp, allTablesOfEntityViews, out bizfield);

                if (bizEntityTable != null) break;
            }
            if (bizEntityTable == null) return null;
            // Returns the first view, in master-entity order, whose table is the one found.
            foreach (EntityViewDefine ed in allEntityViews)
            {
                if (ed.TableID == bizEntityTable.ID)
                {
                    return ed;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取业务实体表
        /// </summary>
        private static TableDefine GetBizEntityTable(int entityType, FormGroup formGroup, Dictionary<int, TableDefine> tablesFromTask, out FieldDefine bizfield)
        {
            // Searches forms of the group, then child groups depth-first, for a table whose
            // business key references one of the task's entity tables, and returns the referenced
            // field's owner table.
            bizfield = null;
            IList<FormDefine> forms = FormCtrl.GetAllFormsInGroup(formGroup.ID);
            foreach (FormDefine form in forms)
            {
                IList<DataRegionDefine> regions = FormCtrl.GetAllRegionsInForm(form.ID);
                foreach (DataRegionDefine r in regions)
                {
                    // A region bound to a single table is judged by that table alone and its links
                    // are not read.
                    if (r.SingleTableID != 0)
                    {
                        TableDefine tableDefine = DataCtrl.QueryTableDefine(r.SingleTableID);
                        if (HasRefed(entityType, tableDefine, tablesFromTask, out bizfield))
                        {
                            return DataCtrl.QueryTableDefine(bizfield.OwnerTableID);
                        }
                        continue;
                    }
                    // For other regions only the first link with a numeric expression is used; the
                    // break after it leaves the remaining links unread.
                    IList<DataLinkDefine> dataLinks = FormCtrl.GetAllLinksInRegion(r.ID);
                    int id;
                    foreach (DataLinkDefine dl in dataLinks)
                    {
                        if (int.TryParse(dl.LinkExpression, out id))
                        {
                            FieldDefine field = DataCtrl.QueryFieldDefine(id);
                            TableDefine tableDefine = DataCtrl.QueryTableDefine(field.OwnerTableID);
                            if (HasRefed(entityType, tableDefine, tablesFromTask, out bizfield))
                            {
                                return DataCtrl.QueryTableDefine(bizfield.OwnerTableID);
                            }
                            break;
                        }
                    }
                }
            }
            // Child groups are searched only after every form in this group failed, and the first
            // match found below is returned.
            IList<FormGroup> childGroups = FormCtrl.GetChildFormGroups(formGroup.ID);
            foreach (FormGroup g in childGroups)
            {
                TableDefine tableDefine = GetBizEntityTable(entityType, g, tablesFromTask, out bizfield);
                if (tableDefine != null)
                {
                    return tableDefine;
                }
            }
            return null;
        }

        /// <summary>
        /// Selects business key fields by entityType: 0 skips the period field, 1 keeps only the
        /// period field, any other value keeps all of them.
        /// </summary>
        private static bool HasRefed(int entityType, TableDefine tableDefine, IDictionary<int, TableDefine> tablesFromTask, out FieldDefine bizfield)
        {
            bizfield = null;
            List<FieldDefine> bizEntityFields = new List<FieldDefine>();
            foreach (int fieldId in tableDefine.BizKeyFieldsID)
            {
                if (entityType == 0 && fieldId == tableDefine.PeriodFieldID)
                    continue;
                if (entityType == 1 && fieldId != tableDefine.PeriodFieldID)
                    continue;
                FieldDefine field = DataCtrl.QueryFieldDefine(fieldId);
                // Only key fields with a nonzero ReferField are followed; the field they reference
                // is collected.
                int refId = field.ReferField;
                if (refId != 0)
                {
                    FieldDefine refField = DataCtrl.QueryFieldDefine(refId);
                    bizEntityFields.Add(refField);
                }
            }
            // Succeeds on the first referenced field whose owner table is one of the task's entity
            // tables, and returns that field in bizfield.
            foreach (FieldDefine referField in bizEntityFields)
            {
                TableDefine refTable;
                if (tablesFromTask.TryGetValue(referField.OwnerTableID, out refTable))
                {
                    bizfield = referField;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lists every row of the period entity view as an item and marks curPeriod as the current
        /// selection; Id 100 marks the period drag.
        /// </summary>
        public QueryDragDefine GeneratePeriodSelectItems(IContext context, int periodEntityViewId, string curPeriod, int taskId)
        {
            List<QuerySelectItem> retSelectItemDefines = new List<QuerySelectItem>();
            QueryDragDefine retDragDefine = new QueryDragDefine();
            var ev = EntityViewGetter.QueryEntityView(periodEntityViewId);

            IEntityQuery entityQuery = InitEnityQuery(context, null, "", GetEntityViewDefine(periodEntityViewId), curPeriod, taskId);
            var result = entityQuery.ExecuteReader(context);
            var rows = result.GetAllRows();
            foreach (var row in rows)
            {
                QuerySelectItem item = new QuerySelectItem();
                item.Code = row.EntityKeyData;
                item.Title = row.Title;
                retSelectItemDefines.Add(item);
            }
            retDragDefine.SelectCode = curPeriod;
            retDragDefine.Id = 100;
            retDragDefine.EnumSplit = false;
            retDragDefine.Title = ev.Title;
            retDragDefine.DragType = QueryDragType.Single;
            retDragDefine.LayoutType = QueryLayoutType.Tree;
            retDragDefine.ViewId = periodEntityViewId;
            retDragDefine.SelectItems = retSelectItemDefines.ToArray();
            return retDragDefine;
        }

        /// <summary>
        /// For gatherType "history" every period row is listed in list layout; for any other value
        /// the drag carries no items and uses tree layout.
        /// </summary>
        public QueryDragDefine GeneratePeriodSelectItemsByGatherType(IContext context, int periodEntityViewId, string curPeriod, string gatherType, int taskId)
        {
            List<QuerySelectItem> retSelectItemDefines = new List<QuerySelectItem>();
            QueryDragDefine retDragDefine = new QueryDragDefine();
            var ev = EntityViewGetter.QueryEntityView(periodEntityViewId);

            IEntityQuery entityQuery = InitEnityQuery(context, null, "", GetEntityViewDefine(periodEntityViewId), curPeriod, taskId);
            var result = entityQuery.ExecuteReader(context);
            var rows = result.GetAllRows();
            //历史数据，列出全部时期
            if (gatherType.Equals("history"))
            {
                foreach (var row in rows)
                {
                    QuerySelectItem item = new QuerySelectItem();
                    item.Code = row.EntityKeyData;
                    item.Title = row.Title;
                    retSelectItemDefines.Add(item);
                }
            }
            retDragDefine.EnumSplit = false;
            retDragDefine.Title = ev.Title;
            retDragDefine.DragType = QueryDragType.Single;
            retDragDefine.LayoutType = gatherType == "history" ? QueryLayoutType.List : QueryLayoutType.Tree;
            retDragDefine.ViewId = periodEntityViewId;
            retDragDefine.SelectItems = retSelectItemDefines.ToArray();
            return retDragDefine;
        }

        /// <summary>
        /// 获取当前时期的实体键及标题
        /// </summary>
        public static string GetPeriod(IContext context, int periodEntityViewId, string curPeriod,out string title,int taskId)
        {
            // A throwaway instance is created because InitEnityQuery and GetEntityViewDefine are
            // instance methods.
            var ev = EntityViewGetter.QueryEntityView(periodEntityViewId);
             TrackDataHelper task = new TrackDataHelper();
            IEntityQuery entityQuery = task.InitEnityQuery(context, null, "", task.GetEntityViewDefine(periodEntityViewId), curPeriod, taskId);
            var result = entityQuery.ExecuteReader(context);
            var rows = result.GetAllRows();
            string myPeriod = "";
            foreach (var row in rows)
            {
                // Matches on the row's EntityKey text; the returned value is the row's
                // EntityKeyData, which may differ from curPeriod.
                if (row.EntityKey.ToString() == curPeriod)
                {
                    myPeriod =  row.EntityKeyData;
                    title = row.Title;
                    return myPeriod;
                }
            }
            // With no matching row both the key and the title come back empty.
            title = "";
            return myPeriod;
        }

        /// <summary>
        /// Returns the first master entity view, in the task's order, whose table the data access
        /// layer reports as a period entity, or null if none is.
        /// </summary>
        public EntityViewDefine FindPeriodViewDefine(IContext context, TaskDefine taskDefine)
        {
            ISimpleAccess simpleAccess = DefaultDataAccessProvider.NewSimpleAccess(context);
            for (int i = 0; i < taskDefine.MasterEntitiesID.Length; i++)
            {
                var viewId = taskDefine.MasterEntitiesID[i];
                EntityViewDefine ev = GetEntityViewDefine(viewId);
                if (simpleAccess.IsPeriodEntity(ev.TableID))
                {
                    return ev;
                }
            }

            return null;
        }

        /// <summary>
        /// Reads a view through a freshly obtained entity view controller, the same kind
        /// EntityViewGetter returns.
        /// </summary>
        public EntityViewDefine GetEntityViewDefine(int viewId)
        {
            IDataDefinitionsManager dataDefinitionsManager = DataDefinitionsManagerFactory.NewInstance();
            IEntityViewRuntimeController entityViewController = dataDefinitionsManager.GetEntityViewRuntimeController();
            return entityViewController.QueryEntityView(viewId);
        }

        /// <summary>
        /// Appends child rows of selectRowKeyData in pre-order, indenting each title by two spaces
        /// per level.
        /// </summary>
        private void GenerateEntityItems(IEntityTable et, string selectRowKeyData, ref List<QuerySelectItem> retSelectItemDefines, bool isRecursive, int level, int taskid)
        {
            level += 1;
            foreach (var row in et.GetChildRows(selectRowKeyData))
            {
                QuerySelectItem item = new QuerySelectItem();
                item.Code = row.EntityKeyData;
                // The incoming level is raised first, so a call with 1 gives children 4 leading
                // spaces and their children 6.
                item.Title = "".PadLeft(level * 2, ' ') + row.RowCaption;
                item.Selected = false;
                item.TaskId = taskid;
                retSelectItemDefines.Add(item);
                if (isRecursive)
                {
                    GenerateEntityItems(et, row.EntityKeyData, ref retSelectItemDefines, isRecursive, level, taskid);
                }
            }
        }

        /// <summary>
        /// 初始化查询单位
        /// </summary>
        private IEntityQuery InitEnityQuery(IContext context, DataAreaDefine dataAreaDefine, string filter, EntityViewDefine entityView, string period, int taskId)
        {
            // Builds, but does not run, a query over the given entity view; callers run it with
            // ExecuteReader.
            IEntityQuery entityQuery = DefaultDataAccessProvider.NewEntityQuery(context);
            entityQuery.MasterKeys = new NameValueSet();
            // The period is passed as the "时期" master key, which selects the period the entity
            // rows are read for.
            entityQuery.MasterKeys["时期"] = period;
            entityQuery.LoadMode = EntityLoadMode.Quick;
            // Rows the current user has no authority for are left out of the result.
            entityQuery.FilterRowByAuthority = true;
            entityQuery.EntityView = entityView;
            entityQuery.DataAreaCode = dataAreaDefine == null ? "" : dataAreaDefine.Code;
            entityQuery.RowFilter = filter;
            entityQuery.DefaultTaskId = taskId;
            return entityQuery;
        }

        /// <summary>
        /// Entry point of the trace: returns the indicator drag listing the traced link's field and
        /// every field its formulas read, and fills trackDataNodes with one root node whose
        /// children hold the formula tree.
        /// </summary>
        public QueryDragDefine GenreateFieldSelectItemsByDataLink(IContext context, int dataLinkId, int taskId, ref List<TrackDataNode> trackDataNodes)
        {
            try
            {
                List<QuerySelectItem> retSelectItemsDefines = new List<QuerySelectItem>();
                QueryDragDefine retDragDefine = new QueryDragDefine();
                retDragDefine.Id = 99;

                // The list is passed by ref, so a null from the caller is replaced and the caller
                // sees the new list; old nodes are always cleared.
                if (trackDataNodes == null)
                {
                    trackDataNodes = new List<TrackDataNode>();
                }
                trackDataNodes.Clear();
                // Clearing the path set makes a previous trace on this instance leave no ids that
                // would block expansion.
                tracingLinkIds.Clear();

                // The scheme chosen here decides which formulas count as writing a link, both for
                // leaf flags and for expansion.
                int defaultSchemeId = GetDefaultSchemeId(context, taskId);

                var dataLinkDefine = ViewGetter.QueryDataLinkDefine(dataLinkId);
                // 找到对应的字段信息
                int fieldId;
                // A link whose expression is empty or non-numeric yields a drag with no items and
                // no trace nodes.
                if (!string.IsNullOrEmpty(dataLinkDefine.LinkExpression) && int.TryParse(dataLinkDefine.LinkExpression, out fieldId))
                {
                    TrackDataNode trackDataNode = null;
                    // The list was just created and is empty, so this branch always runs and
                    // trackDataNode is never null when passed on.
                    if (retSelectItemsDefines.Where(r => r.Code == dataLinkDefine.LinkExpression).Count() == 0)// 如果没有这个字段，则需要找到字段
                    {
                        FieldDefine field = DataCtrl.QueryFieldDefine(fieldId);
                        DataRegionDefine region = ViewGetter.QueryDataRegionDefine(dataLinkDefine.DataRegionID);
                        FormDefine form = ViewGetter.QueryFormById(region.FormID);
                        retSelectItemsDefines.Add(new QuerySelectItem() { ID = retSelectItemsDefines.Count, DragId = retDragDefine.Id, Code = field.ID.ToString(), Title = field.Title, FieldType = field.Type, DotNum = field.FractionDigits, JECS = 1 });

                        // The node title is the link title, a line break, then form code, the cell
                        // position in brackets and the field code, e.g. "Title\nF1[3,5]CODE".
                        trackDataNode =
                            new TrackDataNode()
                            {
                                IsLeafNode = IsLeafNode(context, dataLinkDefine.ID, defaultSchemeId, taskId),
                                NodeId = dataLinkDefine.ID.ToString(),
                                NodeType = TrackDataNodeType.DataLink,
                                ParentNodeId = "-1",
                                LinkExpression = dataLinkDefine.LinkExpression,
                                Title = dataLinkDefine.Title.Trim() + "\n"
                                         + form.Code.Trim() + "[" + dataLinkDefine.PosX + "," + dataLinkDefine.PosY + "]" + field.Code.Trim(),
                                Value = string.Empty
                            };
                        trackDataNodes.Add(trackDataNode);
                    }

                    // 递归解析此字段的计算公式
                    GetSelectItems(context, taskId, dataLinkDefine.ID, retDragDefine.Id, defaultSchemeId, ref retSelectItemsDefines, ref trackDataNode);
                }

                retDragDefine.DragType = QueryDragType.Multi;
                retDragDefine.SelectItems = retSelectItemsDefines.ToArray();
                retDragDefine.LayoutType = QueryLayoutType.None;
                retDragDefine.ViewId = 0;
                retDragDefine.Title = "指标";

                return retDragDefine;
            }
            catch (Exception)
            {
                // Any failure while tracing yields null rather than a partly built drag;
                // trackDataNodes may then hold a partial tree.
                return null;
            }

        }

        /// <summary>
        /// A link is a leaf when no formula in the scheme writes it; this costs a data access call
        /// per node.
        /// </summary>
        private bool IsLeafNode(IContext context, int dataLinkId, int defaultSchemeId, int taskId)
        {
            // 查找以此的数据连接为结果字段的集合
            IDataAssist dataAssist = DefaultDataAccessProvider.NewSimpleAccess(context);
            List<CalcFormulaInfo> calcFormulaInfos = dataAssist.GetDataLinkCalcInfos(taskId, defaultSchemeId, dataLinkId);
            if (calcFormulaInfos.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Builds the trace tree depth-first: for each formula that writes this data link, a
        /// Formula node is added under trackDataNode, and each cell the formula reads becomes a
        /// DataLink node under it, which is expanded in turn. A link already being expanded higher
        /// on the same path is not expanded again.
        /// </summary>
        private void GetSelectItems(IContext context, int taskId, int dataLinkId, int dragId, int defaultSchemeId, ref List<QuerySelectItem> retSelectItemsDefines, ref TrackDataNode trackDataNode)
        {
            // HashSet.Add returns false when the id is already on the current path, so a cycle
            // such as A = B + 1 and B = A * 2 adds A under B's formula but does not expand it
            // again; that node keeps its IsLeafNode flag yet has no children.
            if (!tracingLinkIds.Add(dataLinkId)) return;
            // 查找以此的数据连接为结果字段的集合
            IDataAssist dataAssist = DefaultDataAccessProvider.NewSimpleAccess(context);
            List<CalcFormulaInfo> calcFormulaInfos = dataAssist.GetDataLinkCalcInfos(taskId, defaultSchemeId, dataLinkId);

            for (int i = 0; i < calcFormulaInfos.Count; i++)
            {
                // 增加一个计算指标节点
                CalcFormulaInfo calcFormulaInfo = calcFormulaInfos[i];
                // The formula id is joined with the link id so the same formula appearing under
                // different links gets distinct node ids.
                string formulaNodeId = calcFormulaInfo.Formula.ID + "_" + dataLinkId;
                // The loop runs only when the count is above zero, so IsLeafNode comes out false
                // for every formula node.
                var formulaNode = new TrackDataNode()
                {
                    IsLeafNode = calcFormulaInfos.Count == 0 ? true : false,
                    NodeId = formulaNodeId,
                    NodeType = TrackDataNodeType.Formula,
                    ParentNodeId = trackDataNode.NodeId,
                    Title = calcFormulaInfo.FormulaExpression.Trim()
                };
                // 生成树
                if (trackDataNode.ChildNodes == null)
                {
                    trackDataNode.ChildNodes = new List<TrackDataNode>();
                }
                trackDataNode.ChildNodes.Add(formulaNode);

                // 解析右侧数据链接
                for (int j = 0; j < calcFormulaInfos[i].ReadDataLinks.Count; j++)
                {
                    var calcDataLinkDefine = calcFormulaInfos[i].ReadDataLinks[j];
                    // 跳过本身的数据链接
                    if (calcDataLinkDefine.ID != dataLinkId)
                    {
                        int calcFiledId;
                        // Read links whose expression is not a numeric field id are left out of
                        // both the item list and the tree.
                        if (!string.IsNullOrEmpty(calcDataLinkDefine.LinkExpression) && int.TryParse(calcDataLinkDefine.LinkExpression, out calcFiledId))
                        {
                            FieldDefine field = DataCtrl.QueryFieldDefine(calcFiledId);
                            DataRegionDefine region = ViewGetter.QueryDataRegionDefine(calcDataLinkDefine.DataRegionID);
                            FormDefine form = ViewGetter.QueryFormById(region.FormID);

                            // A field already listed is not added again, so the flat list holds
                            // each read field once even when several cells or formulas read it.
                            if (retSelectItemsDefines.Where(r => r.Code == calcDataLinkDefine.LinkExpression).Count() == 0)
                            {
                                retSelectItemsDefines.Add(new QuerySelectItem() { DragId = dragId, Code = field.ID.ToString(), Title = field.Title, FieldType = field.Type, DotNum = field.FractionDigits, JECS = 1 });
                            }

                            // 生成树
                            if (formulaNode.ChildNodes == null)
                            {
                                formulaNode.ChildNodes = new List<TrackDataNode>();
                            }
                            // The title is built as for the root node, with a missing link title
                            // treated as empty.
                            var node =
                                new TrackDataNode()
                                {
                                    IsLeafNode = IsLeafNode(context, calcDataLinkDefine.ID, defaultSchemeId, taskId),
                                    NodeId = calcDataLinkDefine.ID.ToString(),
                                    NodeType = TrackDataNodeType.DataLink,
                                    ParentNodeId = formulaNode.NodeId,
                                    LinkExpression = calcDataLinkDefine.LinkExpression,
                                    Title = (calcDataLinkDefine.Title == null ? string.Empty : calcDataLinkDefine.Title.Trim()) + "\n"
                                             + form.Code.Trim() + "[" + calcDataLinkDefine.PosX + "," + calcDataLinkDefine.PosY + "]" + field.Code.Trim(),
                                    Value = string.Empty
                                };
                            formulaNode.ChildNodes.Add(node);

                            // 再递归此计算字段的计算公式
                            GetSelectItems(context, taskId, calcDataLinkDefine.ID, dragId, defaultSchemeId, ref retSelectItemsDefines, ref node);
                        }
                    }
                }
            }
            // Removing the id on the way out lets the same link be expanded again on a different
            // branch, so it can appear expanded more than once in the tree.
            tracingLinkIds.Remove(dataLinkId);
        }

        /// <summary>
        /// Returns the id of the first scheme of the task that is set to execute automatically and
        /// that the context may read, or 0 when no scheme qualifies.
        /// </summary>
        public static int GetDefaultSchemeId(IContext context, int taskId)
        {
            int schemeId = 0;
            ICollection<FormulaSchemeDefine> schemeDefines = DefaultDataAccessProvider.NewRunTimeViewCtlWithAuthority(context).GetAllFormulaSchemeDefines(taskId);

            foreach (FormulaSchemeDefine def in schemeDefines)
            {
                // The schemeId check is always true before the break, so the first qualifying
                // scheme in collection order is taken.
                if (DataAuthority.CanReadScheme(context, def.ID) && schemeId <= 0 && (def.AutoExecute))
                {
                    schemeId = def.ID; break;
                }
            }

            return schemeId;
        }

        #region ShowGatherDatailQueryBlockId
        /// <summary>
        /// Fixed block name, negative block id and editor key, kept as constants so every user of
        /// them agrees on the same values.
        /// </summary>
        public const string ShowGatherDetailQueryBlockName = "TrackDataBlock";
        public const int ShowGatherDatailQueryBlockId = -9998;
        public const string BlockEditor_Grid = "tracktree";
        #endregion
    }
}
