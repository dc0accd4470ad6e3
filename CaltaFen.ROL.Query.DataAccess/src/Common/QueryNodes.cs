/*
 * Builds the row and column header trees of a query grid from a query block's drag definitions,
 * and maps per-level values back to a leaf position. All building happens in the constructor:
 * AddFieldDefines turns the column drags and then the row drags into levels of two DummyLevels
 * trees. The constructor then adds a grand total node, row and column number nodes, a leaf limit
 * and extra header-text levels. FloatDeatailCheck and getLevelValue are helpers: the first checks
 * indicator dimensions for floating detail levels, the second gives the name segment that
 * GetNodeIndex joins into a leaf key. The query block, context and definition controllers are set
 * once and shared by every step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.Query.Common;
using CaltaFen.ROL.Query.Caliber;
using CaltaFen.ROL.Definitions;
using com.miletra.expression.common;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.DataAccess.Impl.Definitions;

using CaltaFen.Nep.Extensions;
using com.miletra.util;
namespace CaltaFen.ROL.Query.DataAccess.Common
{
    /// <summary>
    /// Holds the column tree (Cols), the row tree (Rows) and the row/column number settings
    /// (RowColSet) of one query block; an instance is fully built when its constructor returns.
    /// </summary>
    public class QueryNodes
    {
        /// <summary>
        /// Runtime definitions controller, taken from dm in the constructor, used to look up field
        /// and table definitions by numeric id.
        /// </summary>
        IDataDefinitionsRuntimeController dc;

        /// <summary>
        /// 查询块
        /// </summary>
        IQueryBlock m_QueryBlock;

        /// <summary>
        /// 是否最大钻取
        /// </summary>
        bool MaxDetail = false;

        /// <summary>
        /// 行次栏次类
        /// </summary>
        QueryRowColNum RowCol;

        /// <summary>
        /// 实体查询构造器
        /// </summary>
        IEntityViewRuntimeController entityViewController;
        /// <summary>
        /// 查询口径控制器
        /// </summary>
        IRunTimeQueryController querycontroller;

        /// <summary>
        /// 权限上下文
        /// </summary>
        Nep.IContext m_context;
        /// <summary>
        /// Passed to QueryAccess.GetDataQuery when a keyword (关键字) drag runs its grouping query to
        /// fill its level.
        /// </summary>
        public string DataAreaCode { get; set; }


        /// <summary>
        /// 行次栏次获取
        /// </summary>
        public QueryRowColNum RowColSet
        {
            get { return RowCol; }
        } 

        /// <summary>
        /// 层级管理类[列]
        /// </summary>
        private DummyLevels m_Cols = new DummyLevels();
        /// <summary>
        /// Column header tree; each visible column drag adds at least one level to it.
        /// </summary>
        public DummyLevels Cols
        {
            get { return m_Cols; }
        }

        /// <summary>
        /// 层级管理类[行]
        /// </summary>
        private DummyLevels m_Rows = new DummyLevels();
        /// <summary>
        /// Row header tree; each visible row drag adds at least one level to it.
        /// </summary>
        public DummyLevels Rows
        {
            get { return m_Rows; }
        }
        /// <summary>
        /// Manager that supplies dc, the field and table definitions controller.
        /// </summary>
        private IDataDefinitionsManager dm = DataDefinitionsManagerFactory.NewInstance();

        /// <summary>
        /// Separate manager instance that supplies entityViewController.
        /// </summary>
        private IDataDefinitionsManager ddm = DataDefinitionsManagerFactory.NewInstance();

        /// <summary>
        /// Controllers, RowCol and m_QueryBlock are all set before AddFieldDefines runs, because
        /// AddFieldDefines reads dc, entityViewController, querycontroller and RowCol.UseSortNo.
        /// The decorations that follow depend on the trees built first: the total node needs a
        /// root, the number nodes clamp against leaf counts, and the leaf limit trims the finished
        /// axis.
        /// </summary>
        public QueryNodes(IQueryBlock block, Nep.IContext context)
        {
            m_context = context;
            entityViewController = ddm.GetEntityViewRuntimeController();
            querycontroller = Cache.QueryCacheFactory.GetAuthQueryController(context);
            RowCol = new QueryRowColNum(block);
            dc = dm.GetRuntimeController();
            m_QueryBlock = block;
            MaxDetail = block.IsMaxDetail(context);

            // 取出行列拖拽实体
            AddFieldDefines(m_Cols, m_QueryBlock.GetColDrags());
            AddFieldDefines(m_Rows, m_QueryBlock.GetRowDrags());

            #region 显示合计
            // 显示合计
            if (m_QueryBlock.ShowSum && !MaxDetail)
            {
                LevelNode node = new LevelNode();
                node.Name = "_";
                node.Title = "合计";
                node.isSum = true;
                node.NodeType = NodeType.Sum;
                if (m_QueryBlock.FieldDragType == QueryLayoutType.上述)
                {
                    if (m_Cols.Root != null)
                    {
                        if (m_Cols.Root.FieldDefine != null)
                        {
                            // Example: a root bound to table T and field F gives the name
                            // "T_F＜_＞", the same table_field＜code＞ pattern data nodes use. Without
                            // a root field the name stays "_".
                            node.Name = m_Cols.Root.FieldDefine.TableName + "_" + m_Cols.Root.FieldDefine.FieldName + "＜_＞";
                        }
                        // Keeps a second total from being added if the root already has a node by
                        // that name.
                        if (m_Cols.Root.FindNode(node.Name) == null)
                        {
                            m_Cols.Root.AddFirstChildNode(node);
                        }
                    }
                }
                else
                {
                    if (m_Rows.Root != null)
                    {
                        if (m_Rows.Root.FieldDefine != null)
                        {
                            node.Name = m_Rows.Root.FieldDefine.TableName + "_" + m_Rows.Root.FieldDefine.FieldName + "＜_＞";
                        }
                        if (m_Rows.Root.FindNode(node.Name) == null)
                        {
                            m_Rows.Root.AddFirstChildNode(node);
                        }
                    }
                }
            }
            #endregion

            #region 行次栏次

            // The column-number node (栏次) is inserted into the Rows tree and the row-number node
            // (行次) into the Cols tree. Both are named "&".
            if (RowCol.UseColNum || RowCol.UseRowNum)
            {
                LevelNode rowColNode = new LevelNode();
                rowColNode.Name = "&";
                rowColNode.Title = "行次";
                rowColNode.isSum = false;
                int pos = 0;
                if (RowCol.UseColNum)
                {
                    rowColNode.Title = "栏次";
                    rowColNode.NodeType = NodeType.ColNo;
                    // The 1-based position setting becomes a 0-based index clamped to [0,
                    // LeafCount]. Example: ColPosition 5 with 3 row leaves gives 4, clamped to 3,
                    // which places the node after the last leaf. ColPosition 0 gives -1, clamped
                    // to 0.
                    pos = RowCol.ColPosition - 1;
                    if (pos >= m_Rows.LeafCount)
                    {
                        pos = m_Rows.LeafCount;
                    }
                    if (pos < 0)
                    {
                        pos = 0;
                    }
                    // A non-empty custom name replaces the default title.
                    if (RowCol.ColName != "")
                    {
                        rowColNode.Title = RowCol.ColName;
                    }
                    if (m_Rows.Root != null)
                    {
                        m_Rows.Root.InsetFirstChildNode(rowColNode, pos);
                    }
                }

                if (RowCol.UseRowNum)
                {
                    // A new node object is made so that the two trees never share one node
                    // instance.
                    rowColNode = new LevelNode();
                    rowColNode.Name = "&";
                    rowColNode.Title = "行次";
                    rowColNode.isSum = false;
                    rowColNode.NodeType = NodeType.RowNo;
                    // Same clamp as the column number, against the column leaf count. Example:
                    // RowPosition 1 gives index 0, the first position.
                    pos = RowCol.RowPosition - 1;
                    if (pos < 0)
                    {
                        pos = 0;
                    }
                    if (pos > m_Cols.LeafCount)
                    {
                        pos = m_Cols.LeafCount;
                    }
                    if (RowCol.RowName != "")
                    {
                        rowColNode.Title = RowCol.RowName;
                    }
                    if (m_Cols.Root != null)
                    {
                        m_Cols.Root.InsetFirstChildNode(rowColNode, pos);
                    }
                }
            }

            #endregion
            // Picks the same axis the grand total used; the leaf limit below applies to it.
            DummyLevels levels;
            if (m_QueryBlock.FieldDragType == QueryLayoutType.上述)
            {
                levels = m_Cols;
            }
            else
            {
                levels = m_Rows;
            }

            #region 视图行数
            // Leaves past ViewRowCount are deleted from the deepest level, from the highest index
            // down, so lower indexes stay valid while deleting. Example: ViewRowCount 10 with 14
            // leaves deletes indexes 13, 12, 11 and 10. NodeChanged then refreshes the level.
            if (block.ViewRowCount > 0 && levels.LeafCount > block.ViewRowCount)
            {
                DummyLevel level = levels.GetLevel(levels.LevelCount - 1);
                for (int i = levels.LeafCount - 1; i >= block.ViewRowCount; i--)
                {
                    LevelNode node = level.GetNode(i);
                    node.Delete();
                }
                level.NodeChanged();

            }
            #endregion

            #region 插入表头 行
            // Each inserted header row becomes its own new column level holding one blank HeadText
            // node. Example names: with OwnerId 0 they are "HEAD0" and "HEAD1"; with OwnerId 7
            // they are "HEAD_70" and "HEAD_71".
            if (block.CellProps.Headinfo.InsertAfterRowCount > 0)
            {
                for (int i = 0; i < block.CellProps.Headinfo.InsertAfterRowCount; i++)
                {
                    LevelNode txtNode = new LevelNode();
                    txtNode.Name = block.OwnerId == 0 ?
                        "HEAD" + i.ToString() : "HEAD_" + block.OwnerId.ToString() + i.ToString();
                    txtNode.Title = "";
                    txtNode.NodeType = NodeType.HeadText;
                    DummyLevel level = m_Cols.AddLevels(true);
                    level.AddNode(txtNode);
                }
            }

            // The same naming restarts at 0 for row header levels, so rows and columns can hold
            // nodes with equal names in separate trees.
            if (block.CellProps.Headinfo.InsertAfterColCount > 0)
            {
                for (int i = 0; i < block.CellProps.Headinfo.InsertAfterColCount; i++)
                {
                    LevelNode txtNode = new LevelNode();
                    txtNode.Name = block.OwnerId == 0 ?
                        "HEAD" + i.ToString() : "HEAD_" + block.OwnerId.ToString() + i.ToString();
                    txtNode.Title = "";
                    txtNode.NodeType = NodeType.HeadText;
                    DummyLevel level = m_Rows.AddLevels(true);
                    level.AddNode(txtNode);
                }
            }

            #endregion
        }
        /// <summary>
        /// Returns the select items of the first drag of type 指标字段 in the list, or null when there
        /// is none; later indicator drags are not looked at.
        /// </summary>
        QuerySelectItem[] GetZbSelects(List<QueryDragDefine> drags)
        {
            foreach (QueryDragDefine dragDef in drags)
            {
                if (dragDef.DragType == QueryDragType.指标字段)
                {
                    return dragDef.SelectItems;
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves each selected indicator's dimension set and returns the widest one. A numeric
        /// code is looked up as a field; anything else is treated as an expression with task id 0.
        /// tableName receives the table of each item in turn, so it ends with the last one found.
        /// </summary>
        private DimensionSet FloatDeatailCheck(DefinitionsCache Cache, ROL.DataAccess.IDataAssist dataAssist, out string tableName)
        {
            QuerySelectItem[] zbs = GetZbSelects();
            tableName = "";
            if (zbs != null)
            {
                DimensionSet master = null;
                foreach (QuerySelectItem select in zbs)
                {
                    FieldDefine field = null;
                    try
                    {
                        // A non-numeric code makes int.Parse throw; the catch turns it, and any
                        // lookup failure, into the expression path below.
                        field = this.dc.QueryFieldDefine(int.Parse(select.Code));
                    }
                    catch
                    {
                        field = null;
                    }
                    DimensionSet checkSet = null;
                    if (field != null)
                    {
                        checkSet = Cache.DataDefinitions.GetFieldDimensions(field);
                        tableName = field.TableName;
                    }
                    else
                    {
                        checkSet = dataAssist.GetExpressionDimensions(0, select.Code);
                        List<string> ss = dataAssist.GetExpressionTableNames(0, select.Code);
                        // An expression that names no table leaves tableName as it was.
                        if (ss.Count > 0)
                        {
                            tableName = ss[0];
                        }
                    }
                    if (checkSet == null)
                    {
                        throw new Exception(select.Title + "维度信息不全，不能进行查询");
                    }
                    if (master != null)
                    {
                        // A comparison result of 0 counts as the same dimensions, and master is
                        // kept.
                        int comp = master.CompareTo(checkSet);
                        if (comp != 0)
                        {
                            // 如果不包含
                            if (!master.ContainsAll(checkSet) && !checkSet.ContainsAll(master))
                            {
                                if (!checkSet.ContainsAll(master))
                                {
                                    throw new Exception(select.Title + "维度不一致，不能进行查询");
                                }
                            }
                            else
                            {
                                // Here one set holds the other, and master moves to checkSet only
                                // when checkSet is the superset. Example: master {A,B} then
                                // {A,B,C} gives {A,B,C}; a later {A} leaves it unchanged.
                                if (checkSet.ContainsAll(master))
                                {
                                    master = checkSet;
                                }
                            }
                        }
                    }
                    else
                    {
                        master = checkSet;
                    }
                }
                return master;
            }
            else
            {
                throw new Exception("无选择指标，无法获取业务主键信息");
            }
        }

        /// <summary>
        /// Searches the column drags first; the row drags are searched only when no column drag is
        /// an indicator drag.
        /// </summary>
        QuerySelectItem[] GetZbSelects()
        {
            List<QueryDragDefine> heng = m_QueryBlock.GetColDrags();
            QuerySelectItem[] selects = GetZbSelects(heng);
            if (selects == null)
            {
                List<QueryDragDefine> shu = m_QueryBlock.GetRowDrags();
                return GetZbSelects(shu);
            }
            else
            {
                return selects;
            }
        }

        /// <summary>
        /// Turns a raw value into the name segment the given level's nodes use, for building a leaf
        /// key. Field levels return the value itself when a node has that FieldName; otherwise the
        /// value is resolved as a field into "table_field＜code＞". Example for a level bound to T.F:
        /// value "01" gives "T_F＜01＞". Caliber levels without a field, and values that cannot be
        /// matched, give "".
        /// </summary>
        private string getLevelValue(DummyLevel level, string value)
        {
            int taskId = 0;
            // With no task ids the lookup uses task id 0.
            if (m_QueryBlock.QueryInfo.TaskIds.Count() > 0)
            {
                taskId = m_QueryBlock.QueryInfo.TaskIds[0];
            }
            if (level.IsField)
            {
                List<LevelNode> nodes = level.GetLevelNodes();
                foreach (LevelNode node in nodes)
                {
                    if (node.FieldName == value)
                    {
                        return node.FieldName;
                    }

                }
                // 表示可能是从其它指标获取到的一个标识字段。
                FieldDefine field = ((DefinitionsCache)Nep.Context.GetRolContext(this.m_context).Instance.CompiledCache).ExtractFieldDefine(value, taskId, "");
                if (field != null)
                {
                    return field.TableName + "_" + field.FieldName + "＜" + field.Code + "＞";
                }
            }
            else
            {
                if (level.FieldDefine != null)
                {
                    FieldDefine field = level.FieldDefine;
                    return field.TableName + "_" + field.FieldName + "＜" + value + "＞";
                }
                else
                {
                    if (!level.isCaliber)
                    {
                        return value;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Joins one segment per level with ";" and asks the tree for that leaf's index. Example:
        /// an entity level on T.F and a field level, values ["01","X"], gives "T_F＜01＞;X" if X is a
        /// node's FieldName. When the value count differs from LevelCount, an empty key is looked
        /// up.
        /// </summary>
        public int GetNodeIndex(DummyLevels levels, List<string> values)
        {
            string source = "";
            if (levels.LevelCount == values.Count)
            {
                for (int i = 0; i < levels.LevelCount; i++)
                {
                    source += getLevelValue(levels.GetLevel(i), values[i]);
                    if (i < levels.LevelCount - 1)
                    {
                        source += ";";
                    }
                }
            }
            return levels.GetLeafIndex(source);
        }

        /// <summary>
        /// 获取字段列表
        /// </summary>
        /// <param name="Levels"></param>
        /// <param name="drags"></param>
        private void AddFieldDefines(DummyLevels Levels, List<QueryDragDefine> drags)
        {
            // Both are cleared at the start of every drag. Some cases read masterFieldDefine
            // without setting it, so they always get null.
            FieldDefine masterFieldDefine = null;
            FieldDefine slaveFieldDefine = null;

            // Compiled definitions cache of the context, used for dimension, period-entity and
            // key-field lookups.
            DefinitionsCache Cache = (DefinitionsCache)Nep.Context.GetRolContext(this.m_context).Instance.CompiledCache;

            // Used only by FloatDeatailCheck for expression dimensions and table names.
            ISimpleAccess da = ROL.DataAccess.DefaultDataAccessProvider.NewSimpleAccess(m_context);

            foreach (QueryDragDefine drag in drags)
            {
                // Hidden drags add no level at all.
                if (drag.HideDrag)
                {
                    continue;
                }

                // Every visible drag starts one new level; an enum split may add further levels
                // for the same drag.
                DummyLevel centerLevel = Levels.AddLevels(false);
                centerLevel.ClearParentMergWidth();
                centerLevel.ShowSum = drag.ShowSum;
                centerLevel.Dragid = drag.Id;
                centerLevel.ForwardSum = drag.ForwardSum;
                bool isEntity = false;
                masterFieldDefine = null;
                slaveFieldDefine = null;
                switch (drag.DragType)
                {
                    // For 指标实体 the field comes from drag.RefFieldId. For 实体手动选择 it is the first
                    // business key field of the entity view's table, and that drag also marks the
                    // level, and the tree, as a period level when the table is a period entity.
                    case QueryDragType.实体手动选择:
                    case QueryDragType.指标实体:
                        {
                            if (drag.DragType != QueryDragType.实体手动选择)
                            {
                                masterFieldDefine = dc.QueryFieldDefine(drag.RefFieldId);
                                centerLevel.ViewId = drag.ViewId;
                            }
                            else
                            {
                                isEntity = true;
                                EntityViewDefine evd = entityViewController.QueryEntityView(drag.ViewId);
                                TableDefine td = dc.QueryTableDefine(evd.TableID);
                                if (td.BizKeyFieldCount > 0)
                                {
                                    masterFieldDefine = dc.QueryFieldDefine(td.BizKeyFieldsID[0]);
                                }
                                centerLevel.ViewId = evd.ID;
                                //实体是否为时期类型
                                centerLevel.isPeriod = (Cache.DataDefinitions.IsPeriodEntity(td.ID));
                                if (centerLevel.isPeriod)
                                {
                                    Levels.HasPeriodLevel = true;
                                }
                            }
                            // Also reached when a manual entity's table has no business key
                            // fields.
                            if (masterFieldDefine == null)
                            {
                                throw new ArgumentException(string.Format("指标{0}不存在", drag.Title));
                            }
                            // A positive ReferField names the referenced field; it becomes the
                            // level's RefFieldDefine.
                            if (masterFieldDefine.ReferField > 0)
                            {
                                slaveFieldDefine = dc.QueryFieldDefine(masterFieldDefine.ReferField);
                            }

                            FieldDefine fieldDefine = masterFieldDefine;

                            #region 分段显示需要额外取出分段的方式
                            // An enum split turns one coded reference field into one level per
                            // visible split entry. Nodes come from the selected codes cut to each
                            // entry's level length.
                            if (drag.EnumSplit)
                            {
                                List<QueryLevelDefine> levels = drag.GetEnumLevelSelectedByDrag();
                                int currLevel = 0;
                                //参照
                                FieldDefine refField = dc.QueryFieldDefine(masterFieldDefine.ReferField);
                                // The referenced field's owner table supplies the dictionary
                                // structure used to cut and pad codes.
                                TableDefine refTable = dc.QueryTableDefine(refField.OwnerTableID);
                                if (refTable == null)
                                {
                                    throw new ArgumentException(string.Format("存储表{0}不存在", masterFieldDefine.TableName));
                                }
                                EntityViewDefine evd = entityViewController.QueryEntityView(drag.ViewId);
                                // The entity query loads all rows of the view without authority
                                // filtering. A fresh reader is opened for each visible split entry
                                // and disposed in the finally block.
                                ROL.DataAccess.IEntityQuery Query = ROL.DataAccess.DefaultDataAccessProvider.NewEntityQuery(m_context);
                                Query.EntityView = evd;
                                Query.LoadMode = ROL.DataAccess.EntityLoadMode.SALL;
                                Query.FilterRowByAuthority = false;
                                int indx = 0;
                                foreach (QueryLevelDefine ql in levels)
                                {
                                    if (ql.Visible)
                                    {
                                        if (indx == 0)
                                        {
                                            currLevel = ql.Level;
                                        }
                                        centerLevel.SplitSourceFieldDefine = fieldDefine;
                                        centerLevel.isSplit = true;
                                        masterFieldDefine = dc.QueryFieldDefine(ql.FieldId);
                                        if (masterFieldDefine == null)
                                        {
                                            throw new ArgumentException(string.Format("指标{0}不存在", drag.Title));
                                        }
                                        var dtr = Query.ExecuteReader(m_context);
                                        try
                                        {
                                            foreach (QuerySelectItem s in drag.SelectItems)
                                            {
                                                // Only selected codes with no child rows in the
                                                // reader produce nodes here.
                                                if (dtr.GetAllChildRows(s.Code).Count <= 0)
                                                {
                                                    //拿到第一级参照码值
                                                    string refCode = refTable.GetDictCodeByLevel(s.Code, ql.Level);
                                                    centerLevel.SplitCode = refCode;
                                                    LevelNode node = new LevelNode();
                                                    node.NodeType = NodeType.Data;
                                                    //拿到排序顺序，转化为码值 

                                                    string[] structArray = refTable.DictTreeStruct.Split(',');
                                                    int len = 0;
                                                    for (int i = 0; i < structArray.Length; i++)
                                                    {
                                                        len += int.Parse(structArray[i]);
                                                    }
                                                    string realValue = refCode.PadRight(len, '0');
                                                    node.FieldDefine = masterFieldDefine;
                                                    node.Name = masterFieldDefine.TableName + "_" + masterFieldDefine.FieldName + "＜"
                                                        + refCode + "＞";
                                                    node.FieldName = realValue;
                                                    node.Title = refCode;
                                                    node.isGroup = true;
                                                    node.isEntity = isEntity;
                                                    node.GatherType = s.GetFieldGatherType(masterFieldDefine);
                                                    // On the first visible split entry each code adds
                                                    // one node, unless a node of that name exists. The
                                                    // title comes from the matching entity row, chosen
                                                    // by ShowCodeImp, and a code with no row is hidden.
                                                    if (indx == 0)
                                                    {

                                                        if (centerLevel.FindNodeEX(node.Name).Count <= 0)
                                                        {
                                                            var data = dtr.FindByEntityKey(realValue);
                                                            if (data != null)
                                                            {
                                                                if (drag.ShowCodeImp == DataLinkEnumStyle.只显示码值)
                                                                    node.Title = data.EntityKeyData;
                                                                else if (drag.ShowCodeImp == DataLinkEnumStyle.码值加名称)
                                                                    node.Title = data.EntityKeyData + "|" + data.RowCaption;
                                                                else
                                                                    node.Title = data.RowCaption;
                                                            }
                                                            else
                                                                //不应该能找到没有的数据
                                                                node.Hide = true;
                                                            centerLevel.AddNode(node);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Later entries take the code prefix at the previous
                                                        // split level (currLevel) to find the parent nodes
                                                        // by name. A clone is added under each parent that
                                                        // does not yet have a child "parentName;nodeName".
                                                        string preCode = refTable.GetDictCodeByLevel(s.Code, currLevel);

                                                        realValue = preCode.PadRight(len, '0');
                                                        string pName = centerLevel.Parent.FieldDefine.TableName
                                                            + "_" + centerLevel.Parent.FieldDefine.FieldName + "＜" + preCode + "＞";

                                                        List<LevelNode> lnodes = centerLevel.Parent.FindNodeEX(pName);

                                                        foreach (LevelNode pNode in lnodes)
                                                        {
                                                            if (pNode.FindChild(pNode.Name + ";" + node.Name) == null)
                                                            {
                                                                var data = dtr.FindByEntityKey(refCode.PadRight(len, '0'));
                                                                LevelNode thisNode = node.clone();
                                                                if (data != null)
                                                                {
                                                                    if (drag.ShowCodeImp == DataLinkEnumStyle.只显示码值)
                                                                        thisNode.Title = data.EntityKeyData;
                                                                    else if (drag.ShowCodeImp == DataLinkEnumStyle.码值加名称)
                                                                        thisNode.Title = data.EntityKeyData + "|" + data.RowCaption;
                                                                    else
                                                                        thisNode.Title = data.RowCaption;
                                                                }
                                                                else
                                                                    //不应该能找到没有的数据
                                                                    thisNode.Hide = true;
                                                                // Any ancestor whose padded code equals this node's
                                                                // padded code is hidden. Example: if the selected
                                                                // code is no longer than the previous level's, both
                                                                // pad to the same value and the parent is hidden in
                                                                // favour of the child.
                                                                LevelNode nodeP = pNode;
                                                                while (nodeP != null)
                                                                {
                                                                    if (nodeP.FieldName == thisNode.FieldName)
                                                                    {
                                                                        nodeP.Hide = true;
                                                                    }
                                                                    nodeP = nodeP.ParentNode;
                                                                }
                                                                centerLevel.InsertSingleNode(pNode, thisNode, pNode.ChildCount, false);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            if (dtr != null)
                                                dtr.Dispose();
                                        }

                                        // The level's field binding is set to the field of the
                                        // current split entry after its nodes are added.
                                        centerLevel.RefFieldDefine = slaveFieldDefine;
                                        centerLevel.IsEntity = isEntity;
                                        centerLevel.EnityName = drag.Code;
                                        centerLevel.FieldDefine = masterFieldDefine;
                                        centerLevel.Dragid = drag.Id;
                                        // Every entry but the last opens the next level for the
                                        // following split entry, with the drag's sum settings.
                                        if (indx < levels.Count - 1)
                                        {
                                            centerLevel = Levels.AddLevels(false);
                                            centerLevel.ShowSum = drag.ShowSum;
                                            centerLevel.ForwardSum = drag.ForwardSum;
                                            centerLevel.ClearParentMergWidth();
                                        }
                                        currLevel = ql.Level;
                                        indx += 1;
                                    }
                                }
                            }
                            #endregion
                            else
                            {
                                // Without a split, each select item becomes one data node.
                                foreach (QuerySelectItem s in drag.SelectItems)
                                {
                                    LevelNode node = new LevelNode();
                                    node.NodeType = NodeType.Data;
                                    string title = s.Title.Trim();
                                    // 保留标题前面的空格
                                    string prefix = "";
                                    int blankCount = 0;
                                    for (int i = 0; i < s.Title.Length; i++)
                                    {
                                        if (!Char.IsWhiteSpace(s.Title[i]))
                                        {
                                            break;
                                        }
                                        blankCount++;
                                    }
                                    if (blankCount > 0)
                                    {
                                        prefix = " ".PadLeft(blankCount);
                                    }
                                    if (drag.ShowCodeImp == DataLinkEnumStyle.只显示码值)
                                    {
                                        node.Title = prefix + s.Code;
                                    }
                                    else if (drag.ShowCodeImp == DataLinkEnumStyle.码值加名称)
                                    {
                                        node.Title = prefix + s.Code + "|" + title;
                                    }
                                    else
                                    {
                                        node.Title = s.Title;
                                    }
                                    node.FieldDefine = masterFieldDefine;
                                    node.Name = s.Code;
                                    node.isGroup = true;
                                    node.isEntity = isEntity;
                                    node.GatherType = s.GetFieldGatherType(masterFieldDefine);
                                    node.FieldName = s.Code;
                                    // Both branches give the name table_field＜code＞. Entity nodes
                                    // also get a Dimension string: the first dimension of the
                                    // field, ":", and the code, quoted for string fields. Example:
                                    // D:"01".
                                    if (!isEntity)
                                    {
                                        node.Name = masterFieldDefine.TableName + "_" + masterFieldDefine.FieldName + "＜" + s.Code + "＞";
                                        node.FieldName = s.Code;
                                    }
                                    else
                                    {
                                        node.Name = masterFieldDefine.TableName + "_" + masterFieldDefine.FieldName + "＜" + s.Code + "＞";

                                        string code = s.Code;
                                        if (masterFieldDefine.Type == FieldType.ftString)
                                        {
                                            code = "\"" + s.Code + "\"";
                                        }
                                        DimensionSet ds = Cache.DataDefinitions.GetFieldDimensions(masterFieldDefine.ID);
                                        node.Dimension = ds[0] + ":" + code;
                                    }
                                    centerLevel.AddNode(node);
                                }
                                centerLevel.RefFieldDefine = slaveFieldDefine;
                                centerLevel.IsEntity = isEntity;
                                // a drag a page makes names no expression: its level reads the entity's dimension
                                centerLevel.EnityName = drag.Code ?? (isEntity ? Cache.DataDefinitions.GetFieldDimensions(masterFieldDefine.ID)[0] : null);
                                centerLevel.FieldDefine = masterFieldDefine;
                                centerLevel.Dragid = drag.Id;
                            }
                        }

                        // Year-on-year nodes: codes are sorted in descending order and every pair
                        // (i, k>i) is tested. The later-sorted period, moved forward one year,
                        // must equal the earlier one. Each match adds a comparison node named
                        // "＜SamePeriod：" + first code + "-" + second code + "＞".
                        if (centerLevel.isPeriod)
                        {
                            if (m_QueryBlock.SamePeriodIncrease)
                            {
                                var selectItems = drag.SelectItems.ToList();
                                selectItems.Sort((x, y) =>
                                    {
                                        return string.Compare(y.Code, x.Code, StringComparison.OrdinalIgnoreCase);
                                    }
                                );
                                for (int i = 0; i < selectItems.Count - 1; ++i)
                                {
                                    var select1 = selectItems[i];
                                    for (int k = i + 1; k < selectItems.Count; ++k)
                                    {
                                        var select2 = selectItems[k];

                                        // Period codes are parsed by PeriodWrapper; nextYear
                                        // returns false when the move fails, and then no node is
                                        // added.
                                        com.miletra.period.PeriodWrapper date1 = new com.miletra.period.PeriodWrapper(select1.Code);
                                        com.miletra.period.PeriodWrapper date2 = new com.miletra.period.PeriodWrapper(select2.Code);

                                        bool result = date2.nextYear();
                                        if (result && date1.Equals(date2))
                                        {
                                            //报表需要增加同比分析增长率

                                            LevelNode node = new LevelNode();
                                            node.NodeType = NodeType.Data;
                                            node.Title = "同比：" + select1.Title + "、" + select2.Title + "比较";
                                            node.FieldDefine = null;
                                            node.Name = "＜SamePeriod：" + select1.Code + "-" + select2.Code + "＞";
                                            node.isGroup = true;
                                            node.isEntity = false;
                                            node.isSamePeriodInc = true;
                                            centerLevel.isSamePeriodInc = true;
                                            node.GatherType = select1.GetFieldGatherType(masterFieldDefine);
                                            node.FieldName = select1.Code;
                                            centerLevel.AddNode(node);

                                        }
                                    }
                                }
                            }
                        }

                        if (centerLevel.isPeriod)
                        {
                            // Previous-period nodes test only adjacent pairs after the same
                            // descending sort. The second code is moved on by one period and
                            // compared with the first; for example, three consecutive periods give
                            // two nodes.
                            if (m_QueryBlock.PreviousPeriodIncrease)
                            {
                                var selectItems = drag.SelectItems.ToList();
                                selectItems.Sort((x, y) =>
                                {
                                    return string.Compare(y.Code, x.Code, StringComparison.OrdinalIgnoreCase);
                                }
                                );
                                for (int i = 0; i < selectItems.Count - 1; ++i)
                                {
                                    var select1 = selectItems[i];
                                    var select2 = selectItems[i + 1];

                                    com.miletra.period.PeriodWrapper date1 = new com.miletra.period.PeriodWrapper(select1.Code);
                                    com.miletra.period.PeriodWrapper date2 = new com.miletra.period.PeriodWrapper(select2.Code);

                                    bool result = date2.nextPeriod();
                                    if (result && date1.Equals(date2))
                                    {
                                        //报表需要增加上期分析增长率

                                        LevelNode node = new LevelNode();
                                        node.NodeType = NodeType.Data;
                                        node.Title = "环比：" + select1.Title + "、" + select2.Title + "比较";
                                        node.FieldDefine = null;
                                        node.Name = "＜PreviousPeriod：" + select1.Code + "-" + select2.Code + "＞";
                                        node.isGroup = true;
                                        node.isEntity = false;
                                        node.isPrevPeriodInc = true;
                                        centerLevel.isPrevPeriodInc = true;
                                        node.GatherType = select1.GetFieldGatherType(masterFieldDefine);
                                        node.FieldName = select1.Code;
                                        centerLevel.AddNode(node);

                                    }
                                }
                            }
                        }
                        break;
                    // Caliber levels: a numeric code is looked up as a caliber item, a missing
                    // item throws, and its formula becomes FieldName. A non-numeric code keeps
                    // itemId at -1, so its name is the Guid and FieldName is the raw code. A
                    // numeric code of 0 or less sets no Name.
                    case QueryDragType.口径:
                        foreach (QuerySelectItem s in drag.SelectItems)
                        {
                            LevelNode node = new LevelNode();
                            node.NodeType = NodeType.Data;
                            node.Title = s.Title;
                            int itemId = -1;
                            try
                            {
                                itemId = int.Parse(s.Code);
                            }
                            catch (Exception)
                            {
                                node.Name = s.Guid;
                            }
                            if (itemId > 0)
                            {
                                CaliberItem ci = querycontroller.QueryCaliberItemById(itemId);
                                if (ci == null)
                                {
                                    throw new System.Exception("找不到口径：" + s.Title);
                                }
                                node.Name = s.Guid;
                                node.FieldName = ci.Formula;
                            }
                            else
                            {
                                node.FieldName = s.Code;
                            }
                            node.isGroup = true;
                            // masterFieldDefine is still null here, because it was cleared for
                            // this drag.
                            node.GatherType = s.GetFieldGatherType(masterFieldDefine);
                            centerLevel.AddNode(node);
                        }
                        centerLevel.isCaliber = true;
                        centerLevel.isDigLevel = drag.IsDigTemp;
                        centerLevel.EnityName = drag.Code;
                        centerLevel.Dragid = drag.Id;
                        break;
                    // Keyword levels are filled from data. SelectList[0] gives the order column
                    // and table, SelectList[1] an optional title expression. The grouping query
                    // runs without roll-up and is summarized by table, and each result row becomes
                    // a node.
                    case QueryDragType.关键字:
                        {
                            string tableId = drag.SelectList[0];
                            string exp = drag.SelectList[1];
                            centerLevel.isCustom = true;
                            centerLevel.TableName = tableId;
                            QueryAccess access = new QueryAccess(m_context, m_QueryBlock, this);
                            ROL.DataAccess.ICommonQuery query = access.GetDataQuery(DataAreaCode);

                            int colidx = -1;

                            if (!string.IsNullOrEmpty(exp))
                            {
                                // The expression column is not aggregated, so each row keeps its
                                // own title value.
                                colidx = query.AddExpressionColumn(exp);
                                ((ROL.DataAccess.IGroupingQuery)query).SetGatherType(colidx, FieldGatherType.NONE);
                            }
                            if (!string.IsNullOrEmpty(tableId))
                            {
                                query.AddOrderByItem(tableId, false);
                            }
                            ((ROL.DataAccess.IGroupingQuery)query).RollUp = false;
                            ((ROL.DataAccess.IGroupingQuery)query).SummarizingMethod = SummarizingMethod.ByTable;

                            var dt = ((ROL.DataAccess.IGroupingQuery)query).ExecuteQuery(m_context);
                            try
                            {


                                if (dt.Count != 0)
                                {
                                    // With a single level, every node goes under the first parent
                                    // node of the root.
                                    LevelNode parent = Levels.Root.GetParentLevelNodes()[0];
                                    List<string> values = new List<string>();
                                    for (int i = 0; i < dt.Count; i++)
                                    {
                                        DummyLevel dlvel;
                                        string key = QueryData.GetkeyValues(Levels, i, out dlvel, dt, values,m_context);
                                        string parentName = "";
                                        if (Levels.LevelCount > 1)
                                        {
                                            // Keys are ";"-joined paths, and the part before the
                                            // last ";" names the parent. Example: "A;B;C" gives
                                            // "A;B". Rows whose parent is not found are skipped.
                                            parentName = key.Substring(0, key.LastIndexOf(';'));
                                            parent = centerLevel.Parent.FindNode(parentName);
                                            if (parent == null)
                                            {
                                                continue;
                                            }
                                        }
                                        LevelNode node = new LevelNode();
                                        string val = dt[i].GetAsString(centerLevel.FieldIndex);
                                        if (val == null)
                                        {
                                            val = "";
                                        }
                                        node.NodeType = NodeType.Data;
                                        if (colidx >= 0)
                                        {
                                            node.Title = dt[i].GetAsString(colidx);
                                        }
                                        else
                                        {
                                            node.Title = val;
                                        }
                                        if (string.IsNullOrEmpty(node.Title))
                                        {
                                            // Rows with no title get the fallback title "其它".
                                            node.Title = "其它";
                                        }
                                        node.Name = val;
                                        node.isGroup = true;
                                        node.FieldName = val;
                                        // A value of "_" is skipped, which keeps it from taking
                                        // the sum node's name.
                                        if (node.Name != "_")
                                            centerLevel.AddSingleNode(parent, node);
                                    }
                                    Levels.NodeChanaged();
                                }
                                // Leaving the switch from inside try still runs the finally block,
                                // which disposes the result set.
                                break;
                            
                            }finally
                            {
                                if (dt != null)
                                    dt.Dispose();
                            
                            }
                        }
                    // Fixed-value levels use each item's code as both Name and FieldName;
                    // masterFieldDefine is null here.
                    case QueryDragType.固定值坐标:
                        foreach (QuerySelectItem s in drag.SelectItems)
                        {
                            LevelNode node = new LevelNode();
                            node.NodeType = NodeType.Data;
                            node.Title = s.Title;
                            node.Name = s.Code;
                            node.isGroup = true;
                            node.GatherType = s.GetFieldGatherType(masterFieldDefine);
                            node.FieldName = s.Code;
                            centerLevel.AddNode(node);
                        }
                        centerLevel.isStatic = true;
                        centerLevel.Dragid = drag.Id;
                        break;
                    case QueryDragType.浮动明细:
                        {
                            string tableName = "";
                            // Checks the dimensions of the selected indicators before a floating
                            // detail level is built. It throws when no indicator is selected, one
                            // lacks dimension data, or two have dimensions neither of which holds
                            // the other.
                            DimensionSet floatLockedDesion = this.FloatDeatailCheck(Cache, da, out tableName);
                            // The level holds one node named by SelectList[0], locked to the
                            // widest indicator dimension set. Its FieldDefine is that code's field
                            // when the code is a numeric field id, otherwise null.
                            if (floatLockedDesion != null)
                            {
                                string code = drag.SelectList[0];
                                LevelNode node = new LevelNode();
                                node.NodeType = NodeType.Data;
                                node.Title = drag.Title;
                                node.Name = code;
                                node.isGroup = true;
                                node.FieldName = code;
                                centerLevel.EnityName = code;
                                centerLevel.TableName = tableName;
                                centerLevel.AddNode(node);
                                centerLevel.isFloatdetail = true;
                                centerLevel.FloatDimensionSet = floatLockedDesion;
                                try
                                {
                                    masterFieldDefine = this.dc.QueryFieldDefine(int.Parse(code));
                                }
                                catch
                                {
                                    masterFieldDefine = null;
                                }
                                centerLevel.FieldDefine = masterFieldDefine;
                                centerLevel.Dragid = drag.Id;
                            }
                        }
                        break;
                    case QueryDragType.列固定或行固定:
                    case QueryDragType.子表字段:
                        int index1 = 0;
                        string txt ="";
                        // 列固定或行固定 items get "COL_" names and 子表字段 items "ROW_" names, numbered
                        // over non-null items only. Example: COL_0, COL_1.
                        if (drag.DragType == QueryDragType.列固定或行固定)
                        {
                            txt = "COL_";
                        }
                        else
                        {
                            txt = "ROW_";
                        }
                        foreach (QuerySelectItem s in drag.SelectItems)
                        {
                            if (s != null)
                            {
                                LevelNode node = new LevelNode();
                                node.Title = s.Title;
                                node.NodeType = NodeType.FiledGroup;
                                node.Name = txt + index1;
                                node.FieldName = node.Name;
                                node.IsLink = s.IsHotZB;
                                node.HotRelatedBlock = s.HotRelatedBlock;
                                node.GatherType = s.GetFieldGatherType(null);
                                centerLevel.AddNode(node);
                                index1 += 1;
                            }
                        }
                        centerLevel.IsFieldGroup = true;
                        break;
                    // Indicator field level: each item is a topic item or a field or formula.
                    default:
                        // 选了几个，它就会作为几行
                        // 比如 AAA___BBB ，就会有2行
                        bool hasnodim = false;
                        bool hasdim = false;
                        foreach (QuerySelectItem s in drag.SelectItems)
                        {
                            LevelNode node = new LevelNode();
                            node.Title = s.Title;
                            node.JECS = s.JECS;
                            node.DotNum = s.DotNum;
                            node.NodeType = NodeType.FiledGroup;
                            node.QueryPerWarn = s.GetPreWarnSetting();
                            node.IsLink = s.IsHotZB; 
                            node.HotRelatedBlock = s.HotRelatedBlock;
                            bool isTopic = s is QuerySelectItemOfTopic;
                            bool isField = isTopic && ((QuerySelectItemOfTopic)s).IsField;
                            // Topic items expand into their head cells. A non-field topic needs a
                            // rule in TopicRules under its Guid; without one it adds no nodes.
                            // Task id 0 on the item means the query's first task.
                            if (isTopic)
                            {
                                 QuerySelectItemOfTopic item=s as QuerySelectItemOfTopic;
                                 if (!isField)
                                 {
                                     Dictionary<string, Survey.Statistical.StatiscalBase> rules = m_QueryBlock.TopicRules;
                                
                                     if (rules != null && rules.ContainsKey(item.Guid))
                                     {
                                         Survey.Statistical.StatiscalBase rule = rules[item.Guid];
                                         int startIndex=0;
                                         AddTopicNodes(0, node, centerLevel, s, item.GetHeadCells(s.TaskId == 0 ? m_QueryBlock.QueryInfo.TaskIds[0] : s.TaskId, m_context, MaxDetail, rule,out startIndex));
                                     }
                                 }
                                 else
                                 {
                                    int startIndex=0;
                                    AddTopicNodes(0, node, centerLevel, s, item.GetHeadCells(s.TaskId == 0 ? m_QueryBlock.QueryInfo.TaskIds[0] : s.TaskId, m_context, MaxDetail, null,out startIndex));

                                 }

                            }
                            else
                            {
                                try
                                {
                                    int fieldInt = 0;
                                    // A numeric code is looked up as a field id; any other code,
                                    // or a failed lookup, leads to the formula path.
                                    if (Int32.TryParse(s.Code, out fieldInt))
                                        masterFieldDefine = this.dc.QueryFieldDefine(fieldInt);
                                    else
                                        masterFieldDefine = null;
                                }
                                catch
                                {
                                    masterFieldDefine = null;
                                }
                                string name = "";
                                //计算公式
                                if (masterFieldDefine == null)
                                {
                                    name = s.Code;
                                    // A code starting with "_" is a data link whose FieldName
                                    // drops that character. Example: "_ABC" gives "ABC". Other
                                    // codes are expressions whose result type is judged for the
                                    // item's task.
                                    if (!string.IsNullOrEmpty(name) && name[0] == '_')
                                    {
                                        node.isDataLink = true;
                                        node.FieldName = name.Substring(1, name.Length - 1);
                                    }
                                    else
                                    {
                                        node.isExp = true;
                                        ROL.DataAccess.Impl.DataAssistImpl dataAssist = new ROL.DataAccess.Impl.DataAssistImpl(m_context);

                                        node.DataType = (FieldType)(byte)dataAssist.JudegExpressionResultType(s.TaskId == 0 ? m_QueryBlock.QueryInfo.TaskIds[0] : s.TaskId, name);

                                        node.FieldName = name;
                                    }
                                    node.Name = s.Guid;
                                }
                                else
                                {
                                    DimensionSet ds = Cache.DataDefinitions.GetFieldDimensions(masterFieldDefine);
                                    node.IsKeyField = Cache.DataDefinitions.IsKeyField(masterFieldDefine);

                                    // A field whose dimensions include "序号" is marked
                                    // dimensionless. A level that mixes such fields with
                                    // dimensioned ones gets EliminationDimension.
                                    if (ds.IndexOf("序号") >= 0)
                                    {
                                        node.HasNoDimension = true;
                                        hasnodim = true;
                                    }
                                    else
                                    {
                                        hasdim = true;
                                    }
                                    node.Name = masterFieldDefine.TableName + "_" + masterFieldDefine.FieldName + "＜" + masterFieldDefine.Code + "＞";
                                    node.FieldDefine = masterFieldDefine;
                                    node.DataType = masterFieldDefine.Type;
                                    node.FieldName = s.Code;

                                    // 如果有参照
                                    if (masterFieldDefine.ReferField != 0)
                                    {
                                        slaveFieldDefine = dc.QueryFieldDefine(masterFieldDefine.ReferField);
                                        node.RefField = slaveFieldDefine;
                                    }
                                }

                                node.GatherType = s.GetFieldGatherType(masterFieldDefine);
                                // Average aggregation always yields a float, whatever the field
                                // type.
                                if (node.GatherType==FieldGatherType.AVERAGE)
                                   node.DataType=FieldType.ftFloat;

                                node.EnumStyle = s.ShowCodeImp;
                                centerLevel.AddNode(node);
                                // 只有普通列才试图增加序号
                                if (RowCol.UseSortNo)
                                {
                                    // 看看这一列是不是需要加序号
                                    var sortnoitems = RowCol.GetSortNoItems();
                                    foreach (var item in sortnoitems)
                                    {
                                        if (item.Code == s.Code)
                                        {
                                            LevelNode sortnode = new LevelNode();
                                            node.Clone(sortnode);
                                            sortnode.Name = node.Name + "*";
                                            sortnode.FieldName = sortnode.Name;
                                            sortnode.Title = RowCol.SortNoName;
                                            sortnode.series = RowCol.SortNoType;
                                            sortnode.Desc = item.SortType == QuerySortType.由大到小;
                                            sortnode.NodeType = NodeType.SeriesNo;
                                            centerLevel.AddNode(sortnode);
                                        }
                                    }
                                }
                            }
                        }
                        centerLevel.IsField = true;
                        centerLevel.Dragid = drag.Id;
                        if (hasnodim)
                        {
                            if (hasdim)
                            {
                                centerLevel.EliminationDimension = true;
                            }
                        }
                        break;
                }
            }

            // Runs after all drags. Each level with ShowSum gets a "_" subtotal node. A forward
            // sum is honoured only below the first level, and each forward sum hides the level
            // above it, using a running hide counter.
            int hidelevel = 0;
            #region 各个DummyLevel进行小计处理
            //各个DummyLevel进行小计处理
            for (int k = 0; k < Levels.LevelCount; k++)
            {
                DummyLevel dvl = Levels.GetLevel(k);
                bool forwardSum = false;
                if (dvl.ShowSum)
                {
                    LevelNode sumNode = new LevelNode();
                    if (k > 0)
                    {
                        forwardSum = dvl.ForwardSum;
                    }
                    else
                    {
                        sumNode.Title = "小计";
                    }
                    sumNode.Name = "_";
                    // The subtotal title is set only for non-forward sums; the first level always
                    // gets it.
                    if (!forwardSum)
                    {
                        sumNode.Title = "小计";
                    }
                    sumNode.isSum = true;
                    sumNode.DataType = FieldType.ftFloat;
                    sumNode.NodeType = NodeType.Sum;
                    // Example: sibling DotNum values 2 and 4 give the subtotal 4 decimals.
                    int maxdotnum = 0;//小计位数继承它的最大兄弟结点
                    foreach (LevelNode node in dvl.GetLevelNodes())
                    {
                        if (node.DotNum > maxdotnum)
                        {
                            maxdotnum = node.DotNum;
                        }
                    }
                    sumNode.DotNum = maxdotnum;

                    dvl.AddFirstChildNode(sumNode, forwardSum);
                    if (forwardSum)
                    {
                        Levels.HideLevel(k - 1, hidelevel);
                        hidelevel++;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 增加报表头节点
        /// </summary>
        /// <param name="nodeIdx"></param>
        /// <param name="node"></param>
        /// <param name="dummyLevel"></param>
        /// <param name="select"></param>
        /// <param name="headCellInfos"></param>
        int AddTopicNodes(int nodeIdx, LevelNode node, DummyLevel dummyLevel, QuerySelectItem select, List<HeadCellInfo> headCellInfos)
        {
            // Walks the head cell tree depth first. Only cells without children become nodes:
            // clones of the template node with a new 32-digit hex GUID name and the cell's code,
            // title, flags, decimals and type. Parent cells add no node of their own.
            foreach (HeadCellInfo headCellInfo in headCellInfos)
            {
                if (headCellInfo.Childs.Count == 0)
                {
                    //无子表头
                    LevelNode title = node.clone();
                    title.Name = Guid.NewGuid().ToString("N");
                    string value = headCellInfo.Code;
                    title.Title = headCellInfo.Title;
                    title.isSql = headCellInfo.IsSql;
                    title.isExp = headCellInfo.IsExp;
                    title.DotNum = headCellInfo.DotNum;
                    title.globalFieldSet = headCellInfo.GlobalFieldSet;
                    title.DataType = headCellInfo.DataType;
                    title.FieldName = value;
                    nodeIdx++;
                    dummyLevel.AddNode(title);
                    
                }
                else
                {
                    // The recursive result is added to nodeIdx, which already includes the count
                    // passed in.
                    nodeIdx+=AddTopicNodes(nodeIdx, node, dummyLevel, select, headCellInfo.Childs);
                }
            }
            return nodeIdx;
        }
    }
}
