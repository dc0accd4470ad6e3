namespace CaltaFen.ROL.Query.DataAccess.Common
{
    using com.miletra.expression;
    using com.miletra.expression.common;
    using com.miletra.expression.nodes;
    using CaltaFen.Nep;
    using CaltaFen.Nep.Extensions;
    using CaltaFen.ROL.DataAccess;
    using CaltaFen.ROL.DataAccess.Impl;
    using CaltaFen.ROL.DataAccess.Impl.Definitions;
    using CaltaFen.ROL.Definitions;
    using CaltaFen.ROL.Definitions.Formula.Variable;
    using CaltaFen.ROL.Query.Caliber;
    using CaltaFen.ROL.Query.Common;
    using CaltaFen.ROL.Query.DataAccess.Cache;
    using CaltaFen.ROL.Survey.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Holds mutable state for one block: the paging axis and position, the detail and history
    /// flags, and the ZbList and FormularVarList collections that query building fills. Building a
    /// query also writes column indexes into the levels and nodes of the shared QueryNodes, so
    /// those indexes reflect whichever query was built from this instance last.
    /// </summary>
    public class QueryAccess
    {
        /// <summary>
        /// The block being queried. Init changes it in place (BlockCondition, the two
        /// period-increase flags and the order of period selections), so every other holder of the
        /// same block sees those changes.
        /// </summary>
        private IQueryBlock m_Block = null;
        private IContext m_context = null;
        /// <summary>
        /// Runtime definitions controller taken from dm in Init; it resolves field and table
        /// definitions by id throughout the class, including the "In" filter fields, split source
        /// fields, grid fields and sort fields.
        /// </summary>
        private IDataDefinitionsRuntimeController dc = null;
        /// <summary>
        /// Set by the field initializer, which runs before any constructor body, so Init can
        /// already ask it for the runtime and entity-view controllers.
        /// </summary>
        private IDataDefinitionsManager dm = DataDefinitionsManagerFactory.NewInstance();
        /// <summary>
        /// Entity-view controller taken from dm in Init; it finds the default view of a reference
        /// table when caption columns or caption lookups are added.
        /// </summary>
        private IEntityViewRuntimeController ie = null;
        /// <summary>
        /// Holds "dimension:value" from the last data-link condition with a selection code
        /// processed by GetDragCondition. It stays null until then and no code here clears it, so
        /// later GetDimension calls keep appending the last value seen.
        /// </summary>
        private string m_ConditionDimension = null;
        /// <summary>
        /// Fixed by Init from the block's FieldDragType and read-only afterwards. It decides which
        /// axis is paged, which axis AddFieldDefines handles first in GetDataQuery, and where the
        /// page offset enters the index and title methods.
        /// </summary>
        private PageDirect m_PageDirect = PageDirect.RowDirect;
        /// <summary>
        /// Null after the two-argument constructor. Rows, Cols, IsNull, the level and leaf counts
        /// and GetSortNoLevel read through it directly, so those members need one of the other
        /// constructors; SetSortField returns early instead when it is null.
        /// </summary>
        private QueryNodes m_QueryNodes;
        /// <summary>
        /// Maps grid-field position keys of the form "COL_iROW_j" to the query column index added
        /// for that field; GetDataQuery fills it.
        /// </summary>
        public Dictionary<string, int> ZbList = new Dictionary<string, int>();

        /// <summary>
        /// Formula variables found in the expressions and row filters added by this instance, keyed
        /// by variable code. It grows across calls and is not reset when a second query is built,
        /// so it holds the union of everything seen so far.
        /// </summary>
        public Dictionary<string, QueryFormularVarDefine> FormularVarList = new Dictionary<string, QueryFormularVarDefine>();


        /// <summary>
        /// Leaves m_QueryNodes null and MaxDetail and IsHistoryQuery false, so Init takes the
        /// grouping branch (topic drags switch the period flags on) and the members that read the
        /// nodes need the nodes from another constructor.
        /// </summary>
        public QueryAccess(IContext context, IQueryBlock block)
        {
            this.Init(context, block);
        }

        /// <summary>
        /// Init runs with MaxDetail false before the supplied nodes are stored. Init itself never
        /// reads m_QueryNodes, so storing the nodes afterwards changes nothing in what Init
        /// decides.
        /// </summary>
        public QueryAccess(IContext context, IQueryBlock block, QueryNodes queryNodes)
        {
            this.Init(context, block);
            this.m_QueryNodes = queryNodes;
        }

        /// <summary>
        /// The steps run in a fixed order: controllers and paging axis first, then OnlyZB, then the
        /// scan for a condition period, then topic and period handling. The topic step must come
        /// before the period re-sort, because a topic drag in grouping mode is what turns
        /// PreviousPeriodIncrease on.
        /// </summary>
        private void Init(IContext context, IQueryBlock block)
        {
            this.m_Block = block;
            this.m_context = context;
            this.dc = this.dm.GetRuntimeController();
            this.ie = this.dm.GetEntityViewRuntimeController();
            // Any layout other than ColDirect, including values this code does not name, gives row
            // paging.
            if (block.FieldDragType == QueryLayoutType.ColDirect)
            {
                this.m_PageDirect = PageDirect.ColDirect;
            }
            else
            {
                this.m_PageDirect = PageDirect.RowDirect;
            }
            // OnlyZB is true only in detail mode with exactly one row or column drag. Only then
            // does AddFieldDefines add sort-number columns.
            if (this.MaxDetail && (block.GetColDrags().Count + block.GetRowDrags().Count) == 1)
            {
                this.OnlyZB = true;
            }
            // Only the block's own condition drags are scanned for a period entity here, not the
            // query-level drags in QueryInfo.ConditionDrags.
            foreach (QueryDragDefine drag in this.m_Block.GetContionDrags())
            {
                if (drag.DragType == QueryDragType.DataLink)
                {
                    IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
                    IEntityViewRuntimeController viewController = manager.GetEntityViewRuntimeController();
                    EntityViewDefine entityView = viewController.QueryEntityView(drag.ViewId);
                    TableDefine tableDefine = this.dc.QueryTableDefine(entityView.TableID);
                    // Only the first non-"In" period data-link condition is recorded, because the
                    // break ends the loop on the first match.
                    if (((tableDefine != null) && (drag.Prepose != QueryPreposeType.In)) && ((DefinitionsCache)CaltaFen.Nep.Context.GetRolContext(this.m_context).Instance.CompiledCache).DataDefinitions.IsPeriodEntity(tableDefine.ID))
                    {
                        // SelectConditionPeriod takes the drag's SelectCode unchanged. When no
                        // drag qualifies, HasConditionPeriod stays false and SelectConditionPeriod
                        // stays null.
                        this.HasConditionPeriod = true;
                        this.SelectConditionPeriod = drag.SelectCode;
                        break;
                    }
                }
            }
            // In grouping mode a topic drag sets both period flags and the row filter; in detail
            // mode (the else branch) only the row filter is set and no re-sort happens.
            if (!this.MaxDetail)
            {
                foreach (QueryDragDefine drag in this.m_Block.QueryDrags)
                {
                    if (drag.DragType == QueryDragType.Topic)
                    {
                        foreach (QuerySelectItem selectItem in drag.SelectItems)
                        {
                            if (selectItem is QuerySelectItemOfTopic)
                            {
                                // A topic drag forces both period-increase flags on. That in turn
                                // triggers the period re-sort below.
                                this.m_Block.PreviousPeriodIncrease = true;
                                this.m_Block.SamePeriodIncrease = true;
                                QuerySelectItemOfTopic topic = (QuerySelectItemOfTopic)selectItem;
                                int surveyId = topic.SurveyId;
                                // BlockCondition is replaced, not combined, by the row filter of
                                // the topic's survey. The break only leaves the select-item loop,
                                // so with several topic drags the last one processed decides the
                                // filter.
                                block.BlockCondition = TopicUtils.GetQueryRowFilter(surveyId);
                                break;
                            }
                        }
                    }
                }
                // The flag may already be set on the block or may have been set by the topic step
                // just above; only then are period selections reordered.
                if (this.m_Block.PreviousPeriodIncrease)
                {
                    foreach (QueryDragDefine drag in this.m_Block.QueryDrags)
                    {
                        if (drag.DragType == QueryDragType.DataLink)
                        {
                            IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
                            IEntityViewRuntimeController viewController = manager.GetEntityViewRuntimeController();
                            EntityViewDefine entityView = viewController.QueryEntityView(drag.ViewId);
                            TableDefine tableDefine = this.dc.QueryTableDefine(entityView.TableID);
                            // Unlike the condition scan, this test does not look at Prepose, so
                            // period drags compared with "In" are re-sorted as well.
                            if ((tableDefine != null) && ((DefinitionsCache)CaltaFen.Nep.Context.GetRolContext(this.m_context).Instance.CompiledCache).DataDefinitions.IsPeriodEntity(tableDefine.ID))
                            {
                                List<QuerySelectItem> list = drag.SelectItems.ToList<QuerySelectItem>();
                                // Sorts the period selections by code in descending order,
                                // ignoring case, so the latest-coded period comes first. For
                                // example, codes 2021, 2023, 2022 become 2023, 2022, 2021.
                                list.Sort((x, y) => string.Compare(y.Code, x.Code, StringComparison.OrdinalIgnoreCase));
                                // The sorted array is written back onto the drag, so the block
                                // keeps the new order for QueryNodes and for every later reader of
                                // the selections.
                                drag.SelectItems = list.ToArray();
                            }
                        }
                    }
                }
            }
            else
            {
                // Detail mode applies the same topic filter but leaves the period flags and the
                // selection order as they were.
                foreach (QueryDragDefine drag in this.m_Block.QueryDrags)
                {
                    if (drag.DragType == QueryDragType.Topic)
                    {
                        foreach (QuerySelectItem selectItem in drag.SelectItems)
                        {
                            if (selectItem is QuerySelectItemOfTopic)
                            {
                                QuerySelectItemOfTopic topic = (QuerySelectItemOfTopic)selectItem;
                                int surveyId = topic.SurveyId;
                                block.BlockCondition = TopicUtils.GetQueryRowFilter(surveyId);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets MaxDetail and IsHistoryQuery before Init because Init reads MaxDetail: it decides
        /// OnlyZB and chooses the topic branch. The other constructors never set them first, so
        /// Init sees false there.
        /// </summary>
        public QueryAccess(IContext context, IQueryBlock block, int amaxPageRow, int apageIndex)
        {
            this.MaxDetail = block.IsMaxDetail(context);
            this.IsHistoryQuery = block.IsHistoryQuery(context);
            this.Init(context, block);
            // Built after Init, so the nodes are made from the block as Init left it, including a
            // replaced BlockCondition and re-sorted period selections.
            this.m_QueryNodes = new QueryNodes(block, context);
            // Copies whatever DataAreaCode holds at this point. Nothing in this constructor has
            // set it yet.
            this.m_QueryNodes.DataAreaCode = this.DataAreaCode;
            // Guards the combined leaf count before any query is built. For example, 3,000,000 row
            // leaves plus 1,500,000 column leaves exceeds 4,000,000 and is rejected.
            if ((this.m_QueryNodes.Cols.LeafCount + this.m_QueryNodes.Rows.LeafCount) > 4000000)
            {
                // The limit counts the leaves of both axes together, not each axis on its own; the
                // constructor throws an ExpressionException carrying the limit, and no instance is
                // returned.
                throw new ExpressionException("行列数太多，最大支持4000000行和列！");
            }
            // A page size of 0 is stored as 0, which RowLeafCount and ColLeafCount treat as no
            // paging; with 0 every page offset PageIndex * MaxPageRow is 0 as well, whatever the
            // page index.
            if (amaxPageRow == 0)
            {
                this.MaxPageRow = 0;
            }
            else
            {
                this.MaxPageRow = amaxPageRow;
            }
            // This runs after Init, so turning MaxDetail off for a text block without a list does
            // not undo OnlyZB or the topic handling that Init already chose under the earlier
            // value.
            if ((block.BlockType == "text") && !block.ShowList)
            {
                this.MaxDetail = false;
            }
            // PageIndex is zero-based: page 0 adds no offset in GetRelativeCol, GetRelativeRow and
            // the title methods, and page 2 with a page size of 100 starts at leaf 200.
            this.PageIndex = apageIndex;
        }

        public QueryAccess Clone()
        {
            // Clone rebuilds everything from the block, context and paging values. ZbList,
            // FormularVarList, m_ConditionDimension and any MaxDetail override are derived again,
            // not carried over.
            return new QueryAccess(this.m_context, this.m_Block, this.MaxPageRow, this.PageIndex);
        }

        /// <summary>
        /// Adds the query columns for each level and writes the resulting column indexes back into
        /// the levels and nodes, such as FieldIndex, ZBFieldIndex, FloatDimensionId and
        /// CaliberZBIndex. Detail or isSum suppresses grouping columns; Detail alone suppresses
        /// gather types.
        /// </summary>
        private void AddFieldDefines(ICommonQuery dataQuery, DummyLevels levels, bool Detail, bool isSum)
        {
            // Levels are handled from level 0 inward, and each level kind chooses its own columns:
            // caliber flags, float detail columns, split prefixes, custom expressions, field
            // columns, or one column per indicator node.
            int levelCount = levels.LevelCount;
            DefinitionsCache cache = (DefinitionsCache)CaltaFen.Nep.Context.GetRolContext(this.m_context).Instance.CompiledCache;
            for (int i = 0; i < levelCount; i++)
            {
                DummyLevel level = levels.GetLevel(i);
                // The filter values for the level. Split levels replace this list with the drag's
                // selection codes when they add the source filter.
                List<string> selects = level.GetSelects();
                if (level.isCaliber)
                {
                    Dictionary<string, LevelNode> sumNodes = level.GetSumNodes();
                    // Starts empty so that the first data node writes its flag without a leading
                    // "+".
                    string caliberExpression = "";
                    foreach (LevelNode sumNode in sumNodes.Values)
                    {
                        if (sumNode.NodeType == NodeType.Data)
                        {
                            if (string.IsNullOrEmpty(sumNode.FieldName))
                            {
                                // The caliber expression concatenates one "1"/"0" flag per field
                                // node, in the order of the sum nodes. With nodes A and B, A true
                                // and B false, it yields the text "10". A node with no field name
                                // contributes a constant "0".
                                caliberExpression = string.IsNullOrEmpty(caliberExpression) ? "0" : (caliberExpression + "+\"0\"");
                            }
                            else
                            {
                                caliberExpression = string.IsNullOrEmpty(caliberExpression) ? ("(if " + sumNode.FieldName + " then \"1\" else \"0\")") : (caliberExpression + " + (if " + sumNode.FieldName + " then \"1\" else \"0\")");
                            }
                        }
                    }
                    // One expression column serves the whole caliber level; grouping on it puts
                    // rows with the same flag text together, for example every row whose flags
                    // read "10".
                    int caliberColumn = dataQuery.AddExpressionColumn(caliberExpression);
                    this.SetFormularVarInfo(caliberExpression);

                    // In detail or sum mode the caliber column is still added and indexed, but it
                    // is not grouped on.
                    if (!Detail && !isSum)
                    {
                        ((IGroupingQuery)dataQuery).GroupingColumns.Add(caliberColumn);
                    }
                    // Every field node of the caliber level shares the one expression column, so
                    // they all store the same index.
                    foreach (LevelNode sumNode in sumNodes.Values)
                    {
                        if (sumNode.NodeType == NodeType.Data)
                        {
                            sumNode.CaliberZBIndex = caliberColumn;
                        }
                    }
                }
                else if (level.isFloatdetail)
                {
                    // With a field define the plain column is added first. For reference fields it
                    // may then be replaced, and FloatShowDetailId keeps only the last column added
                    // while the earlier ones remain in the query.
                    if (level.FieldDefine != null)
                    {
                        level.FloatShowDetailId = dataQuery.AddColumn(level.FieldDefine);
                        if (level.FieldDefine.ReferField != 0)
                        {
                            // The reference field is looked up through the text form of its id, as
                            // a field code, to learn its owner table.
                            FieldDefine referField = cache.DataDefinitions.FindFieldByCode(level.FieldDefine.ReferField.ToString());
                            EntityViewDefine defaultEntityViewByTable = this.ie.GetDefaultEntityViewByTable(referField.OwnerTableID);
                            // Key fields show the first caption field of the reference table's
                            // default view as a plain column. Non-key reference fields use a
                            // caption lookup through that view, and only when the default view
                            // exists.
                            if (cache.DataDefinitions.IsKeyField(level.FieldDefine))
                            {
                                int id = defaultEntityViewByTable.CaptionFieldsID[0];
                                FieldDefine captionField = cache.DataDefinitions.GetField(id);
                                level.FloatShowDetailId = dataQuery.AddColumn(captionField);
                            }
                            else if (defaultEntityViewByTable != null)
                            {
                                level.FloatShowDetailId = dataQuery.AddCaptionLookupColumn(level.FieldDefine, defaultEntityViewByTable.ID);
                            }
                        }
                    }
                    else
                    {
                        // Without a field define, the entity name text is used as the expression
                        // for the detail column.
                        level.FloatShowDetailId = dataQuery.AddExpressionColumn(level.EnityName);

                        this.SetFormularVarInfo(level.EnityName);

                    }
                    string expressStr = "";
                    // Joins the float dimension fields with "+" as text; non-text fields are
                    // wrapped in str(). For example, T[A] text and T[B] numeric give
                    // T[A]+str(T[B]) after the trailing "+" is removed.
                    for (int j = 0; j < level.FloatDimensionSet.Count; j++)
                    {
                        FieldDefine dimensionField = null;
                        try
                        {
                            dimensionField = cache.DataDefinitions.GetDimensionField(level.TableName, level.FloatDimensionSet[j]);
                        }
                        catch
                        {
                            // Any failure to resolve a dimension field is replaced by this
                            // message, and the inner exception is dropped.
                            throw new Exception("浮动明细指标必须在选择的浮动行指标所在区域中挑选！");
                        }
                        // Dimension ids that resolve to null add nothing to the key expression and
                        // are passed over silently.
                        if (dimensionField != null)
                        {
                            if (dimensionField.Type != FieldType.Text)
                            {
                                expressStr = expressStr + ("str(" + dimensionField.TableName + "[" + dimensionField.FieldName + "])+");
                            }
                            else
                            {
                                expressStr = expressStr + (dimensionField.TableName + "[" + dimensionField.FieldName + "]+");
                            }
                        }
                    }
                    // Removes the "+" left behind by the last appended field.
                    if (expressStr[expressStr.Length - 1] == '+')
                    {
                        expressStr = expressStr.Remove(expressStr.Length - 1);
                    }
                    int floatDimensionColumn = dataQuery.AddExpressionColumn(expressStr);

                    this.SetFormularVarInfo(expressStr);

                    // The float dimension column is grouped on in every mode, while the other
                    // level kinds skip grouping in detail or sum mode.
                    level.FloatDimensionId = floatDimensionColumn;
                    ((IGroupingQuery)dataQuery).GroupingColumns.Add(floatDimensionColumn);
                }
                else if (!level.isStatic)
                {
                    int index;
                    if (level.isSplit)
                    {
                        // The split column is the left prefix of the source field, as long as the
                        // split code. A code "0101" takes LEFT(T[F], 4).
                        string splitExpression = "LEFT(" + level.SplitSourceFieldDefine.TableName + "[" + level.SplitSourceFieldDefine.FieldName + "], " + level.SplitCode.Length.ToString() + ")";
                        index = dataQuery.AddExpressionColumn(splitExpression);

                        this.SetFormularVarInfo(splitExpression);


                        // The split source column and its selection filter are added only on the
                        // first level of a drag, that is, when the parent belongs to another drag
                        // or there is no parent. Deeper split levels of the same drag reuse that
                        // filter.
                        if ((level.Parent == null) || (level.Parent.Dragid != level.Dragid))
                        {
                            // The drag is found by the level's Dragid to reach its source field id
                            // and its selection codes.
                            QueryDragDefine splitDrag = this.m_Block.FindDragById(level.Dragid);
                            int sourceColumn = dataQuery.AddColumn(this.dc.QueryFieldDefine(splitDrag.RefFieldId));
                            // A fresh list, so the level's own selects are left alone; a drag
                            // without selection items gets an empty value list on its source
                            // column.
                            selects = new List<string>();
                            if (splitDrag.SelectItems != null)
                            {
                                foreach (QuerySelectItem selectItem in splitDrag.SelectItems)
                                {
                                    selects.Add(selectItem.Code);
                                }
                            }
                            dataQuery.SetColumnFilterValueList(sourceColumn, selects);
                        }
                        if (!Detail && !isSum)
                        {
                            ((IGroupingQuery)dataQuery).GroupingColumns.Add(index);
                        }
                        // FieldIndex points at the LEFT expression column, not at the source
                        // column that was added for the selection filter.
                        level.FieldIndex = index;
                    }
                    else if (level.isCustom)
                    {
                        index = dataQuery.AddExpressionColumn(level.TableName);

                        this.SetFormularVarInfo( level.TableName);

                        if (!Detail && !isSum)
                        {
                            ((IGroupingQuery)dataQuery).GroupingColumns.Add(index);
                        }
                        level.FieldIndex = index;
                    }
                    else if (level.FieldDefine != null)
                    {
                        // Entity levels query the entity name expression instead of the field
                        // column, and the selection filter is set on that expression column.
                        if (level.IsEntity)
                        {
                            index = dataQuery.AddExpressionColumn(level.EnityName);

                            this.SetFormularVarInfo( level.EnityName);

                            level.FieldIndex = index;
                            dataQuery.SetColumnFilterValueList(index, selects);
                            if (!Detail && !isSum)
                            {
                                ((IGroupingQuery)dataQuery).GroupingColumns.Add(index);
                            }
                        }
                        else
                        {
                            index = dataQuery.AddColumn(level.FieldDefine);
                            dataQuery.SetColumnFilterValueList(index, selects);
                            if (!Detail && !isSum)
                            {
                                ((IGroupingQuery)dataQuery).GroupingColumns.Add(index);
                            }
                            level.FieldIndex = index;
                        }
                    }
                    else if (!level.IsFieldGroup)
                    {
                        foreach (LevelNode node in level.GetLevelNodes())
                        {
                            // Nodes after the first Zy node in a level are never given columns.
                            if (node.NodeType == NodeType.Zy)
                            {
                                break;
                            }
                            // Static and child nodes are skipped but the loop carries on, unlike a
                            // Zy node, which ends it.
                            if ((node.NodeType != NodeType.Static) && (node.NodeType != NodeType.Child))
                            {
                                bool isExpressionColumn = false;
                                if (node.NodeType == NodeType.SortNo)
                                {
                                    if (this.OnlyZB)
                                    {
                                        // Sort-number columns are added only in the OnlyZB case.
                                        // Otherwise the node keeps no new index, and the code
                                        // below is skipped for it.
                                        int series = (int)node.series;
                                        index = dataQuery.AddSortNoItem(node.FieldDefine, node.Desc, series);
                                        node.ZBFieldIndex = index;
                                    }
                                }
                                else if (!node.isSum)
                                {
                                    // A unit divisor (JECS) of 0 or 1 means no scaling. Otherwise
                                    // numeric values are divided by it in an expression column, so
                                    // the column gets no gather type (isExpressionColumn).
                                    if (((node.JECS != 0.0) && (node.JECS != 1.0)) && ((node.DataType == FieldType.ExchangeRate) || (node.DataType == FieldType.Amount) || (node.DataType == FieldType.Number)))
                                    {
                                        // Data-link nodes parse FieldName as an integer link id
                                        // and add the link as a plain column. No division happens
                                        // and isExpressionColumn stays false, so the gather type
                                        // is still set.
                                        if (node.isDataLink)
                                        {
                                            DataLinkDefine dataLink = cache.ViewDefinitions.FindDataLink(int.Parse(node.FieldName));
                                            index = dataQuery.AddColumn(dataLink);
                                        }
                                        else if (node.isExp)
                                        {
                                            // FieldName "X" with JECS 1000 gives the column
                                            // "X/1000".
                                            string expression = node.FieldName + "/" + node.JECS.ToString();
                                            index = dataQuery.AddExpressionColumn(expression);

                                            this.SetFormularVarInfo(expression);

                                            isExpressionColumn = true;
                                        }
                                        else if (level.EliminationDimension && node.HasNoDimension)
                                        {
                                            string[] expressionParts = new string[] { node.FieldDefine.TableName, "[", node.FieldDefine.FieldName, ",序号=+] /", node.JECS.ToString() };
                                            string expression = string.Concat(expressionParts);
                                            index = dataQuery.AddExpressionColumn(expression);

                                            this.SetFormularVarInfo( expression);

                                            isExpressionColumn = true;
                                        }
                                        else
                                        {
                                            // A field T[F] with JECS 10000 gives the text "T[F]
                                            // /10000".
                                            string expression = node.FieldDefine.TableName + "[" + node.FieldDefine.FieldName + "] /" + node.JECS.ToString();
                                            index = dataQuery.AddExpressionColumn(expression);

                                            this.SetFormularVarInfo( expression);

                                            isExpressionColumn = true;
                                        }
                                    }
                                    else if (node.isSql)
                                    {
                                        FieldDefine globalField;
                                        if (node.globalFieldSet.Count > 0)
                                        {
                                            int fieldColumn;
                                            // "{0}" is replaced by the table alias of the first
                                            // global field and "{1}" by that of the last. If only
                                            // "{1}" appears, the last field is used.
                                            if (node.FieldName.Contains("{0}"))
                                            {
                                                globalField = this.dc.QueryFieldDefine(node.globalFieldSet.ElementAt<int>(0));
                                                // The global field is added as its own column first,
                                                // and the alias is then asked for by that column's
                                                // index; the extra column stays in the query.
                                                fieldColumn = dataQuery.AddColumn(globalField);
                                                string tableAlias = dataQuery.QueryTableAlias(this.Context, fieldColumn);
                                                if (!string.IsNullOrEmpty(tableAlias))
                                                {
                                                    string content = node.FieldName.Replace("{0}", tableAlias);
                                                    index = dataQuery.AddCustomSqlColumn(content, node.DataType, 0);
                                                }
                                                else
                                                {
                                                    // When no alias can be resolved, the column is an
                                                    // SQL expression that yields null, so the cell stays
                                                    // empty instead of the query failing.
                                                    index = dataQuery.AddCustomSqlColumn(" (case when 1!=1 then 1 end) ", FieldType.Number, 0);
                                                }
                                            }
                                            else if (node.FieldName.Contains("{1}"))
                                            {
                                                globalField = this.dc.QueryFieldDefine(node.globalFieldSet.ElementAt<int>(node.globalFieldSet.Count - 1));
                                                fieldColumn = dataQuery.AddColumn(globalField);
                                                string tableAlias = dataQuery.QueryTableAlias(this.Context, fieldColumn);
                                                if (!string.IsNullOrEmpty(tableAlias))
                                                {
                                                    string content = node.FieldName.Replace("{1}", tableAlias);
                                                    index = dataQuery.AddCustomSqlColumn(content, node.DataType, 0);
                                                }
                                                else
                                                {
                                                    index = dataQuery.AddCustomSqlColumn(" (case when 1!=1 then 1 end) ", FieldType.Number, 0);
                                                }
                                            }
                                            else
                                            {
                                                // Without a placeholder the SQL text is used
                                                // unchanged, with the node's own data type.
                                                index = dataQuery.AddCustomSqlColumn(node.FieldName, node.DataType, 0);
                                            }
                                        }
                                        else
                                        {
                                            // A SQL node without global fields gets the
                                            // null-yielding column, typed as a number.
                                            index = dataQuery.AddCustomSqlColumn(" (case when 1!=1 then 1 end) ", FieldType.Number, 0);
                                        }
                                    }

                                    else if (node.isExp)
                                    {
                                        index = dataQuery.AddExpressionColumn(node.FieldName);

                                        this.SetFormularVarInfo( node.FieldName);
                                    }
                                    else if (level.EliminationDimension && node.HasNoDimension)
                                    {
                                        string expression = node.FieldDefine.TableName + "[" + node.FieldDefine.FieldName + ",序号=+]";
                                        index = dataQuery.AddExpressionColumn(expression);

                                        this.SetFormularVarInfo( expression);

                                        isExpressionColumn = true;
                                    }
                                    else
                                    {
                                        if (node.FieldDefine.Type == FieldType.EntityDimension)
                                        {
                                            // Entity-dimension fields get an empty text column,
                                            // but they keep a gather type.
                                            index = dataQuery.AddExpressionColumn("\"\"");
                                        }
                                        else if (!(!Detail ? (!Detail && !(!this.CheckGatherFieldType(node.FieldDefine.Type))) : true))
                                        {
                                            index = dataQuery.AddExpressionColumn("\"\"");
                                            isExpressionColumn = true;
                                        }
                                        else
                                        {
                                            index = dataQuery.AddColumn(node.FieldDefine);
                                        }
                                        // RefZbIndex keeps the base column index before any
                                        // reference replacement below changes index.
                                        node.RefZbIndex = index;
                                        // Reference fields shown by enum style are replaced either
                                        // by "code|caption" text (empty codes are left as is) or,
                                        // for Caption style, by a caption lookup. Key fields are
                                        // excluded.
                                        if (((node.RefField != null) && (node.EnumStyle != DataLinkEnumStyle.None)) && !node.IsKeyField)
                                        {
                                            EntityViewDefine refEntityView = this.ie.GetDefaultEntityViewByTable(node.RefField.OwnerTableID);
                                            if (refEntityView == null)
                                            {
                                                throw new Exception(string.Format("找不到{0}对应的视图", node.FieldDefine.Title));
                                            }
                                            string captionExpression = "caption(" + node.FieldDefine.TableName + "[" + node.FieldDefine.FieldName + "])";
                                            string codeAndCaptionExpression = "if str(" + node.FieldDefine.TableName + "[" + node.FieldDefine.FieldName + "]) = \"\" then " + node.FieldDefine.TableName + "[" + node.FieldDefine.FieldName + "] else " + node.FieldDefine.TableName + "[" + node.FieldDefine.FieldName + "]+\"|\"+" + captionExpression;
                                            // A node code "01" whose caption is "North" shows as
                                            // "01|North"; an empty code shows the empty code
                                            // alone.
                                            if (node.EnumStyle != DataLinkEnumStyle.Caption)
                                            {
                                                index = dataQuery.AddExpressionColumn(codeAndCaptionExpression);

                                                this.SetFormularVarInfo( codeAndCaptionExpression);

                                                isExpressionColumn = true;
                                            }
                                            else
                                            {
                                                // A caption lookup column is not marked as an
                                                // expression, so it keeps a gather type in grouping
                                                // mode.
                                                index =dataQuery.AddCaptionLookupColumn(node.FieldDefine, refEntityView.ID);
                                            }
                                        }
                                    }
                                    // ZBFieldIndex receives the final index, which is the
                                    // replacement column whenever a reference style applied.
                                    node.ZBFieldIndex = index;
                                    if (node.GatherType == FieldGatherType.Recount)
                                    {
                                        // Recount produces a count, so the node is retyped as a
                                        // number whatever its source type.
                                        node.DataType = FieldType.Number;
                                    }
                                    level.setFullNodeQueryIndex(node);
                                    // Expression-built columns (isExpressionColumn set) get no gather type. Only
                                    // plain columns in grouping mode do.
                                    if (!Detail && !isExpressionColumn)
                                    {
                                        ((IGroupingQuery)dataQuery).SetGatherType(index, node.GatherType);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The field types that may be aggregated in grouping mode. Any other type is blanked out
        /// by AddFieldDefines.
        /// </summary>
        private bool CheckGatherFieldType(FieldType fieldType)
        {
            // Seven types pass, Text among them, so grouped text columns keep their gather type
            // instead of being blanked.
            return (((((((fieldType == FieldType.Text) || (fieldType == FieldType.Number)) || (fieldType == FieldType.Percent)) || (fieldType == FieldType.Price)) || (fieldType == FieldType.Quantity)) || (fieldType == FieldType.Amount)) || (fieldType == FieldType.ExchangeRate));
        }

        /// <summary>
        /// Records every formula variable referenced by the expression, keyed by variable code. The
        /// first definition seen for a code wins, and variables unknown to the default task are
        /// skipped.
        /// </summary>
        private void SetFormularVarInfo(string expressstr)
        {
            // The task id is read on each call; with no task it is 0, and variables are then
            // looked up under task 0.
            int defaultTaskId = this.GetDefaultTaskId();
            if (!string.IsNullOrEmpty(expressstr)) {

                // A new checker is built for each call, for the default task; the parsed
                // expression is used only for its list of variable codes.
                IFormulaSyntaxChecker checker = DefaultDataAccessProvider.NewFormulaSyntaxChecker(m_context, defaultTaskId, 0);

                Expression content = checker.GetParserExpression(expressstr);

                // A null parse result or a null code list adds nothing.
                if (content != null && content.VarCodes != null)
                {
                    var codes = content.VarCodes;

                    IFormulaVarDao dao = FormulaVarManagerFactory.NewInstance().GetRuntimeController();

                    foreach (string code in codes)
                    {
                        FormulaVarDefine d = dao.GetVar(code, defaultTaskId);
                         
                        // The stored entry is a new QueryFormularVarDefine built from the fetched
                        // definition's id, title, code, type, initial value and enum id.
                        if (d!=null && !FormularVarList.ContainsKey( d.VarCode ))
                        {
                            FormularVarList.Add(d.VarCode, new QueryFormularVarDefine() {
                                ID =d.ID,
                                EnumIdNumber = d.EnumIdNumber,
                                InitVal = d.InitVal,
                                Title = d.Title,
                                VarCode = d.VarCode,
                                VarType = d.VarType
                            });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the summary grouping query. Both axes are added with isSum, so no grouping
        /// columns are added and the result aggregates to a total under the combined filters.
        /// </summary>
        public ICommonQuery GetMXSumQuery(List<LevelNode> nodes)
        {
            ICommonQuery query;
            // History queries use the history grouping query. Neither kind hooks BeforeExcuteEvent
            // here, unlike the history kinds in GetDataQuery.
            if (this.IsHistoryQuery)
            {
                query = DefaultDataAccessProvider.NewHistoryGroupingQuery(this.m_context);
            }
            else
            {
                query = DefaultDataAccessProvider.NewGroupingQuery(this.m_context);
            }
            // Detail is false here, so plain value columns still receive their gather types and
            // are totalled. Rows are added before columns whatever the paging axis.
            this.AddFieldDefines(query, this.Rows, false, true);
            this.AddFieldDefines(query, this.Cols, false, true);
            // The filter order is query condition AND block condition AND sum range, then the
            // relation and drag conditions. Each non-empty part is wrapped in parentheses.
            query.RowFilter = this.m_Block.QueryInfo.Condition;
            if (!string.IsNullOrEmpty(query.RowFilter))
            {
                if (!string.IsNullOrEmpty(this.m_Block.BlockCondition))
                {
                    query.RowFilter = "(" + query.RowFilter + ") and (" + this.m_Block.BlockCondition + ")";
                }
            }
            else
            {
                query.RowFilter = this.m_Block.BlockCondition;
            }
            if (!string.IsNullOrEmpty(this.m_Block.SumRange))
            {
                if (!string.IsNullOrEmpty(query.RowFilter))
                {
                    query.RowFilter = "(" + query.RowFilter + ") and (" + this.m_Block.SumRange + ")";
                }
                else
                {
                    query.RowFilter = this.m_Block.SumRange;
                }
            }
            // The block's own condition drags are applied with the relation condition. The
            // query-level drags are then applied again with relation = true, so the relation
            // condition is ANDed a second time.
            this.SetQueryCondition(query, this.m_Block.GetContionDrags(), true);
            // The query-level drags are copied into a list because SetQueryCondition takes a List.
            List<QueryDragDefine> dragdefines = new List<QueryDragDefine>();
            for (int i = 0; i < this.m_Block.QueryInfo.ConditionDrags.Length; i++)
            {
                dragdefines.Add(this.m_Block.QueryInfo.ConditionDrags[i]);
            }
            this.SetQueryCondition(query, dragdefines, true);
            // When the query names tasks, the first one becomes the default task.
            if (this.Block.QueryInfo.TaskIds.Count<int>() > 0)
            {
                query.DefaultTaskId = this.Block.QueryInfo.TaskIds[0];
            }

            // Variables in the filter are collected only after all conditions have been combined
            // into it.
            this.SetFormularVarInfo( query.RowFilter);

            return query;
        }

        /// <summary>
        /// The block's own cell takes precedence. Merged related blocks are searched in order only
        /// when it has none, and null is returned if none has the cell.
        /// </summary>
        public QueryGridCell2 GetGridCell(string key) {

            QueryGridCell2 gridCell = this.Block.GetGridCell(key);

            if (gridCell == null)
            {
                foreach (IQueryBlock mBlock in this.Block.MergedRelatedblocks)
                {
                    gridCell = mBlock.GetGridCell(key);
                    if (gridCell != null)
                    {
                        return gridCell;
                    }
                }
            }
            return gridCell;

        }

        /// <summary>
        /// Builds the filter text from the visible drags. The connector of the previous drag is
        /// written before the current one. "In" drags become column value filters on the query, and
        /// the field define carries over from earlier drags when a drag sets none.
        /// </summary>
        public string GetDragCondition(List<QueryDragDefine> dragdefines, ICommonQuery query)
        {
            StringBuilder builder = new StringBuilder();
            // fieldDefine and selects live across iterations, so a data-link drag whose table has
            // no business key reuses the field resolved for an earlier drag.
            FieldDefine fieldDefine = null;
            List<string> selects = new List<string>();
            QueryDragDefine previousDrag = null;
            foreach (QueryDragDefine drag in dragdefines)
            {
                if (!drag.HideDrag)
                {
                    if (previousDrag != null)
                    {
                        // The connector belongs to the previous drag. Field drags A (Greater,
                        // value 5, postpose OR) and B (Equal, value x) give T[A]>"5" or T[B]="x".
                        builder.Append(this.QueryPostposetoStr(previousDrag.postpose));
                    }
                    if (drag.DragType == QueryDragType.Field)
                    {
                        fieldDefine = this.dc.QueryFieldDefine(drag.RefFieldId);
                        if (fieldDefine == null)
                        {
                            throw new ArgumentException(string.Format("指标{0}不存在", drag.RefFieldId));
                        }
                    }
                    else if (drag.DragType == QueryDragType.DataLink)
                    {
                        IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
                        IEntityViewRuntimeController viewController = manager.GetEntityViewRuntimeController();
                        EntityViewDefine entityView = viewController.QueryEntityView(drag.ViewId);
                        TableDefine tableDefine = this.dc.QueryTableDefine(entityView.TableID);
                        // The first business key field stands for the data-link table; without
                        // one, fieldDefine keeps its earlier value.
                        if (tableDefine.BizKeyFieldCount > 0)
                        {
                            fieldDefine = this.dc.QueryFieldDefine(tableDefine.BizKeyFieldsID[0]);
                        }
                        if (fieldDefine == null)
                        {
                            throw new ArgumentException(string.Format("指标{0}不存在", drag.Title));
                        }
                    }
                    // "In" drags filter by a value list on an added column instead of adding text.
                    // They never become previousDrag, so they supply no connector.
                    if (drag.Prepose == QueryPreposeType.In)
                    {
                        if (fieldDefine == null)
                        {
                            throw new ArgumentException(string.Format("指标{0}不存在", drag.RefFieldId));
                        }
                        int filterColumn = query.AddColumn(fieldDefine);
                        selects = new List<string>();
                        foreach (QuerySelectItem selectItem in drag.SelectItems)
                        {
                            selects.Add(selectItem.Code);
                        }
                        query.SetColumnFilterValueList(filterColumn, selects);
                    }
                    else
                    {
                        if (drag.EnumSplit)
                        {
                            foreach (QueryLevelDefine enumLevel in drag.GetEnumLevelSelectedByDrag())
                            {
                            }
                            // Enum-split drags add no condition text, and previousDrag is not updated,
                            // so they do not supply a connector.
                            continue;
                        }
                        // A drag without a selection code adds no text and does not become
                        // previousDrag.
                        if (!string.IsNullOrEmpty(drag.SelectCode))
                        {
                            string selectCode = drag.SelectCode;
                            if (drag.DragType == QueryDragType.DataLink)
                            {
                                IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
                                IEntityViewRuntimeController viewController = manager.GetEntityViewRuntimeController();
                                EntityViewDefine entityView = viewController.QueryEntityView(drag.ViewId);
                                TableDefine tableDefine = this.dc.QueryTableDefine(entityView.TableID);
                                if (tableDefine.BizKeyFieldCount > 0)
                                {
                                    fieldDefine = this.dc.QueryFieldDefine(tableDefine.BizKeyFieldsID[0]);
                                }
                                if (fieldDefine == null)
                                {
                                    throw new ArgumentException(string.Format("指标{0}不存在", drag.Title));
                                }
                                DefinitionsCache cache = (DefinitionsCache)CaltaFen.Nep.Context.GetRolContext(this.m_context).Instance.CompiledCache;
                                DimensionSet fieldDimensions = cache.DataDefinitions.GetFieldDimensions(fieldDefine.ID);
                                string dimensionValue = selectCode;
                                // Text key values are quoted in the dimension string: dimension D
                                // and code 2023 on a text key give D:"2023".
                                if (fieldDefine.Type == FieldType.Text)
                                {
                                    dimensionValue = '"' + selectCode + '"';
                                }
                                // Remembers the last data-link selection as "dimension:value",
                                // with text values quoted. GetDimension appends it to every cell
                                // dimension.
                                this.m_ConditionDimension = fieldDimensions[0] + ":" + dimensionValue;
                                if (drag.postpose != QueryPostposeType.OR)
                                {
                                    // An equal or unknown comparison not joined by OR becomes a
                                    // master key instead of filter text. The connector already
                                    // written for it is removed again so that no dangling
                                    // "and"/"or" is left.
                                    if ((drag.Prepose == QueryPreposeType.Equal) || (drag.Prepose == QueryPreposeType.Unknown))
                                    {
                                        if (query.MasterKeys == null)
                                        {
                                            query.MasterKeys = new NameValueSet();
                                        }
                                        // The raw code, unquoted, is stored under the first
                                        // dimension of the key field.
                                        query.MasterKeys[fieldDimensions[0]] = selectCode;
                                        if (previousDrag != null)
                                        {
                                            string connector = this.QueryPostposetoStr(previousDrag.postpose);
                                            // previousDrag stays the earlier drag, so the next
                                            // drag writes that drag's connector again. Drags A, a
                                            // master-key drag B, then C still give A and C.
                                            builder.Remove(builder.Length - connector.Length, connector.Length);
                                        }
                                        continue;
                                    }
                                }
                                // Other data-link comparisons use the drag's Code with the value
                                // always quoted: Code P, Greater and code 2023 give P>"2023".
                                builder.Append(drag.Code + this.PreposeToStr(drag.Prepose));
                                builder.Append('"' + selectCode + '"');
                            }
                            else if (drag.DragType == QueryDragType.Field)
                            {
                                // Field drags quote the value whatever the field type: T[F],
                                // LessEqual and 10 give T[F]<="10".
                                builder.Append(((fieldDefine.TableName + "[" + fieldDefine.FieldName + "]") + this.PreposeToStr(drag.Prepose)));
                                builder.Append('"' + selectCode + '"');
                            }
                            else if (drag.DragType == QueryDragType.Caliber)
                            {
                                // A caliber drag appends its stored formula unchanged; the drag's
                                // comparison type is not used.
                                IRunTimeQueryController queryRuntimeController = QueryCacheFactory.GetAuthQueryController(this.m_context);
                                CaliberItem caliberItem = queryRuntimeController.QueryCaliberItemById(int.Parse(drag.SelectCode));
                                builder.Append(caliberItem.Formula);
                            }
                            else if (drag.DragType == QueryDragType.Param)
                            {
                                string paramExpression = drag.SelectList[0];
                                // a fixed filter of the summary detail page (DefaultFieldSelect) names its expression alone
                                string fixedExpression = drag.SelectList.Length > 1 ? drag.SelectList[1] : null;
                                string paramValue = drag.SelectCode;
                                if (!string.IsNullOrEmpty(fixedExpression))
                                {
                                    // With a fixed expression the compared value is the drag's
                                    // SelectTitle instead of its SelectCode.
                                    paramExpression = fixedExpression;
                                    paramValue = drag.SelectTitle;
                                }
                                builder.Append(paramExpression);
                                builder.Append(this.PreposeToStr(drag.Prepose));
                                DataAssistImpl impl = new DataAssistImpl(this.m_context);
                                // Task 0 is used when the query has no task, to judge the
                                // expression's result type.
                                int taskID = (this.m_Block.QueryInfo.TaskIds.Count<int>() > 0) ? this.m_Block.QueryInfo.TaskIds[0] : 0;
                                // The result type of the expression under the task decides the
                                // quoting below; a Number result with value 5 and Greater gives
                                // the expression followed by >5.
                                FieldType type = impl.JudegExpressionResultType(taskID, paramExpression);
                                // Text values are double-quoted, and date and percent values
                                // single-quoted; other types are inlined as they stand.
                                switch (type)
                                {
                                    case FieldType.Text:
                                        builder.Append("\"" + paramValue + "\"");
                                        break;

                                    case FieldType.DateTime:
                                        builder.Append("'" + paramValue + "'");
                                        break;

                                    case FieldType.Percent:
                                        builder.Append("'" + paramValue + "'");
                                        break;

                                    default:
                                        builder.Append(paramValue);
                                        break;
                                }
                            }
                            // Only drags that reach this point, with a selection code and no early
                            // continue, provide the connector for the next visible drag.
                            previousDrag = drag;
                        }
                    }
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Columns up to RowLevelCount are row headers and give negative or zero results. Data
        /// columns are offset by the page only when paging is by column. For example, RowLevelCount
        /// 2, col 5, PageIndex 1 and MaxPageRow 100 give 5-2-1+100 = 102.
        /// </summary>
        public int GetRelativeCol(int col)
        {
            // Grid columns are 1-based: with RowLevelCount 2, columns 1 and 2 give -2 and -1, and
            // column 3 gives 0, the first leaf. Callers test for values of 0 or more.
            bool isHeader = col <= this.RowLevelCount;
            col = col - this.RowLevelCount - 1;
            return ((this.PageDirect == PageDirect.ColDirect) && !isHeader) ? (col + (this.PageIndex * this.MaxPageRow)) : col;
        }

        /// <summary>
        /// Same mapping for rows: rows up to ColLevelCount are headers, and the page offset applies
        /// only for row paging. For example, ColLevelCount 1, row 3, page 0 gives 1.
        /// </summary>
        public int GetRelativeRow(int row)
        {
            bool isHeader = row <= this.ColLevelCount;
            row = row - this.ColLevelCount - 1;
            // Under column paging rows get no offset, and header rows keep their negative value.
            return ((this.PageDirect == PageDirect.RowDirect) && !isHeader) ? (row + (this.PageIndex * this.MaxPageRow)) : row;
        }

        /// <summary>
        /// Joins the row and column leaf dimensions and the condition dimension with commas, then
        /// braces them, as in "{r,c,d}". The result is empty when none exists.
        /// </summary>
        public string GetDimension(int col, int row)
        {
            int relativeCol = this.GetRelativeCol(col);
            int relativeRow = this.GetRelativeRow(row);
            string rowDimension = "";
            // Header rows (negative values) and missing leaves give no row part.
            if (relativeRow >= 0)
            {
                LevelNode rowLeaf = this.Rows.GetLeafNode(relativeRow);
                if (rowLeaf != null)
                {
                    rowDimension = rowLeaf.Dimension;
                }
            }
            string colDimension = "";
            if (relativeCol >= 0)
            {
                LevelNode colLeaf = this.Cols.GetLeafNode(relativeCol);
                if (colLeaf != null)
                {
                    colDimension = colLeaf.Dimension;
                }
            }
            string content;
            if (!string.IsNullOrEmpty(rowDimension) && !string.IsNullOrEmpty(colDimension))
            {
                // Row dimension "A:1", column dimension "B:2" and condition dimension P:"2023"
                // give {A:1,B:2,P:"2023"}.
                content = rowDimension + "," + colDimension;
            }
            else
            {
                content = rowDimension + colDimension;
            }
            if (!string.IsNullOrEmpty(this.m_ConditionDimension))
            {
                if (!string.IsNullOrEmpty(content))
                {
                    content = content + "," + this.m_ConditionDimension;
                }
                else
                {
                    content = this.m_ConditionDimension;
                }
            }
            if (!string.IsNullOrEmpty(content))
            {
                content = "{" + content + "}";
            }
            return content;
        }

        /// <summary>
        /// With split null only the given level's title is returned. Otherwise the titles of levels
        /// 0..levelid are joined with split, skipping field levels whose drag has exactly one
        /// selection. The page offset applies only under row paging.
        /// </summary>
        public string GetRowTitle(int levelid, int rowid, string split)
        {
            int id = rowid;
            if (this.PageDirect == PageDirect.RowDirect)
            {
                // Title ids index nodes in a level across all pages, so the page start is added:
                // page 2 of size 50 and row 3 give node 103.
                id = (this.PageIndex * this.MaxPageRow) + rowid;
            }
            if (split == null)
            {
                return this.QueryNodes.Rows.GetLevel(levelid).GetNode(id).Title;
            }
            DummyLevel level = null;
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i <= levelid; i++)
            {
                level = this.QueryNodes.Rows.GetLevel(i);
                // Levels Region (three selections) and Year (a field drag with one selection) with
                // split "/" give only the Region title; with two Year selections they give, for
                // example, "North/2023".
                if (!level.IsField || (this.Block.FindDragById(level.Dragid).SelectItems.Length != 1))
                {
                    if (builder.Length > 0)
                    {
                        builder.Append(split);
                    }
                    builder.Append(level.GetNode(id).Title);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Mirrors GetRowTitle for column levels: the page offset applies only under column paging,
        /// and a null split returns the title of that one level.
        /// </summary>
        public string GetColTitle(int levelid, int colid, string split)
        {
            int id = colid;
            if (this.PageDirect == PageDirect.ColDirect)
            {
                id = (this.PageIndex * this.MaxPageRow) + colid;
            }
            if (split == null)
            {
                return this.QueryNodes.Cols.GetLevel(levelid).GetNode(id).Title;
            }
            DummyLevel level = null;
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i <= levelid; i++)
            {
                level = this.QueryNodes.Cols.GetLevel(i);
                if (!level.IsField || (this.Block.FindDragById(level.Dragid).SelectItems.Length != 1))
                {
                    if (builder.Length > 0)
                    {
                        builder.Append(split);
                    }
                    builder.Append(level.GetNode(id).Title);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Collects one CellInfo for each drag-backed ancestor of the cell's row leaf, then of its
        /// column leaf; header positions and missing leaves add nothing for that axis.
        /// </summary>
        public CellInfos GetCellInfos(int col, int row)
        {
            CellInfos infos = new CellInfos();
            int relativeCol = this.GetRelativeCol(col);
            int relativeRow = this.GetRelativeRow(row);
            if (relativeRow >= 0)
            {
                LevelNode rowNode = this.Rows.GetLeafNode(relativeRow);
                if (rowNode != null)
                {
                    while (rowNode != null)
                    {
                        // Walks from the leaf up to the root, so the drag infos are added deepest
                        // first. Levels without a drag (Dragid <= 0) are skipped, and only row
                        // data-link codes get the "_" prefix.
                        if (rowNode.Name != "Root")
                        {
                            CellInfo rowDragInfo = new CellInfo();
                            rowDragInfo.Code = rowNode.FieldName;
                            if (rowNode.isDataLink)
                            {
                                rowDragInfo.Code = '_' + rowNode.FieldName;
                            }
                            rowDragInfo.Title = rowNode.Title;
                            rowDragInfo.Name = rowNode.Name;
                            rowDragInfo.Node = rowNode;
                            // The level is found by the node's Level number, and its Dragid
                            // decides whether the info is kept.
                            DummyLevel rowLevel = this.Rows.GetLevel(rowNode.Level);
                            rowDragInfo.Level = rowLevel;
                            rowDragInfo.Direct = PageDirect.RowDirect;
                            if (rowLevel.Dragid > 0)
                            {
                                infos.AddDragInfo(rowDragInfo);
                            }
                        }
                        rowNode = rowNode.ParentNode;
                    }
                }
            }
            if (relativeCol >= 0)
            {
                // Column codes are the plain FieldName, data-link nodes included.
                LevelNode colNode = this.Cols.GetLeafNode(relativeCol);
                if (colNode != null)
                {
                    while (colNode != null)
                    {
                        if (colNode.Name != "Root")
                        {
                            CellInfo colDragInfo = new CellInfo();
                            colDragInfo.Code = colNode.FieldName;
                            colDragInfo.Title = colNode.Title;
                            colDragInfo.Name = colNode.Name;
                            colDragInfo.Node = colNode;
                            DummyLevel colLevel = this.Cols.GetLevel(colNode.Level);
                            colDragInfo.Level = colLevel;
                            colDragInfo.Direct = PageDirect.ColDirect;
                            if (colLevel.Dragid > 0)
                            {
                                infos.AddDragInfo(colDragInfo);
                            }
                        }
                        colNode = colNode.ParentNode;
                    }
                }
            }
            return infos;
        }

        /// <summary>
        /// Returns "rowName|colName". Inside the header area a part becomes "表头:" plus the name of
        /// the node on that header level.
        /// </summary>
        public string GetName(int col, int row)
        {
            int relativeCol = this.GetRelativeCol(col);
            int relativeRow = this.GetRelativeRow(row);
            string colName = "";
            if (relativeCol >= 0)
            {
                LevelNode colLeaf = this.Cols.GetLeafNode(relativeCol);
                if (colLeaf != null)
                {
                    colName = colLeaf.Name;
                }
            }
            else
            {
                // In the header column area the part names the row level under that grid column:
                // column 2 on a data row gives "表头:" followed by the name of that row's node on
                // row level 1.
                colName = "表头:";
                if ((relativeRow >= 0) && (col > 0))
                {
                    DummyLevel rowLevel = this.Rows.GetLevel(col - 1);
                    if (rowLevel != null)
                    {
                        LevelNode rowHeaderNode = rowLevel.GetNode(relativeRow);
                        if (rowHeaderNode != null)
                        {
                            colName = colName + rowHeaderNode.Name;
                        }
                    }
                    else
                    {
                        colName = "表头";
                    }
                }
            }
            string rowName = "";
            if (relativeRow >= 0)
            {
                LevelNode rowLeaf = this.Rows.GetLeafNode(relativeRow);
                if (rowLeaf != null)
                {
                    rowName = rowLeaf.Name;
                }
            }
            else
            {
                rowName = "表头:";
                if ((relativeCol >= 0) && (row > 0))
                {
                    // Header rows mirror this with column level row - 1 and the cell's relative
                    // column.
                    DummyLevel colLevel = this.Cols.GetLevel(row - 1);
                    if (colLevel != null)
                    {
                        LevelNode colHeaderNode = colLevel.GetNode(relativeCol);
                        if (colHeaderNode != null)
                        {
                            rowName = rowName + colHeaderNode.Name;
                        }
                    }
                    else
                    {
                        rowName = "表头:";
                    }
                }
            }
            // A data cell gives the two leaf names, as in "R1|C2".
            return (rowName + "|" + colName);
        }

        public LevelNode GetNode(int col, int row)
        {
            int relativeCol = this.GetRelativeCol(col);
            int relativeRow = this.GetRelativeRow(row);
            LevelNode leafNode = null;
            // The axis that is not paged may be replaced by the related levels of the leaf on the
            // paged axis, so each leaf can carry its own set of cross nodes.
            if (this.PageDirect == PageDirect.RowDirect)
            {
                DummyLevels cols = this.Cols;
                if (relativeRow >= 0)
                {
                    LevelNode rowLeaf = this.Rows.GetLeafNode(relativeRow);
                    if ((rowLeaf != null) && (rowLeaf.RelatedLevels != null))
                    {
                        cols = rowLeaf.RelatedLevels;
                    }
                }
                if (relativeCol >= 0)
                {
                    // Header positions on this axis leave the result null.
                    leafNode = cols.GetLeafNode(relativeCol);
                }
            }
            else
            {
                DummyLevels rows = this.Rows;
                if (relativeCol >= 0)
                {
                    LevelNode colLeaf = this.Cols.GetLeafNode(relativeCol);
                    if ((colLeaf != null) && (colLeaf.RelatedLevels != null))
                    {
                        rows = colLeaf.RelatedLevels;
                    }
                }
                if (relativeRow >= 0)
                {
                    leafNode = rows.GetLeafNode(relativeRow);
                }
            }
            return leafNode;
        }

        /// <summary>
        /// Parent relations are resolved first, recursively, and joined with " and ". Passing a
        /// query also applies the related block's condition drags to that query.
        /// </summary>
        public string GetRelationCondition(ICommonQuery query, RelationObject ro)
        {
            if (ro == null)
            {
                return "";
            }
            StringBuilder builder = new StringBuilder("");
            if (ro.Parent != null)
            {
                // Parent relations are resolved first, so their conditions come before this one's
                // in the text.
                builder.Append(this.GetRelationCondition(query, ro.Parent));
                if (builder.Length != 0)
                {
                    builder.Append(" and ");
                }
            }
            QueryNodes relation = (QueryNodes)ro.Relation;
            // The row id is matched exactly on row levels down to ro.Col, and the column id on
            // column levels down to ro.Row; only levels whose drag is in ro.RelationDrags add
            // conditions.
            string rowCondition = this.GetLevelRelationCondition(ro.RowId, ro.Col, relation.Rows, ro.RelationDrags);
            // A row part T[R]="01" and a column part T[Y]=2023 give T[R]="01" and T[Y]=2023.
            builder.Append(rowCondition);
            string colCondition = this.GetLevelRelationCondition(ro.ColId, ro.Row, relation.Cols, ro.RelationDrags);
            if (!string.IsNullOrEmpty(colCondition))
            {
                if (!string.IsNullOrEmpty(rowCondition))
                {
                    builder.Append(" and ");
                }
                builder.Append(colCondition);
            }
            if (query != null)
            {
                // relation false makes this call add only the related block's drag conditions, not
                // a relation condition, and it changes query.RowFilter while the returned text is
                // still being built.
                this.SetQueryCondition(query, ro.RelationBlock.GetContionDrags(), false);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Builds the main query: columns first, then the filter, then sorting, so "In" filter
        /// columns and order-by items come after the axis and grid columns.
        /// </summary>
        public ICommonQuery GetDataQuery(string dataAreaCode)
        {
            ICommonQuery query;
            // History and detail choose between four query kinds. Only the history kinds hook
            // BeforeExcuteEvent, and GetRelatedFields always returns false.
            if (this.IsHistoryQuery && !this.MaxDetail)
            {
                query = DefaultDataAccessProvider.NewHistoryGroupingQuery(this.m_context);
                ((IGroupingQuery)query).BeforeExcuteEvent += new BeforeGroupExcuteHandler(this.GetRelatedFields);
            }
            else if (this.IsHistoryQuery)
            {
                query = DefaultDataAccessProvider.NewHistoryDataQuery(this.m_context);
                ((IDataQuery)query).BeforeExcuteEvent += new BeforeExcuteHandler(this.GetRelatedFields);
            }
            else if (this.MaxDetail)
            {
                query = DefaultDataAccessProvider.NewDataQuery(this.m_context);
            }
            else
            {
                query = DefaultDataAccessProvider.NewGroupingQuery(this.m_context);
            }
            query.DataAreaCode = dataAreaCode;
            // The axis that is paged is added first, so its columns come before the other axis in
            // the query.
            if (this.m_PageDirect == PageDirect.ColDirect)
            {
                this.AddFieldDefines(query, this.m_QueryNodes.Cols, this.MaxDetail, false);
                this.AddFieldDefines(query, this.m_QueryNodes.Rows, this.MaxDetail, false);
            }
            else
            {
                this.AddFieldDefines(query, this.m_QueryNodes.Rows, this.MaxDetail, false);
                this.AddFieldDefines(query, this.m_QueryNodes.Cols, this.MaxDetail, false);
            }
            // Grid fields are added only when the grid has at least one cell; the loops go by
            // column, then by row.
            if ((this.Block.GridField != null) && ((this.Block.GridField.RowCount * this.Block.GridField.ColCount) >= 1))
            {
                IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
                IDataDefinitionsRuntimeController controller = manager.GetRuntimeController();
                for (int i = 0; i < this.Block.GridField.ColCount; i++)
                {
                    for (int j = 0; j < this.Block.GridField.RowCount; j++)
                    {
                        int columnIndex;
                        QuerySelectItem field = this.Block.GridField.GetField(j, i);
                        FieldDefine define = null;
                        try
                        {
                            // A code that is not a field id is taken as an expression column.
                            define = controller.QueryFieldDefine(int.Parse(field.Code));
                        }
                        catch
                        {
                            define = null;
                        }
                        if (define != null)
                        {
                            columnIndex = query.AddColumn(define);
                        }
                        else
                        {
                            columnIndex = query.AddExpressionColumn(field.Code);
                        }
                        // Keys have the form "COL_iROW_j". Dictionary.Add rejects a repeated key,
                        // so each instance can fill ZbList only once.
                        this.ZbList.Add(("COL_" + i.ToString()) + "ROW_" + j.ToString(), columnIndex);
                    }
                }
            }
            // Runs after the columns, so the filter and any master keys are set on a query that
            // already holds the axis and grid columns.
            this.SetQueryCondition(query);
            this.SetSortField(query);
            // Grouping kinds take original values; detail queries are not grouping queries and
            // skip this.
            if (!this.MaxDetail)
            {
                ((IGroupingQuery)query).SummarizingMethod = SummarizingMethod.OriginalValue;
            }
            if (this.Block.QueryInfo.TaskIds.Count<int>() > 0)
            {
                query.DefaultTaskId = this.Block.QueryInfo.TaskIds[0];
            }

            this.SetFormularVarInfo(query.RowFilter);

            return query;
        }

        /// <summary>
        /// Returns the first task of the query, or 0 when it has none.
        /// </summary>
        public int GetDefaultTaskId()
        {
            if (this.Block.QueryInfo.TaskIds.Count<int>() > 0)
            {
                return this.Block.QueryInfo.TaskIds[0];
            }
            return 0;
        }

        /// <summary>
        /// Levels whose drag is in relationDragids add conditions; other levels add none. Levels up
        /// to the given level match the node's value exactly. A deeper level matches any child of
        /// the parent's node, ORed inside parentheses. A missing node on any level makes the whole
        /// result empty.
        /// </summary>
        private string GetLevelRelationCondition(int id, int level, DummyLevels levels, List<int> relationDragids)
        {
            // A header id or a level bound below 0 gives no condition.
            if ((id < 0) || (level < 0))
            {
                return "";
            }
            StringBuilder builder = new StringBuilder("");
            for (int i = 0; i < levels.LevelCount; i++)
            {
                DummyLevel dummyLevel = levels.GetLevel(i);
                bool isRelated = false;
                // The same id is looked up on every level of the axis.
                LevelNode node = dummyLevel.GetNode(id);
                if (node == null)
                {
                    return "";
                }
                int dragid = dummyLevel.Dragid;
                for (int j = 0; j < relationDragids.Count; j++)
                {
                    if (relationDragids[j] == dragid)
                    {
                        isRelated = true;
                        break;
                    }
                }
                if (isRelated)
                {
                    string quote = "";
                    // A Text field level T[R] with node value 01 gives T[R]="01"; a Number field
                    // T[N] with value 5 gives T[N]=5 unquoted.
                    if ((dummyLevel.Level <= level) && (node.NodeType == NodeType.Data))
                    {
                        string fieldName = node.FieldName;
                        string content = null;
                        if (dummyLevel.isCustom)
                        {
                            // Custom levels compare their expression with a quoted value; caliber
                            // levels use the node's field name as the condition itself.
                            quote = "\"";
                            // A custom level with TableName A+B and value x gives A+B="x".
                            content = dummyLevel.TableName + "=" + quote + fieldName + quote;
                        }
                        else if (dummyLevel.isCaliber)
                        {
                            content = fieldName;
                        }
                        else
                        {
                            // Text and date values are quoted; other types are compared unquoted.
                            if ((dummyLevel.FieldDefine.Type == CaltaFen.ROL.Definitions.FieldType.Text) || (dummyLevel.FieldDefine.Type == CaltaFen.ROL.Definitions.FieldType.Date))
                            {
                                quote = "\"";
                            }
                            content = dummyLevel.FieldDefine.TableName + "[" + dummyLevel.FieldDefine.FieldName + "]=" + quote + fieldName + quote;
                        }
                        if (builder.Length != 0)
                        {
                            builder.Append(" and ");
                        }
                        builder.Append(content);
                        continue;
                    }
                    // Deeper levels, and non-data nodes within the bound, fall through here and
                    // match the children of the parent's node at the same id.
                    DummyLevel parent = dummyLevel.Parent;
                    if (parent != null)
                    {
                        // A parent node with data children A and B on a text field T[F] gives "
                        // (T[F]="A" or T[F]="B") ", spaces included, after an " and " when text
                        // already exists.
                        node = parent.GetNode(id);
                        if (node.ChildCount > 0)
                        {
                            StringBuilder childConditions = new StringBuilder("");
                            for (int k = 0; k < node.ChildCount; k++)
                            {
                                LevelNode child = node.GetChild(k);
                                if (child.NodeType == NodeType.Data)
                                {
                                    string childFieldName = child.FieldName;
                                    string childCondition = null;
                                    if (dummyLevel.isCustom)
                                    {
                                        quote = "\"";
                                        childCondition = dummyLevel.TableName + "=" + quote + childFieldName + quote;
                                    }
                                    else if (dummyLevel.isCaliber)
                                    {
                                        childCondition = childFieldName;
                                    }
                                    else
                                    {
                                        if ((dummyLevel.FieldDefine.Type == CaltaFen.ROL.Definitions.FieldType.Text) || (dummyLevel.FieldDefine.Type == CaltaFen.ROL.Definitions.FieldType.Date))
                                        {
                                            quote = "\"";
                                        }
                                        childCondition = dummyLevel.FieldDefine.TableName + "[" + dummyLevel.FieldDefine.FieldName + "]=" + quote + childFieldName + quote;
                                    }
                                    childConditions.Append(childCondition);
                                    if ((k + 1) < node.ChildCount)
                                    {
                                        childConditions.Append(" or ");
                                    }
                                }
                            }
                            if (childConditions.Length != 0)
                            {
                                if (builder.Length != 0)
                                {
                                    builder.Append(" and ");
                                }
                                builder.Append(" (");
                                builder.Append(childConditions.ToString());
                                builder.Append(") ");
                            }
                        }
                    }
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Unknown and unmapped comparisons fall back to "=".
        /// </summary>
        private string PreposeToStr(QueryPreposeType type)
        {
            switch (type)
            {
                case QueryPreposeType.Equal:
                    return "=";

                case QueryPreposeType.Greater:
                    return ">";

                case QueryPreposeType.GreaterEqual:
                    return ">=";

                case QueryPreposeType.Less:
                    return "<";

                case QueryPreposeType.LessEqual:
                    return "<=";

                case QueryPreposeType.Unequal:
                    return "<>";

                case QueryPreposeType.Unknown:
                    return "=";
            }
            return "=";
        }

        /// <summary>
        /// Any connector other than OR means " and ".
        /// </summary>
        private string QueryPostposetoStr(QueryPostposeType type)
        {
            switch (type)
            {
                case QueryPostposeType.And:
                    return " and ";

                case QueryPostposeType.OR:
                    return " or ";
            }
            return " and ";
        }

        /// <summary>
        /// Combines RowFilter with the drag condition and, when relation is true, with the block's
        /// relation condition. The relation text is built first, and building it may itself add the
        /// related block's drag conditions to the same query.
        /// </summary>
        private void SetQueryCondition(ICommonQuery query, List<QueryDragDefine> dragdefines, bool relation)
        {
            string condition = "";
            if (relation)
            {
                condition = this.GetRelationCondition(query, this.m_Block.RelationCondition);
            }
            // With no drags, only the relation condition is ANDed onto the existing filter.
            if (dragdefines.Count <= 0)
            {
                if (!string.IsNullOrEmpty(query.RowFilter) && !string.IsNullOrEmpty(condition))
                {
                    query.RowFilter = query.RowFilter + " and " + condition;
                }
                if (string.IsNullOrEmpty(query.RowFilter))
                {
                    query.RowFilter = condition;
                }
                else if (!string.IsNullOrEmpty(condition))
                {
                    query.RowFilter = query.RowFilter + " and " + condition;
                }
            }
            else
            {
                string dragCondition = "";

                // GetDragCondition may add "In" filter columns and master keys to the query and
                // set the condition dimension as side effects.
                dragCondition = this.GetDragCondition(dragdefines, query);

                // Filter x>1, drag text T[A]="5" and relation R give ((T[A]="5") and (x>1)) and
                // (R).
                if (!string.IsNullOrEmpty(query.RowFilter))
                {
                    if (!string.IsNullOrEmpty(dragCondition))
                    {
                        // The drag condition comes first and the existing filter second; the
                        // relation condition is then ANDed at the end.
                        query.RowFilter = "(" + dragCondition + ") and (" + query.RowFilter + ")";
                    }
                }
                else
                {
                    // Without an existing filter, the drag text alone, possibly empty, becomes the
                    // filter.
                    query.RowFilter = dragCondition;
                }
                if (!string.IsNullOrEmpty(condition))
                {
                    if (!string.IsNullOrEmpty(query.RowFilter))
                    {
                        query.RowFilter = "(" + query.RowFilter + ") and (" + condition + ")";
                    }
                    else
                    {
                        query.RowFilter = condition;
                    }
                }               
            }
        }

        /// <summary>
        /// Resets RowFilter from the query condition and the block condition, then adds the block's
        /// drags with the relation condition. The query-level drags are added without it.
        /// </summary>
        public void SetQueryCondition(ICommonQuery query)
        {
            // Overwrites any filter the query already had, so calling this again starts the filter
            // text over instead of appending.
            query.RowFilter = this.m_Block.QueryInfo.Condition;
            if (!string.IsNullOrEmpty(query.RowFilter))
            {
                if (!string.IsNullOrEmpty(this.m_Block.BlockCondition))
                {
                    query.RowFilter = "(" + query.RowFilter + ") and (" + this.m_Block.BlockCondition + ")";
                }
            }
            else
            {
                query.RowFilter = this.m_Block.BlockCondition;
            }
            this.SetQueryCondition(query, this.m_Block.GetContionDrags(), true);
            List<QueryDragDefine> dragdefines = new List<QueryDragDefine>();
            for (int i = 0; i < this.m_Block.QueryInfo.ConditionDrags.Length; i++)
            {
                dragdefines.Add(this.m_Block.QueryInfo.ConditionDrags[i]);
            }
            // Query-level drags use relation false, so here the relation condition is added once,
            // with the block's drags.
            if (dragdefines.Count > 0)
            {
                this.SetQueryCondition(query, dragdefines, false);
            }
        }

        /// <summary>
        /// Column indicator nodes come before row indicator nodes.
        /// </summary>
        public List<LevelNode> GetZbList()
        {
            List<LevelNode> list = new List<LevelNode>();
            list.AddRange(this.m_QueryNodes.Cols.GetZBList());
            list.AddRange(this.m_QueryNodes.Rows.GetZBList());
            return list;
        }

        /// <summary>
        /// Nodes without a field define are left out.
        /// </summary>
        public List<FieldDefine> GetZbFieldDefineList()
        {
            List<LevelNode> nodes = this.GetZbList();
            List<FieldDefine> list = new List<FieldDefine>();
            foreach (LevelNode node in nodes)
            {
                if (node.FieldDefine != null)
                {
                    list.Add(node.FieldDefine);
                }
            }
            return list;
        }

        /// <summary>
        /// Adds order-by items for the block's sort items, then marks matching indicator titles;
        /// the marks change node titles in place.
        /// </summary>
        public void SetSortField(ICommonQuery query)
        {
            QuerySelectItem[] sortItems = this.m_Block.GetSortItems();
            FieldDefine define = null;
            // Sort items with a field id sort by that field. Other items sort by their code only
            // if it parses as an integer, and the rest are ignored.
            for (int index = 0; index <= (sortItems.Count<QuerySelectItem>() - 1); index++)
            {
                QuerySelectItem item = sortItems[index];
                try
                {
                    define = this.dc.QueryFieldDefine(int.Parse(item.Code));
                }
                catch (Exception)
                {
                    define = null;
                }
                if (define != null)
                {
                    // SortDown passes true; the other sort types order ascending.
                    query.AddOrderByItem(define, item.SortType == QuerySortType.SortDown);
                }
                else
                {
                    int numericCode;
                    if (int.TryParse(item.Code, out numericCode))
                    {
                        // Numeric codes that are not field ids are passed as text order-by items.
                        query.AddOrderByItem(item.Code, item.SortType == QuerySortType.SortDown);
                    }
                }
            }
            // Without nodes only the order-by items are added.
            if (this.m_QueryNodes == null)
            {
                return;
            }
            string arrow = "";
            List<LevelNode> list = this.GetZbList();
            foreach (LevelNode zbNode in list)
            {
                for (int sortIndex = 0; sortIndex <= (sortItems.Count<QuerySelectItem>() - 1); sortIndex++)
                {
                    QuerySelectItem sortItem = sortItems[sortIndex];
                    if (zbNode.NodeType == NodeType.ZB)
                    {
                        if (sortItem.SortType == QuerySortType.SortUp)
                        {
                            arrow = "↑";
                        }
                        else if (sortItem.SortType == QuerySortType.SortDown)
                        {
                            arrow = "↓";
                        }
                        try
                        {
                            // The sort code is resolved again for each node; a non-numeric code
                            // gives no field match but can still match by Guid.
                            define = this.dc.QueryFieldDefine(int.Parse(sortItem.Code));
                        }
                        catch (Exception)
                        {
                            define = null;
                        }
                        // Marks sorted indicator titles with an arrow. With several sort items,
                        // the 1-based order is added, as in "Sales 2↓". The EndsWith check keeps a
                        // repeated call from marking a title twice.
                        if (((define != null) && (define == zbNode.FieldDefine)) || (zbNode.Name == sortItem.Guid))
                        {
                            if (!zbNode.Title.EndsWith(arrow))
                            {
                                if (sortItems.Count<QuerySelectItem>() > 1)
                                {
                                    zbNode.Title = (zbNode.Title + " " + (sortIndex + 1).ToString()) + arrow;
                                }
                                else
                                {
                                    zbNode.Title = zbNode.Title + " " + arrow;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the position of the sort drag among the drags of the paged axis, or -1 when
        /// there is none.
        /// </summary>
        public int GetSortLevel()
        {
            // Zero-based: under row paging the third row drag gives 2.
            int levelIndex = 0;
            if (this.PageDirect == PageDirect.RowDirect)
            {
                foreach (QueryDragDefine drag in this.m_Block.GetRowDrags())
                {
                    QueryDragDefine sortDrag = this.m_Block.GetSortDrag();
                    if ((sortDrag != null) && (drag.Id == sortDrag.Id))
                    {
                        return levelIndex;
                    }
                    levelIndex++;
                }
            }
            else
            {
                foreach (QueryDragDefine drag in this.m_Block.GetColDrags())
                {
                    QueryDragDefine sortDrag = this.m_Block.GetSortDrag();
                    if ((sortDrag != null) && (drag.Id == sortDrag.Id))
                    {
                        return levelIndex;
                    }
                    levelIndex++;
                }
            }
            return -1;
        }

        /// <summary>
        /// Drags are matched by reference with the sort-number drag. Null means it is not on the
        /// paged axis.
        /// </summary>
        public DummyLevel GetSortNoLevel()
        {
            int levelIndex = 0;
            if (this.PageDirect == PageDirect.RowDirect)
            {
                foreach (QueryDragDefine drag in this.m_Block.GetRowDrags())
                {
                    // The level index is taken to be the drag's position on the axis, so the drags
                    // and levels of that axis must correspond one to one.
                    if (drag == this.m_QueryNodes.RowColSet.GetSortNoDrag())
                    {
                        return this.Rows.GetLevel(levelIndex);
                    }
                    levelIndex++;
                }
            }
            else
            {
                foreach (QueryDragDefine drag in this.m_Block.GetColDrags())
                {
                    if (drag == this.m_QueryNodes.RowColSet.GetSortNoDrag())
                    {
                        return this.Cols.GetLevel(levelIndex);
                    }
                    levelIndex++;
                }
            }
            return null;
        }

        public CaltaFen.ROL.Definitions.FieldDefine QueryFieldDefine(string code)
        {
            // int.Parse throws FormatException for a non-numeric code and OverflowException for
            // one out of range; here there is no fallback as there is in SetSortField.
            return this.dc.QueryFieldDefine(int.Parse(code));
        }

        /// <summary>
        /// Maps a combined index onto a column index when it lies past the row leaves. With 10 row
        /// leaves, 12 maps to 2.
        /// </summary>
        public int IndexToNodeIndex(int id)
        {
            // Indexes below the row leaf count come back unchanged, as row indexes.
            if (id >= this.Rows.LeafCount)
            {
                return (id - this.Rows.LeafCount);
            }
            return id;
        }

        /// <summary>
        /// The reverse offset, plus one. With 10 row leaves, column 2 gives 13.
        /// </summary>
        public int ColNodeIndexToIndex(int id)
        {
            return ((this.Rows.LeafCount + id) + 1);
        }

        /// <summary>
        /// Its single ICommonQuery parameter lets it subscribe to both BeforeGroupExcuteHandler and
        /// BeforeExcuteHandler in GetDataQuery.
        /// </summary>
        public bool GetRelatedFields(ICommonQuery query)
        {
            return false;
        }

        public string GetHotRelatedBlock(int col, int row)
        {
            // Header cells and missing nodes give an empty string; otherwise the text form of
            // HotRelatedBlock is returned.
            LevelNode node = this.GetNode(col, row);
            if (node == null)
            {
                return "";
            }
            return node.HotRelatedBlock.ToString();
        }

        public bool IsHotZB(int col, int row)
        {
            // Header cells and missing nodes give false; otherwise the node's IsLink flag is
            // returned.
            LevelNode node = this.GetNode(col, row);
            if (node == null)
            {
                return false;
            }
            return node.IsLink;
        }

        /// <summary>
        /// Page size along the paged axis; 0 turns paging off.
        /// </summary>
        public int MaxPageRow { get; set; }

        public int PageIndex { get; set; }

        /// <summary>
        /// Read by Init. Only the paging constructor sets it before Init, and that constructor may
        /// clear it afterwards for a text block without a list.
        /// </summary>
        public bool MaxDetail { get; set; }

        /// <summary>
        /// Copied into QueryNodes once, at construction; GetDataQuery takes its data area as an
        /// argument instead.
        /// </summary>
        public string DataAreaCode { get; set; }

        public IContext Context
        {
            get
            {
                return this.m_context;
            }
            // Replacing the context does not refresh dc, ie or dm, which were obtained in Init.
            set
            {
                this.m_context = value;
            }
        }

        public IQueryBlock Block
        {
            get
            {
                return this.m_Block;
            }
        }

        public PageDirect PageDirect
        {
            get
            {
                return this.m_PageDirect;
            }
        }

        /// <summary>
        /// Set only in Init, so once true it stays true even after MaxDetail is turned off for a
        /// text block.
        /// </summary>
        public bool OnlyZB { get; private set; }

        /// <summary>
        /// The SelectCode of the first non-"In" period data-link condition drag, or null.
        /// </summary>
        public string SelectConditionPeriod { get; set; }

        public bool HasConditionPeriod { get; set; }

        /// <summary>
        /// Only column levels are checked; a field group on the row axis does not count.
        /// </summary>
        public bool HasFieldGroup
        {
            get
            {
                for (int i = 0; i < this.Cols.LevelCount; i++)
                {
                    if (this.Cols.GetLevel(i).IsFieldGroup)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// True when neither axis has any level.
        /// </summary>
        public bool IsNull
        {
            get
            {
                // Reads m_QueryNodes, so it needs nodes from a constructor that sets them.
                return ((this.m_QueryNodes.Cols.LevelCount == 0) && (this.m_QueryNodes.Rows.LevelCount == 0));
            }
        }

        public DummyLevels Rows
        {
            get
            {
                return this.m_QueryNodes.Rows;
            }
        }

        public DummyLevels Cols
        {
            get
            {
                return this.m_QueryNodes.Cols;
            }
        }

        public QueryNodes QueryNodes
        {
            get
            {
                return this.m_QueryNodes;
            }
        }

        /// <summary>
        /// The number of column levels, which is also the number of header rows before the data
        /// rows in grid coordinates.
        /// </summary>
        public int ColLevelCount
        {
            get
            {
                return this.QueryNodes.Cols.LevelCount;
            }
        }

        /// <summary>
        /// The number of row levels, which is also the number of header columns before the data
        /// columns in grid coordinates.
        /// </summary>
        public int RowLevelCount
        {
            get
            {
                return this.QueryNodes.Rows.LevelCount;
            }
        }

        /// <summary>
        /// MaxPageRow 0 means no paging. On the last page the remainder is returned: 250 leaves,
        /// page size 100 and PageIndex 2 give 50.
        /// </summary>
        public int RowLeafCount
        {
            get
            {
                if (this.PageDirect == PageDirect.RowDirect)
                {
                    int leafCount = this.QueryNodes.Rows.LeafCount;
                    if (leafCount != 0)
                    {
                        if (this.MaxPageRow == 0)
                        {
                            return leafCount;
                        }
                        int maxPageRow = this.MaxPageRow;
                        // 200 leaves, page size 100 and PageIndex 1: 2 * 100 is not above 200, so
                        // the full 100 is returned.
                        if (((this.PageIndex + 1) * this.MaxPageRow) > leafCount)
                        {
                            maxPageRow = leafCount % this.MaxPageRow;
                        }
                        return maxPageRow;
                    }
                    return leafCount;
                }
                return this.QueryNodes.Rows.LeafCount;
            }
        }

        /// <summary>
        /// Same rule for columns when paging is by column.
        /// </summary>
        public int ColLeafCount
        {
            get
            {
                if (this.PageDirect == PageDirect.ColDirect)
                {
                    int leafCount = this.QueryNodes.Cols.LeafCount;
                    if (leafCount != 0)
                    {
                        if (this.MaxPageRow == 0)
                        {
                            return leafCount;
                        }
                        int maxPageRow = this.MaxPageRow;
                        // 130 column leaves, page size 50 and PageIndex 2: 150 is above 130, so
                        // 130 % 50 = 30 is returned.
                        if (((this.PageIndex + 1) * this.MaxPageRow) > leafCount)
                        {
                            maxPageRow = leafCount % this.MaxPageRow;
                        }
                        return maxPageRow;
                    }
                    return leafCount;
                }
                return this.QueryNodes.Cols.LeafCount;
            }
        }

        /// <summary>
        /// Set by the paging constructor from the block; it selects the history query kinds in
        /// GetDataQuery and GetMXSumQuery.
        /// </summary>
        public bool IsHistoryQuery { get; set; }
    }
}
