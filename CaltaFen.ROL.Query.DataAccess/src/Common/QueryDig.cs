/*
 * Builds the query block and QueryData for a roll-up, drill-down or dimension removal by replaying
 * an ordered chain of dig steps against a per-session buffer. The constructor stores the request
 * and metadata controllers and fetches the BufferInfo for the session ID and block Guid. No work
 * happens until the QueryData property is read, which runs InitBuffer. InitBuffer fills missing
 * buffer levels, trims extra ones, and then either reuses the buffered block for the last step or
 * derives it through CreateDigBlock from the previous level's loaded data. CreateDigBlock clones
 * the previous block and dispatches on DigType to handlers that rewrite the clone's drags, select
 * items or block condition, using entity-tree lookups to find parent, sibling or child members.
 */
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.Definitions;
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.Query.Common;
using CaltaFen.ROL.UI.Model;
using CaltaFen.Framework;
using CaltaFen.Nep;
using CaltaFen.Nep.Extensions;

namespace CaltaFen.ROL.Query.DataAccess.Common
{
    public class QueryDig
    {
        private String m_SessionID;
        private IContext m_context;
        private Int32[] m_taskIds;
        private String m_dataAreaCode;
        private IQueryBlock m_block;
        private Int32 m_maxpageRow;
        private Int32 m_pageIndex;
        /// <summary>
        /// Ordered dig steps of this request; the last entry is the step whose result QueryData
        /// returns.
        /// </summary>
        private DigInfo m_digInfo;
        private QueryBufferManager m_QueryBufferManager;
        /// <summary>
        /// Per-session, per-block store of buffered levels; InitBuffer pushes levels, reads them
        /// and trims them through this object, using -1 for the undug block and i for step i.
        /// </summary>
        private BufferInfo m_bufferInfo;
        /// <summary>
        /// Null until the QueryData getter runs InitBuffer; it is then built for the last step's
        /// block at m_pageIndex.
        /// </summary>
        private QueryData m_digQueryData;
        private IQueryBlock m_digBlock;
        /// <summary>
        /// dc resolves field and table definitions by ID, and ec resolves entity views; the dig
        /// handlers use both for every metadata lookup.
        /// </summary>
        private IDataDefinitionsManager ddm;
        private IEntityViewRuntimeController ec;
        private IDataDefinitionsRuntimeController dc;
        private ISimpleAccess accessImpl;
        private IRunTimeViewCtlWithAuthority vc;

        /// <summary>
        /// Reads the session ID from the context and uses it with block.Guid to fetch the buffer,
        /// so context and block must be non-null when constructed; pageIndex is the page wanted for
        /// the final step's result.
        /// </summary>
        public QueryDig(IContext context, Int32[] taskIds, String dataAreaCode, IQueryBlock block, Int32 maxpageRow, Int32 pageIndex, DigInfo digInfo)
        {
            m_SessionID = context.GetRolContext().SessionID;
            m_context = context;
            m_taskIds = taskIds;
            m_dataAreaCode = dataAreaCode;
            m_block = block;
            m_maxpageRow = maxpageRow;
            m_pageIndex = pageIndex;
            m_digInfo = digInfo;
            m_QueryBufferManager = QueryBufferManager.GetQueryBufferManager();
            m_bufferInfo = m_QueryBufferManager.GetOrCreateBufferInfo(m_SessionID, m_block.Guid);

            ddm = DataDefinitionsManagerFactory.NewInstance();
            ec = ddm.GetEntityViewRuntimeController();
            dc = ddm.GetRuntimeController();
            accessImpl = DefaultDataAccessProvider.NewSimpleAccess(m_context);
            vc = DefaultDataAccessProvider.NewRunTimeViewCtlWithAuthority(m_context);
        }
        #region 初始化上卷或下钻的缓存
        /// <summary>
        /// 初始化上卷或下钻的缓存
        /// </summary>
        private void InitBuffer()
        {
            // Replays steps only when the buffer is empty and at least one step exists: the
            // original block is pushed as level -1 and steps 0..n-2 as levels 0..n-2, leaving the
            // last step to the code below; with three steps this pushes -1, 0 and 1.
            if (!m_bufferInfo.HasValue && m_digInfo.DigDefines.Length > 0)
            {
                IQueryBlock block = m_block;
                // The undug block is always replayed from page 0 with level -1, whatever page the
                // request asks for.
                QueryData queryData = new QueryData(m_context, m_dataAreaCode, block, m_maxpageRow, 0, -1, m_bufferInfo);
                queryData.LoadData(m_context, 0);
                m_bufferInfo.PushBuffer(queryData.CreateBuffer(), -1);

                for (Int32 i = 0; i < m_digInfo.DigDefines.Length - 1; i++)
                {
                    DigDefine digDefine = m_digInfo.DigDefines[i];
                    // Each intermediate block is built from the previous block and the previous
                    // level's loaded data, because DigCellInfo reads the clicked cell from that
                    // data; loading before the next CreateDigBlock is therefore required.
                    block = CreateDigBlock(m_bufferInfo.OriginalBuffer.Access.Block, block, queryData, digDefine);
                    queryData = new QueryData(m_context
                            , m_dataAreaCode, block, m_maxpageRow, digDefine.PageIndex, i, m_bufferInfo);
                    queryData.LoadData(m_context, digDefine.PageIndex);
                    m_bufferInfo.PushBuffer(queryData.CreateBuffer(), i);
                }
            }
            // LevelCount is DigDefines.Length, so this fires when the buffer holds more levels
            // than the request has steps, for example when a shorter chain arrives after deeper
            // digging; GoBackTo then cuts back to the last step's index.
            if (m_digInfo.LevelCount < m_bufferInfo.DigBufferList.Count)
            {
                m_bufferInfo.GoBackTo(m_digInfo.DigDefines.Length - 1);
            }
            // With zero steps this asks for level -1, the original buffer; otherwise it asks for
            // the last step's cached block.
            BufferData bufferData = m_bufferInfo.GetBuffer(m_digInfo.DigDefines.Length - 1);
            if (bufferData == null)
            {
                // No steps means the result is simply the undug block.
                if (m_digInfo.LevelCount == 0)
                {
                    m_digBlock = m_block;
                }
                else
                {
                    // The previous level is the second-to-last step, or -1 (the original buffer)
                    // when there is just one step; preBufferData from that level must exist or the
                    // following dereference fails.
                    Int32 preDigLevel = m_digInfo.DigDefines.Length - 2;
                    if (preDigLevel < 0)
                    {
                        preDigLevel = -1;
                    }
                    DigDefine preDigDefine = preDigLevel >= 0 ? m_digInfo.DigDefines[preDigLevel] : null;
                    BufferData preBufferData = m_bufferInfo.GetBuffer(preDigLevel);
                    QueryData preQueryData;
                    // An earlier step's data is reloaded at the page that step was clicked on;
                    // when the previous level is the original block, its data is loaded at the
                    // requested page instead.
                    if (preDigDefine != null)
                    {
                        preQueryData = new QueryData(m_context
                            , m_dataAreaCode, preBufferData.Access.Block, m_maxpageRow, preDigDefine.PageIndex, preDigLevel, m_bufferInfo);
                        preQueryData.LoadData(m_context, preDigDefine.PageIndex);
                    }
                    else
                    {
                        preQueryData = new QueryData(m_context
                            , m_dataAreaCode, preBufferData.Access.Block, m_maxpageRow, m_pageIndex, preDigLevel, m_bufferInfo);
                        preQueryData.LoadData(m_context, this.m_pageIndex);
                    }

                    // The last step's block is derived here but not pushed to the buffer in this
                    // branch.
                    DigDefine digDefine = m_digInfo.DigDefines[m_digInfo.DigDefines.Length - 1];
                    m_digBlock = CreateDigBlock(m_bufferInfo.OriginalBuffer.Access.Block, preBufferData.Access.Block, preQueryData, digDefine);
                }
            }
            else
            {
                // A buffered block for the last level is reused as is, with no data reload before
                // building the result.
                m_digBlock = bufferData.Access.Block;
            }

            // 创建补上卷或下钻的QueryData
            m_digQueryData = new QueryData(m_context, m_dataAreaCode, m_digBlock, m_maxpageRow, m_pageIndex, m_digInfo.DigDefines.Length - 1, m_bufferInfo);
        }
        #endregion

        #region 创建上卷或下钻的Block
        /// <summary>
        /// 创建上卷或下钻的Block
        /// </summary>
        /// <param name="originalBlock"></param>
        /// <param name="preBlock"></param>
        /// <param name="preQueryData"></param>
        /// <param name="digDefine"></param>
        /// <returns></returns>
        private IQueryBlock CreateDigBlock(IQueryBlock originalBlock, IQueryBlock preBlock
            , QueryData preQueryData, DigDefine digDefine)
        {
            // Handlers edit digBlock in place; preBlock is passed along only as context and is not
            // modified by the code shown.
            IQueryBlock digBlock = preBlock.Clone();
            // Resolves the clicked cell (Row, Col) in the previous level's data into its row and
            // column levels and nodes, which every handler uses.
            DigCellInfo digCellInfo = new DigCellInfo(preQueryData, digDefine.Row, digDefine.Col);

            // Flags are tested in a fixed order: any up flag wins over down, down over DeleteDim,
            // DeleteDim over Custom; when no flag matches, the unchanged clone is returned.
            if ((digDefine.DigType & DigType.DigUp) == DigType.DigUp
                || (digDefine.DigType & DigType.DigRowUp) == DigType.DigRowUp
                || (digDefine.DigType & DigType.DigColUp) == DigType.DigColUp)
            {
                Dig_DigUp(digBlock, originalBlock, preBlock, preQueryData, digDefine, digCellInfo);
            }
            else if ((digDefine.DigType & DigType.DigDown) == DigType.DigDown
                || (digDefine.DigType & DigType.DigRowDown) == DigType.DigRowDown
                || (digDefine.DigType & DigType.DigColDown) == DigType.DigColDown)
            {
                Dig_DigDown(digBlock, originalBlock, preBlock, preQueryData, digDefine, digCellInfo);
            }
            else if ((digDefine.DigType & DigType.DeleteDim) == DigType.DeleteDim)
            {
                Dig_DeleteDim(digBlock, originalBlock, preBlock, preQueryData, digDefine, digCellInfo);
            }
            else if ((digDefine.DigType & DigType.Custom) == DigType.Custom)
            {
                Dig_Custom(digBlock, originalBlock, preBlock, preQueryData, digDefine, digCellInfo);
            }
            return digBlock;
        }
        #endregion

        #region 上卷处理
        /// <summary>
        /// Moves one axis (row or column) up one level. Time-period fields get a coarser period
        /// drag from QueryDigPeriod; tree entities get the parent's level members as select items;
        /// otherwise the dimension is dropped, or the method throws at the top level or when no
        /// field can be resolved.
        /// </summary>
        private void Dig_DigUp_00(IQueryBlock digBlock, IQueryBlock originalBlock, IQueryBlock preBlock
            , QueryData preQueryData, DigDefine digDefine, DigCellInfo digCellInfo, DummyLevel level, LevelNode node)
        {
            FieldDefine fieldDefine = level.FieldDefine;
            #region 处理标准时间口径
            // The drag is read from originalBlock so the caliber fallback uses the original drag
            // definition rather than an already dug one.
            QueryDragDefine levelDrag = originalBlock.FindDragById(level.Dragid);
            // For a caliber dig level with no field of its own, the field comes from the drag's
            // reference field or, failing that, from the first business key field of the view's
            // table.
            if (fieldDefine == null && level.isCaliber && level.isDigLevel)
            {
                if (levelDrag.RefFieldId > 0)
                {
                    fieldDefine = dc.QueryFieldDefine(levelDrag.RefFieldId);
                }
                else
                {
                    EntityViewDefine entityViewDefine = ec.QueryEntityView(levelDrag.ViewId);
                    TableDefine tableDefine = dc.QueryTableDefine(entityViewDefine.TableID);
                    fieldDefine = dc.QueryFieldDefine(tableDefine.BizKeyFieldsID[0]);
                }
            }
            #endregion
            if (fieldDefine != null)
            {
                if (fieldDefine.ValueType == FieldValueType.TimeQuantum)
                {
                    // The drag to change is looked up in digBlock, the clone, so the edit lands in
                    // the new block.
                    QueryDragDefine digLevelDrag = digBlock.FindDragById(level.Dragid);
                    QueryDigPeriod queryDigPeriod = new QueryDigPeriod(m_context, m_taskIds[0], digLevelDrag, fieldDefine);
                    // Rolling up asks for depth DigDepth + 1; drill-down uses DigDepth - 1 for the
                    // same drag.
                    QueryDragDefine digDragDefine = queryDigPeriod.CreateDigDragDefine(digLevelDrag.DigDepth + 1, node.FieldName);
                    if (digDragDefine != null)
                    {
                        digDragDefine.CopyTo(digLevelDrag);
                    }
                    else
                    {
                        // When no coarser period exists, a level with a parent falls back to
                        // removing the dimension; the top level raises an error instead.
                        if (level.Parent != null)
                        {
                            Dig_DeleteDim(digBlock, originalBlock, preBlock, preQueryData, digDefine, digCellInfo);
                        }
                        else
                        {
                            throw new Exception("已经是最上层");
                        }
                    }
                }
                else
                {
                    FieldDefine refFieldDefine = level.RefFieldDefine;
                    #region 处理标准时间口径
                    if (refFieldDefine == null && level.isCaliber && level.isDigLevel)
                    {
                        // Caliber fallback: the reference field comes from the resolved field's
                        // ReferField.
                        refFieldDefine = dc.QueryFieldDefine(fieldDefine.ReferField);
                    }
                    #endregion
                    if (refFieldDefine != null)
                    {
                        EntityViewDefine refEntityViewDefine = ec.GetDefaultEntityViewByTable(refFieldDefine.OwnerTableID);
                        QueryDragDefine digLevelDrag = digBlock.FindDragById(level.Dragid);
                        // A parent pointer on the default view marks the referenced table as a
                        // tree; without it there is nothing to roll up into, so the drag is
                        // removed or an error raised.
                        if (refEntityViewDefine.ParentPointerFieldID > 0)
                        {
                            TableDefine refTableDefine = dc.QueryTableDefine(refEntityViewDefine.TableID);
                            digLevelDrag.EnumSplit = false;
                            // The node's field name is first normalised into an entity key, padded
                            // for dictionary trees; the lookup returns the rows on the level above
                            // the node, or null when the node has no ancestors.
                            IList<IDataRow> dataRows = GetDigUpEntitys(refEntityViewDefine, GetEntityKeyData(refTableDefine, node.FieldName, digLevelDrag.DragType));
                            if (dataRows != null)
                            {
                                //设置字典树形
                                if (!string.IsNullOrEmpty(refTableDefine.DictTreeStruct))
                                {
                                    // Dictionary-tree drags become temporary label drags, matching
                                    // the LEFT(...) condition codes that CreateSelectItems builds
                                    // for these tables.
                                    digLevelDrag.DragType = QueryDragType.LabelEntity;
                                    digLevelDrag.IsDigTemp = true;
                                }
                                // The drag now lists exactly the fetched members, replacing
                                // whatever it selected before.
                                digLevelDrag.SelectItems = CreateSelectItems(digLevelDrag, refTableDefine, dataRows);
                                digLevelDrag.HasSelectItem = digLevelDrag.SelectItems.Length > 0;
                            }
                            else
                            {
                                if (level.Parent != null)
                                {
                                    // Removing the drag collapses this axis instead of showing a
                                    // higher level.
                                    digBlock.QueryDrags.Remove(digLevelDrag);
                                }
                                else
                                {
                                    throw new Exception("已经是最上层");
                                }
                            }
                        }
                        else
                        {
                            if (level.Parent != null)
                            {
                                digBlock.QueryDrags.Remove(digLevelDrag);
                            }
                            else
                            {
                                throw new Exception("已经是最上层");
                            }
                        }
                    }
                    else
                    {
                        throw new Exception("找不到当前维度指标");
                    }
                }
            }
            else
            {
                throw new Exception("找不到当前维度指标");
            }
        }
        /// <summary>
        /// Handles an up step. Normally the row and column axes are handled separately: DigUp rolls
        /// up both, DigRowUp only the row and DigColUp only the column. A cell that shows only
        /// indicators is treated as a mixed dimension.
        /// </summary>
        private void Dig_DigUp(IQueryBlock digBlock, IQueryBlock originalBlock, IQueryBlock preBlock
            , QueryData preQueryData, DigDefine digDefine, DigCellInfo digCellInfo)
        {
            if (!digCellInfo.IsOnlyZB)
            {
                #region 行上卷
                if (digCellInfo.RowNode != null)
                {
                    if (digDefine.DigType == DigType.DigUp || digDefine.DigType == DigType.DigRowUp)
                    {
                        Dig_DigUp_00(digBlock, originalBlock, preBlock, preQueryData, digDefine, digCellInfo, digCellInfo.RowLevel, digCellInfo.RowNode);
                    }
                }
                #endregion
                #region 列上卷
                if (digCellInfo.ColNode != null)
                {
                    if (digDefine.DigType == DigType.DigUp || digDefine.DigType == DigType.DigColUp)
                    {
                        Dig_DigUp_00(digBlock, originalBlock, preBlock, preQueryData, digDefine, digCellInfo, digCellInfo.ColLevel, digCellInfo.ColNode);
                    }
                }
                #endregion
            }
            else
            {
                //混合维度处理
                DummyLevel digLevel = digCellInfo.RowLevel ?? digCellInfo.ColLevel;
                // Mixed dimension: the row level and node are preferred, and the clicked indicator
                // is removed from that drag's select items by comparing each Code with the field
                // ID as text.
                LevelNode digNode = digCellInfo.RowNode ?? digCellInfo.ColNode;
                QueryDragDefine dragDefine = digBlock.FindDragById(digLevel.Dragid);
                List<QuerySelectItem> newSL = new List<QuerySelectItem>();
                for (int i = 0; i < dragDefine.SelectItems.Length; i++)
                {
                    QuerySelectItem selectItem = dragDefine.SelectItems[i];
                    if (selectItem.Code != digNode.FieldDefine.ID.ToString())
                    {
                        newSL.Add(selectItem);
                    }
                }
                dragDefine.SelectItems = newSL.ToArray();
                dragDefine.HasSelectItem = dragDefine.SelectItems.Length > 0;
                #region 处理标准时间口径
                // A time-period field adds a new period drag at depth 1; any other field adds an
                // entity drag listing the members above the clicked cell's enum code.
                if (digNode.FieldDefine != null && digNode.FieldDefine.ValueType == FieldValueType.TimeQuantum)
                {
                    QueryDigPeriod queryDigPeriod = new QueryDigPeriod(m_context, m_taskIds[0], dragDefine, digNode.FieldDefine);
                    QueryDragDefine digDragDefine = queryDigPeriod.CreateDigDragDefine(1, digNode.FieldName);
                    if (digDragDefine != null)
                    {
                        // The new drag's layout follows the page direction: row-direction pages
                        // get a row layout, all others a column layout.
                        digDragDefine.LayoutType = preQueryData.Access.PageDirect == PageDirect.RowDirect ? QueryLayoutType.RowLayout : QueryLayoutType.ColLayout;
                        digBlock.QueryDrags.Add(digDragDefine);
                    }
                    else
                    {
                        throw new Exception("已经到最上层");
                    }
                }
                #endregion
                else
                {
                    EntityViewDefine entityViewDefine = ec.GetDefaultEntityViewByTable(digNode.RefField.OwnerTableID);
                    // Without a parent pointer no drag is added, and the indicator removal above
                    // still stands.
                    if (entityViewDefine.ParentPointerFieldID > 0)
                    {
                        TableDefine tableDefine = dc.QueryTableDefine(entityViewDefine.TableID);
                        QueryDragDefine newDrag = new QueryDragDefine();
                        newDrag.BlockId = digBlock.BlockId;
                        newDrag.ModelId = digBlock.ModalId;
                        newDrag.ViewId = entityViewDefine.ID;
                        // Business-relation tree tables need the BizTreeEntity drag type; other
                        // tables use EntityView.
                        newDrag.DragType = tableDefine.Kind == TableKind.BizRelatTree ? QueryDragType.BizTreeEntity : QueryDragType.EntityView;
                        newDrag.LayoutType = preQueryData.Access.PageDirect == PageDirect.RowDirect ? QueryLayoutType.RowLayout : QueryLayoutType.ColLayout;
                        newDrag.RefFields = digNode.RefField.ID.ToString();
                        newDrag.RefFieldId = digNode.RefField.ID;
                        // Note the argument order: GetCellDefine takes the column first, then the
                        // row.
                        String enumCode = preQueryData.GetCellDefine(digCellInfo.Col, digCellInfo.Row).EnumCode;
                        IList<IDataRow> dataRows = GetDigUpEntitys(entityViewDefine, enumCode);
                        // An empty or null member list means the clicked member has no level above
                        // it, so an error is raised.
                        if (dataRows != null && dataRows.Count > 0)
                        {
                            newDrag.SelectItems = CreateSelectItems(newDrag, tableDefine, dataRows);
                            newDrag.HasSelectItem = newDrag.SelectItems.Length > 0;
                            digBlock.QueryDrags.Add(newDrag);
                        }
                        else
                        {
                            throw new Exception("已经是最上层");
                        }
                    }
                }
            }
        }
        #endregion

        #region 下钻处理
        /// <summary>
        /// Moves one axis down one level. It first tries a finer period or the node's child
        /// members. If neither applies, it falls back to compensation: it removes the drags on the
        /// node's path and turns their values into block conditions, so the block shows detail
        /// filtered to that path.
        /// </summary>
        private void Dig_DigDown_00(IQueryBlock digBlock, IQueryBlock originalBlock, IQueryBlock preBlock
            , QueryData preQueryData, DigDefine digDefine, DigCellInfo digCellInfo, DummyLevel level, LevelNode node)
        {
            QueryDragDefine levelDrag = originalBlock.FindDragById(level.Dragid);
            FieldDefine fieldDefine = level.FieldDefine;
            #region 处理标准时间口径
            if (fieldDefine == null && level.isCaliber && level.isDigLevel)
            {
                if (levelDrag.RefFieldId > 0)
                {
                    fieldDefine = dc.QueryFieldDefine(levelDrag.RefFieldId);
                }
                else
                {
                    EntityViewDefine entityViewDefine = ec.QueryEntityView(levelDrag.ViewId);
                    TableDefine tableDefine = dc.QueryTableDefine(entityViewDefine.TableID);
                    fieldDefine = dc.QueryFieldDefine(tableDefine.BizKeyFieldsID[0]);
                }
            }
            #endregion
            // Set once either direct method succeeds; while false, the compensation loop below
            // runs.
            Boolean isDigFinish = false;
            if (fieldDefine != null)
            {
                if (fieldDefine.ValueType == FieldValueType.TimeQuantum)
                {
                    QueryDragDefine digLevelDrag = digBlock.FindDragById(level.Dragid);
                    QueryDigPeriod queryDigPeriod = new QueryDigPeriod(m_context, m_taskIds[0], digLevelDrag, fieldDefine);
                    // Depth decreases by one for drill-down; a null result means there is no finer
                    // period, and compensation takes over.
                    QueryDragDefine digDragDefine = queryDigPeriod.CreateDigDragDefine(digLevelDrag.DigDepth - 1, node.FieldName);
                    if (digDragDefine != null)
                    {
                        digDragDefine.CopyTo(digLevelDrag);
                        isDigFinish = true;
                    }
                }
                else
                {
                    FieldDefine refFieldDefine = level.RefFieldDefine;
                    #region 处理标准时间口径
                    if (refFieldDefine == null && level.isCaliber && level.isDigLevel)
                    {
                        refFieldDefine = dc.QueryFieldDefine(fieldDefine.ReferField);
                    }
                    #endregion
                    if (refFieldDefine != null)
                    {
                        EntityViewDefine refEntityViewDefine = ec.GetDefaultEntityViewByTable(refFieldDefine.OwnerTableID);
                        if (refEntityViewDefine.ParentPointerFieldID > 0)
                        {
                            QueryDragDefine digLevelDrag = digBlock.FindDragById(level.Dragid);
                            TableDefine refTableDefine = dc.QueryTableDefine(refEntityViewDefine.TableID);
                            // Direct children of the node's entity key; an empty or null list also
                            // leads to compensation.
                            IList<IDataRow> dataRows = GetDigDownEntitys(refEntityViewDefine, GetEntityKeyData(refTableDefine, node.FieldName, digLevelDrag.DragType));
                            if (dataRows != null && dataRows.Count > 0)
                            {
                                digLevelDrag.EnumSplit = false;
                                // Enum split levels are cleared because the explicit child select
                                // items replace them.
                                digLevelDrag.EnumLevels = null;
                                //设置字典树形
                                if (!string.IsNullOrEmpty(refTableDefine.DictTreeStruct))
                                {
                                    digLevelDrag.DragType = QueryDragType.LabelEntity;
                                    digLevelDrag.IsDigTemp = true;
                                }
                                digLevelDrag.SelectItems = CreateSelectItems(digLevelDrag, refTableDefine, dataRows);
                                digLevelDrag.HasSelectItem = digLevelDrag.SelectItems.Length > 0;
                                isDigFinish = true;
                            }
                        }
                    }
                }
            }
            // Walks up the node and level chains together, building one condition per drag found
            // in digBlock and removing that drag; drags of other types are left in place and add
            // nothing.
            if (!isDigFinish)//补偿方式下钻
            {
                List<String> list = new List<String>();
                LevelNode curNode = node;
                DummyLevel curLevel = level;
                do
                {
                    QueryDragDefine curDragDef = digBlock.FindDragById(curLevel.Dragid);
                    if (curDragDef != null)
                    {
                        if (curDragDef.DragType == QueryDragType.EntityView || curDragDef.DragType == QueryDragType.BizTreeEntity)
                        {
                            // Split drags match by code prefix; for SplitCode "0102" on field F of
                            // table T this yields (LEFT(T[F], 4)="0102").
                            if (curDragDef.EnumSplit)
                            {
                                FieldDefine field = dc.QueryFieldDefine(curDragDef.RefFieldId);
                                list.Add("(LEFT(" + field.TableName + "[" + field.FieldName + "], " + curLevel.SplitCode.Length + ")=\"" + curLevel.SplitCode + "\")");
                            }
                            else
                            {
                                if (curNode.FieldDefine != null)
                                    list.Add("(" + curNode.FieldDefine.TableName + "[" + curNode.FieldDefine.FieldName + "]=\"" + curNode.FieldName + "\")");
                            }
                            digBlock.QueryDrags.Remove(curDragDef);
                        }
                        else if (curDragDef.DragType == QueryDragType.LabelEntity)
                        {
                            // For label drags the node's FieldName is already a condition
                            // expression and is used as is.
                            list.Add("(" + curNode.FieldName + ")");
                            digBlock.QueryDrags.Remove(curDragDef);
                        }
                        else if (curDragDef.DragType == QueryDragType.FixedLabelEntity)
                        {
                            // Fixed label drags compare the first SelectList entry with the node's
                            // value.
                            list.Add("(" + curDragDef.SelectList[0] + "=\"" + curNode.FieldName + "\")");
                            digBlock.QueryDrags.Remove(curDragDef);
                        }
                    }
                    // Consecutive parent levels that share the same Dragid belong to one drag, so
                    // they are skipped together with their nodes; this gives each drag at most one
                    // condition.
                    Int32 oldId = curLevel.Dragid;
                    curNode = curNode.ParentNode;
                    for (curLevel = curLevel.Parent; curLevel != null && curLevel.Dragid == oldId; curLevel = curLevel.Parent)
                    {
                        oldId = curLevel.Dragid;
                        curNode = curNode.ParentNode;
                    }
                } while (curNode != null && curLevel != null);
                // Conditions are AND-joined, with any existing block condition appended last in
                // parentheses; entries (a) and (b) with condition X give (a) AND (b) AND (X).
                if (list.Count > 0)
                {
                    if (!String.IsNullOrEmpty(digBlock.BlockCondition))
                        list.Add("(" + digBlock.BlockCondition + ")");
                    digBlock.BlockCondition = String.Join(" AND ", list.ToArray());
                }
            }
        }

        /// <summary>
        /// Dispatches a down step per axis the same way as Dig_DigUp and then runs AfterDig; a cell
        /// that shows only indicators is returned unchanged.
        /// </summary>
        private void Dig_DigDown(IQueryBlock digBlock, IQueryBlock originalBlock, IQueryBlock preBlock
            , QueryData preQueryData, DigDefine digDefine, DigCellInfo digCellInfo)
        {
            if (!digCellInfo.IsOnlyZB)
            {
                #region 行下钻
                if (digCellInfo.RowNode != null)
                {
                    if (digDefine.DigType == DigType.DigDown || digDefine.DigType == DigType.DigRowDown)
                    {
                        Dig_DigDown_00(digBlock, originalBlock, preBlock, preQueryData, digDefine, digCellInfo, digCellInfo.RowLevel, digCellInfo.RowNode);
                    }
                }
                #endregion
                #region 列下钻
                if (digCellInfo.ColNode != null)
                {
                    if (digDefine.DigType == DigType.DigDown || digDefine.DigType == DigType.DigColDown)
                    {
                        Dig_DigDown_00(digBlock, originalBlock, preBlock, preQueryData, digDefine, digCellInfo, digCellInfo.ColLevel, digCellInfo.ColNode);
                    }
                }
                #endregion
                AfterDig(digBlock, originalBlock, preBlock, preQueryData, digDefine, digCellInfo);
            }
        }
        #endregion

        #region 移除一个维度
        /// <summary>
        /// Removes the clicked cell's dimension, preferring the row level. A split drag only hides
        /// the matching enum level and is removed once none of its levels stay visible; a non-split
        /// drag is removed outright.
        /// </summary>
        private void Dig_DeleteDim(IQueryBlock digBlock, IQueryBlock originalBlock, IQueryBlock preBlock
            , QueryData preQueryData, DigDefine digDefine, DigCellInfo digCellInfo)
        {
            if (digCellInfo.IsEnable)
            {
                DummyLevel digLevel = digCellInfo.RowLevel ?? digCellInfo.ColLevel;
                QueryDragDefine levelDrag = digBlock.FindDragById(digLevel.Dragid);
                if (levelDrag != null)
                {
                    if (levelDrag.EnumSplit)
                    {
                        Int32 curVisibleNum = 0;
                        // The loop hides the matching level and counts the visible ones in one
                        // pass, so the count already reflects the hidden level.
                        foreach (QueryLevelDefine queryLevelDefine in levelDrag.EnumLevels)
                        {
                            if (queryLevelDefine.FieldId == digLevel.FieldDefine.ID)
                            {
                                queryLevelDefine.Visible = false;
                            }
                            if (queryLevelDefine.Visible)
                            {
                                curVisibleNum++;
                            }
                        }
                        if (curVisibleNum == 0)
                        {
                            digBlock.QueryDrags.Remove(levelDrag);
                        }
                    }
                    else
                    {
                        digBlock.QueryDrags.Remove(levelDrag);
                    }
                }
            }
            // Runs even when the cell is not enabled, so an indicator-only block still gets its
            // key fields added.
            AfterDig(digBlock, originalBlock, preBlock, preQueryData, digDefine, digCellInfo);
        }
        #endregion

        private void Dig_Custom(IQueryBlock digBlock, IQueryBlock originalBlock, IQueryBlock preBlock
            , QueryData preQueryData, DigDefine digDefine, DigCellInfo digCellInfo)
        {
        }

        //下钻之后的钩子方法
        private void AfterDig(IQueryBlock digBlock, IQueryBlock originalBlock, IQueryBlock preBlock
            , QueryData preQueryData, DigDefine digDefine, DigCellInfo digCellInfo)
        {
            // When a dig leaves only indicators in the block, the business key fields of every
            // indicator's table are added as select items so the rows still carry identifying
            // columns.
            if (digBlock.IsOnlyZB())
            {
                QueryDragDefine fieldDrag = digBlock.FindFieldDrag();
                if (fieldDrag != null && fieldDrag.SelectItems != null)
                {
                    // Keyed by field ID, which prevents the same key field from being added twice
                    // across indicators of one table.
                    Dictionary<Int32, FieldDefine> fieldDfDic = new Dictionary<Int32, FieldDefine>();
                    for (Int32 i = 0; i < fieldDrag.SelectItems.Length; i++)
                    {
                        try
                        {
                            // Codes that fail to parse, and any failing lookup, throw into the
                            // empty catch, so that indicator simply contributes no key fields.
                            int fieldId = Int32.Parse(fieldDrag.SelectItems[i].Code);
                            //找到指标对应的所有关联维度
                            FieldDefine fd = dc.QueryFieldDefine(fieldId);
                            TableDefine td = dc.QueryTableDefine(fd.OwnerTableID);
                            foreach (int keyFieldId in td.BizKeyFieldsID)
                            {
                                FieldDefine fieldDefine = dc.QueryFieldDefine(keyFieldId);
                                // Uuid key fields are never added as visible columns.
                                if (fieldDefine.ValueType != FieldValueType.Uuid)
                                {
                                    if (fieldDefine.ReferField > 0)
                                    {
                                        if (!fieldDfDic.ContainsKey(fieldDefine.ReferField))
                                            fieldDfDic.Add(fieldDefine.ID, fieldDefine);
                                    }
                                    else
                                    {
                                        if (!fieldDfDic.ContainsKey(fieldDefine.ID))
                                            fieldDfDic.Add(fieldDefine.ID, fieldDefine);
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    //去除已有的指标
                    foreach (QuerySelectItem item in fieldDrag.SelectItems)
                    {
                        try
                        {
                            if (fieldDfDic.ContainsKey(Int32.Parse(item.Code)))
                            {
                                fieldDfDic.Remove(Int32.Parse(item.Code));
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // New items get descending negative IDs, -3000, -3001 and so on, so they do
                    // not collide with the existing items' IDs.
                    Int32 fieldIndex = -3000;
                    List<QuerySelectItem> newSL = new List<QuerySelectItem>();
                    foreach (FieldDefine fieldDefine in fieldDfDic.Values)
                    {
                        newSL.Add(new QuerySelectItem()
                        {
                            DragId = fieldDrag.Id,
                            Code = fieldDefine.ID.ToString(),
                            ID = fieldIndex--,
                            Title = fieldDefine.Title,
                            FieldType = fieldDefine.Type,
                            DotNum = fieldDefine.FractionDigits,
                            JECS = 1
                        });
                    }
                    // Added key fields come first, followed by the original indicator items in
                    // their original order.
                    newSL.AddRange(fieldDrag.SelectItems);
                    fieldDrag.SelectItems = newSL.ToArray();
                    fieldDrag.HasSelectItem = fieldDrag.SelectItems.Length > 0;
                }
            }
        }
        #region 公共方法
        /// <summary>
        /// 获取补上卷或下钻完成的QueryData
        /// </summary>
        /// <returns></returns>
        public QueryData QueryData
        {
            // Every read runs InitBuffer again, which can reload data and replaces m_digQueryData
            // with a new instance.
            get
            {
                InitBuffer();
                return m_digQueryData;
            }
        }

        /// <summary>
        /// 创建维度字段的值列表（主要为上卷所用）
        /// </summary>
        /// <param name="dragDefine"></param>
        /// <param name="tableDefine"></param>
        /// <param name="dataRows"></param>
        /// <returns></returns>
        private QuerySelectItem[] CreateSelectItems(QueryDragDefine dragDefine, TableDefine tableDefine, IList<IDataRow> dataRows)
        {
            // Rows from the tree lookups are siblings, so the first row's ancestor count is taken
            // as the level for all of them.
            Boolean isDict = !String.IsNullOrEmpty(tableDefine.DictTreeStruct);
            Int32 curLevel = -1;
            // The drag's reference field names the column used in dictionary-tree conditions.
            FieldDefine valueField = dc.QueryFieldDefine(dragDefine.RefFieldId);
            QuerySelectItem[] selectItems = new QuerySelectItem[dataRows.Count];
            for (Int32 i = 0; i < selectItems.Length; i++)
            {
                IDataRow dataRow = dataRows[i];
                if (curLevel < 0)
                {
                    curLevel = dataRow.ParentsEntityKeyDataPath.Length;
                }
                if (isDict)
                {
                    // For dictionary trees the code is a prefix condition; a level code "01" on
                    // field F of table T gives LEFT(T[F], 2)="01". Other tables use the raw entity
                    // key.
                    String enumCode = tableDefine.GetDictCodeByLevel(dataRow.EntityKeyData, curLevel);
                    // IDs run 0, -1, -2 and so on, following the row order of dataRows.
                    selectItems[i] = new QuerySelectItem()
                    {
                        DragId = dragDefine.Id,
                        Code = "LEFT(" + valueField.TableName + "[" + valueField.FieldName + "], " + enumCode.Length + ")=\"" + enumCode + "\"",
                        ID = -i,
                        Title = dataRow.RowCaption
                    };
                }
                else
                {
                    selectItems[i] = new QuerySelectItem()
                    {
                        DragId = dragDefine.Id,
                        Code = dataRow.EntityKeyData,
                        ID = -i,
                        Title = dataRow.RowCaption
                    };
                }
            }
            return selectItems;
        }

        /// <summary>
        /// 获取树节点的EntityKeyData
        /// </summary>
        /// <param name="tableDefine"></param>
        /// <param name="levelNodeFieldName"></param>
        /// <param name="dragType"></param>
        /// <returns></returns>
        public String GetEntityKeyData(TableDefine tableDefine, String levelNodeFieldName, QueryDragType dragType)
        {
            // Only dictionary-tree tables change the name; it is padded with '0' to the sum of the
            // DictTreeStruct segments, and other tables return it unchanged.
            if (!String.IsNullOrEmpty(tableDefine.DictTreeStruct))
            {
                if (dragType == QueryDragType.LabelEntity)
                {
                    // Label nodes hold a condition such as LEFT(T[F], 2)="01": the text between
                    // the last two quotes is taken, so with structure "2,2,3" (total 7) "01"
                    // becomes "0100000".
                    int closingQuote = levelNodeFieldName.LastIndexOf('"');
                    int openingQuote = closingQuote > 0 ? levelNodeFieldName.LastIndexOf('"', closingQuote - 1) : -1;
                    if (openingQuote >= 0 && closingQuote >= 0 && openingQuote < closingQuote)
                    {
                        string[] tableStructArray = tableDefine.DictTreeStruct.Split(new char[] { ',' });
                        int tatalLevel = 0;
                        for (int i = 0; i < tableStructArray.Length; i++)
                        {
                            tatalLevel += (int.Parse(tableStructArray[i]));
                        }
                        string entityKeyData = levelNodeFieldName.Substring(openingQuote + 1, closingQuote - openingQuote - 1);
                        entityKeyData = entityKeyData.PadRight(tatalLevel, '0');
                        return entityKeyData;
                    }
                    else
                    {
                        // Without a usable quoted pair (no quote, or the last quote at index 0),
                        // the name is returned unpadded.
                        return levelNodeFieldName;
                    }
                }
                else
                {
                    // Other drag types may wrap the code as Name<0102>; the text between the last
                    // '<' and '>' is used, so "0102" with total 7 becomes "0102000". Without
                    // brackets the whole name is padded.
                    int end = levelNodeFieldName.LastIndexOf('>');
                    int begin = levelNodeFieldName.LastIndexOf('<');
                    if (begin >= 0 && end >= 0 && begin < end)
                    {
                        levelNodeFieldName = levelNodeFieldName.Substring(begin + 1, end - begin - 1);
                    }
                    // A segment that is not an integer makes int.Parse throw.
                    string[] tableStructArray = tableDefine.DictTreeStruct.Split(new char[] { ',' });
                    int totalLevel = 0;
                    for (int i = 0; i < tableStructArray.Length; i++)
                    {
                        totalLevel += (int.Parse(tableStructArray[i]));
                    }
                    levelNodeFieldName = levelNodeFieldName.PadRight(totalLevel, '0');
                    return levelNodeFieldName;
                }
            }
            return levelNodeFieldName;
        }

        /// <summary>
        /// 获取上卷的实体
        /// </summary>
        /// <param name="entityViewDefine"></param>
        /// <param name="entityKeyData"></param>
        /// <returns></returns>
        public IList<IDataRow> GetDigUpEntitys(EntityViewDefine entityViewDefine, String entityKeyData)
        {
            // Loads the whole entity view, filtered by the user's authority and across all date
            // versions, then looks up the row by key.
            IEntityQuery query = DefaultDataAccessProvider.NewEntityQuery(m_context);
            query.LoadMode = EntityLoadMode.FullChildWithNoParent;
            query.FilterRowByAuthority = true;
            query.EntityView = entityViewDefine;
            query.QueryVersionDate = TableDefine.DateVersionForAll;
            IEntityTable table = query.ExecuteReader(m_context);
            IDataRow dataRow = table.FindByEntityKey(entityKeyData);
            if (dataRow != null)
            {
                IList<IDataRow> list = null;
                // More than one ancestor key returns the children of the second-to-last key, one
                // ancestor returns the root rows, and no ancestors returns null; these are the
                // rows one level above the node, and null means it is already at the top.
                String[] paths = dataRow.ParentsEntityKeyDataPath;
                if (paths != null && paths.Length > 0)
                {
                    if (paths.Length > 1)
                    {
                        list = table.GetChildRows(paths[paths.Length - 2]);
                    }
                    else
                    {
                        list = table.GetRootRows();
                    }
                }
                return list;
            }
            else
            {
                // An unknown key is an error rather than an empty result.
                throw new Exception("找不到【" + entityKeyData + "】");
            }
        }

        /// <summary>
        /// 获取下钻的实体
        /// </summary>
        /// <param name="entityViewDefine"></param>
        /// <param name="entityKeyData"></param>
        /// <returns></returns>
        public IList<IDataRow> GetDigDownEntitys(EntityViewDefine entityViewDefine, String entityKeyData)
        {
            // Uses the same load settings as GetDigUpEntitys and returns the direct children of
            // the given key.
            IEntityQuery query = DefaultDataAccessProvider.NewEntityQuery(m_context);
            query.LoadMode = EntityLoadMode.FullChildWithNoParent;
            query.FilterRowByAuthority = true;
            query.EntityView = entityViewDefine;
            query.QueryVersionDate = TableDefine.DateVersionForAll;
            IEntityTable table = query.ExecuteReader(m_context);
            return table.GetChildRows(entityKeyData);
        }
        #endregion
    }

    /// <summary>
    /// Ordered chain of dig steps; LevelCount is simply the number of steps, and a new instance
    /// starts with none.
    /// </summary>
    public class DigInfo
    {
        public DigInfo()
        {
            this.DigDefines = new DigDefine[] { };
        }
        /// <summary>
        /// One shared instance; its DigDefines setter is public.
        /// </summary>
        public static DigInfo Empty
        {
            get { return _empty; }
        }
        private static DigInfo _empty = new DigInfo();
        public DigDefine[] DigDefines { get; set; }
        public Int32 LevelCount { get { return this.DigDefines.Length; } }
    }
    /// <summary>
    /// One dig step: the page the cell was clicked on, the cell's row and column in that page's
    /// data, and the kind of dig to apply.
    /// </summary>
    public class DigDefine
    {
        public Int32 PageIndex { get; set; }
        public Int32 Row { get; set; }
        public Int32 Col { get; set; }
        public DigType DigType { get; set; }
        public String Title { get; set; }
    }
}
