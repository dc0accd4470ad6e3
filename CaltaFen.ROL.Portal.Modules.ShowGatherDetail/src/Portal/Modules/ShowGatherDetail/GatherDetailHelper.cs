/*
 * Builds the query layout blocks (QueryDragDefine) used to show a drill-down detail of gathered
 * data. These are a horizontal indicator block with derived comparison columns, vertical entity
 * blocks and a period block. Indicator generation reads each data link's field and table
 * definitions. It turns the float keys and field values of every ShowItem into filter text of the
 * form Table[Code]=value, joined with And inside a group and OR between groups. It also collects
 * per-view level filter values in enumDic and a view-to-field map. CreateEntityDrags takes those
 * two outputs and builds one entity block per view, expanding the filter codes into entity rows.
 * Static helpers locate a task's business entity view or period view and gather formula
 * information for float statistics. Controllers come from the factories on every property read,
 * and the only instance state is the reginEmuns cache filled by GetQEntityView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaltaFen.ROL.Definitions;
using CaltaFen.Nep;
using com.miletra.expression.common;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.Query;
using CaltaFen.ROL.UI.QueryPanel.Common;
using CaltaFen.ROL.BLL;
using CaltaFen.ROL.UI.EntityTree;
using CaltaFen.Nep.Extensions;


using CaltaFen.ROL.DataAccess.EntityGroup;
using com.miletra.period;
using CaltaFen.ROL.CWExtractionInterface.Extraction;
using System.Data;


namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail
{
    /// <summary>
    /// The only per-instance state is the reginEmuns cache, so a helper built for one request lets
    /// repeated GetQEntityView calls share one region-enum load; the static GetPeriod creates its
    /// own throwaway instance to reach the instance query helpers.
    /// </summary>
    public class GatherDetailHelper
    {
 
        #region 常量
        public const string ShowGatherDetailQueryBlockName = "ShowDataDetail";

        public const int ShowGatherDatailQueryBlockId = -9999;

        public const string BlockEditor_Grid = "grid";


        #endregion

        #region 基础服务

        /// <summary>
        /// Each read calls the view definitions factory again and returns its runtime view
        /// controller; this class keeps no copy, so a loop that needs it many times should hold it
        /// in a local.
        /// </summary>
        public static IRunTimeViewController FormCtrl
        {
            get
            {
                return ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController();
            }
        }

        /// <summary>
        /// Public accessor resolved the same way as the private DataGetter; both go through
        /// DataDefinitionsManagerFactory on every read.
        /// </summary>
        public static IDataDefinitionsRuntimeController DataCtrl
        {
            get
            {
                return DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();
            }
        }

        /// <summary>
        /// Same factory path as EntityViewGetter; the static FindEntityView and GetLevelItems use
        /// this public form.
        /// </summary>
        public static IEntityViewRuntimeController ViewCtrl
        {
            get
            {
                return DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController();
            }
        }

        /// <summary>
        /// Private counterpart of DataCtrl used by the instance methods for field and table
        /// lookups; it is re-resolved on every access.
        /// </summary>
        private static IDataDefinitionsRuntimeController DataGetter
        {
            get
            {
                return DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();
            }
        }

        /// <summary>
        /// Private counterpart of FormCtrl; the indicator and comparison builders use it to look up
        /// data links by id.
        /// </summary>
        private static IRunTimeViewController ViewGetter
        {
            get
            {
                return ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController();
            }
        }

        /// <summary>
        /// Private counterpart of ViewCtrl, used to load entity views for the entity and period
        /// blocks.
        /// </summary>
        private static IEntityViewRuntimeController EntityViewGetter
        {
            get
            {
                return DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController();
            }
        }


        #endregion
        #region 查询塔任务
        /// <summary>
        /// 根据任务ID获取任务
        /// </summary>
        /// <param name="context">服务Nep上下文</param>
        /// <param name="id">任务ID</param>
        /// <returns>任务定义</returns>
        public TaskDefine GetTaskDefineById(int id, IContext context)
        {
            // Thin pass-through: the argument order is swapped to match
            // EntityUtil.QueryTaskDefine, which does the lookup.
            return EntityUtil.QueryTaskDefine(context, id);
        }
        #endregion
        #region 生成下钻指标参数
        /// <summary>
        /// 生成维表集
        /// </summary>
        /// <param name="mastKey">主体键</param>
        /// <param name="nameSet">返回值</param>
        /// <returns>维数维表集</returns>
        private DimValueSet GetDimSet(string mastKey, out NameSet nameSet)
        {
            //生成维表集
            nameSet = new NameSet();

            // Dimension names are the text before the first colon of each comma-separated pair.
            // For example, "单位:001,序号:3" yields the names 单位 and 序号. The out NameSet lists them in
            // input order.
            string[] mastKeyArray = mastKey.Split(new char[] { ',' });
            for (int i = 0; i < mastKeyArray.Length; i++)
            {
                nameSet.Add(mastKeyArray[i].Split(':')[0]);
            }
            // The value set must be built over exactly those names before ParseString can fill
            // each slot from the same "name:value" text.
            DimValueSet dvs = new DimValueSet(DimensionSet.ValueOf(nameSet));
            //解析
            dvs.ParseString(mastKey);
            return dvs;
        }

        /// <summary>
        /// 得到时间对照指标的参照指标
        /// </summary>
        /// <param name="id">浮动下钻指标ID</param>
        /// <param name="needRefField">是否需要返回它的参照指标</param>
        /// <param name="viewId">出参:条件ViewId</param>
        /// <param name="linkExpress">出参:下钻指标ID</param>
        /// <returns>时间对照指标参照指标</returns>
        private FieldDefine GetRefrentsField(int id, bool needRefField, out int viewId, out int linkExpress)
        {
            // Both out values are reset to 0 first, so a missing data link or a link whose
            // expression is not a non-zero integer gives viewId 0, linkExpress 0 and a null
            // result.
            DataLinkDefine dataLink = ViewGetter.QueryDataLinkDefine(id);
            FieldDefine field = null;
            viewId = 0;
            linkExpress = 0;
            if (dataLink != null)
            {
                // The selector view id is reported even when the link expression turns out not to
                // name a field.
                viewId = dataLink.SelectorViewID;
                int fieldId;
                // Only a numeric, non-zero link expression names a field. When it does,
                // linkExpress always receives that field's id. The returned field is the field
                // itself when needRefField is false. When needRefField is true it is the field's
                // ReferField target, or null if ReferField is 0.
                if (int.TryParse(dataLink.LinkExpression, out fieldId) && fieldId != 0)
                {
                    FieldDefine tempField = DataGetter.QueryFieldDefine(fieldId);
                    linkExpress = tempField.ID;
                    if (!needRefField)
                        field = tempField;
                    else if (tempField.ReferField != 0)     //是否有参照指标
                        field = DataGetter.QueryFieldDefine(tempField.ReferField);
                }
            }

            return field;
        }
        /// <summary>
        /// Turns one float key such as "{单位:01,序号:2}" into an And-joined filter over the table's
        /// business key fields, skipping the period field and the current entity dimension. isList
        /// stays -1 when null is returned, becomes 1 if any remaining key field maps to the 序号
        /// dimension, and 2 otherwise. fkey must not be null, because IndexOf is called on it
        /// before any null check.
        /// </summary>
        private string ParseToCondition(IContext context, int taskId, string fkey, TableDefine tableDefine, out int isList)
        {
            isList = -1;
            //条件
            string key = fkey;
            // A key with no colon, or whose first colon is at position 0, carries no name:value
            // pair, so null is returned and isList keeps -1.
            if (key.IndexOf(':') <= 0)
            {
                return null;
            }

            string condition = string.Empty;
            if (!string.IsNullOrEmpty(key))
            {
                // Whitespace and surrounding single quotes are removed first, then one pair of
                // outer braces. For example, " '{A:1,B:2}' " becomes "A:1,B:2", the form GetDimSet
                // expects.
                key = key.Trim().Trim('\'');
                int len = key.Length - 1;
                if (len > 0 && key[0] == '{' && key[len] == '}')
                    key = key.Substring(1, len - 1);

                NameSet nameSet = null;
                var dimSet = GetDimSet(key, out nameSet);

                // Values are read by dimension name from this set; a name absent from the key
                // reads as null and is treated as empty below.
                var nameValueSet = new NameValueSet(dimSet);
                key = "";
                //使用实体指标额过滤
                string currentEntityKeyName = BLL.DataInputCommon.GetEntityFieldKey(context, taskId, false);

                var dataAccess = DefaultDataAccessProvider.NewDataAssist(context);

                // Each business key field that survives the skips contributes one
                // "Table[code]=value" term, and the terms are joined with " And " in
                // BizKeyFieldsID order.
                for (int i = 0; i < tableDefine.BizKeyFieldsID.Length; i++)
                {
                    bool isFindDim = false;
                    int fieldId = tableDefine.BizKeyFieldsID[i];
                    if (tableDefine.PeriodFieldID == fieldId) continue;
                    //将业务主键和实体主键以外的过滤作为索引

                    FieldDefine field = DataGetter.QueryFieldDefine(fieldId);
                    var tableName = field.TableName;

                    // The dimension name is both the lookup key into the float key's values and,
                    // when it is non-empty, the column code written into the filter.
                    string dimName = dataAccess.GetFieldDimensionName(field);

                    isFindDim = !string.IsNullOrEmpty(dimName);
                    if (dimName == currentEntityKeyName) continue;
                    if (isList < 0 && dimName == "序号")
                    {
                        isList = 1;
                    }
                    // IsTextValue decides quoting. Category 3 (IntegerShowXid, AutoSerialNumber)
                    // is never filtered. Category 2 (String, ShowFieldValueCode) is dropped when
                    // empty and wrapped in single quotes otherwise. Category 1 (Text, BLOB) is
                    // wrapped in double quotes. Category 0 (numbers and other types) is unquoted,
                    // and an empty value becomes 0. For example, an empty value for numeric
                    // dimension N on table T gives T[N]=0.
                    int valueType = IsTextValue(field.Type);
                    bool isValueEmpty = nameValueSet[dimName] == null || nameValueSet[dimName].ToString() == "";
                    if (valueType > 2) continue;
                    if (isValueEmpty && valueType == 2) continue;
                    string comma = valueType == 2 ? "'" : valueType == 1 ? "\"" : "";
                    //comma将空值转为0处理
                    var fieldvalue = isValueEmpty && valueType == 0 ? "0" : nameValueSet[dimName];
                    string fieldcode = isFindDim ? dimName : field.Code;
                    string filter = tableName + "[" + fieldcode + "]=" + comma + fieldvalue + comma;
                    // BLOB columns are not compared by value but tested for presence: an empty
                    // value gives " ISNULL(T[C]) " and a non-empty one gives " NOT ISNULL(T[C]) ".
                    if (field.Type == FieldType.BinaryLargeObject)
                    {
                        filter = String.Format(" {2} ISNULL({0}[{1}]) ", tableName, fieldcode, (isValueEmpty ? "" : "NOT"));
                    }
                    condition = string.IsNullOrEmpty(condition) ? filter : (condition + " And " + filter);
                }

                // A key that parsed but met no 序号 dimension is classed as 2, so callers can tell
                // it from the no-colon case (-1) and the 序号 case (1).
                if (isList < 0)
                {
                    isList = 2;
                }
            }
            return condition;//返回生成条件
        }

        /// <summary>
        /// 生成指标Item
        /// </summary>
        /// <param name="showItems">显示项</param>
        /// <param name="type">查询类型</param>
        /// <param name="period">当前时期</param>
        /// <param name="taskId">当前任务ID</param>
        /// <param name="condition">输出参数,日期类型时间对照指标需要 使用此条件将记录过滤</param>
        /// <param name="refFields">出参:时间对照指标参照指标ID集</param>
        /// <param name="isList">出参，1列表，2浮动维度级次列表</param>
        /// <returns>指标列</returns>
        public  QueryDragDefine GenreateFieldSelectItems(IContext context, Dictionary<string, List<ShowItem>> showItems, CalculateType type, string period, int taskId, out string condition, out Dictionary<int, Dictionary<int, List<string>>> enumDic, out Dictionary<int, int> refFields, out int isList)
        {
            // Convenience overload: no fill-in condition information is passed, so the isList == 0
            // branch of the full method never builds a condition, and the isFloat result is
            // discarded.
            int isFloat;
            return GenreateFieldSelectItems(context, showItems, null, type, period, taskId, out condition, out enumDic, out refFields, out isList, out isFloat);
        }
        /// <summary>
        /// 生成指标Item
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="showItems">显示项</param>
        /// <param name="conditionInfor">填报条件信息</param>
        /// <param name="type">查询类型</param>
        /// <param name="period">当前时期</param>
        /// <param name="taskId">当前任务ID</param>
        /// <param name="condition">输出参数,日期类型时间对照指标需要 使用此条件将记录过滤</param>
        /// <param name="enumDic">过滤条件</param>
        /// <param name="refFields">出参:时间对照指标参照指标ID集</param>
        /// <param name="isList">出参，1列表，2浮动维度级次列表,3浮动树</param>
        /// <returns>指标列</returns>

        public  QueryDragDefine GenreateFieldSelectItems(IContext context, Dictionary<string, List<ShowItem>> showItems, IDictionary<int, List<GatherCondition>> conditionInfor, CalculateType type, string period, int taskId, out string condition, out Dictionary<int, Dictionary<int, List<string>>> enumDic, out Dictionary<int, int> refFields, out int isList)
        {
            // Same as the full overload with the isFloat classification discarded.
            int isFloat;
            return GenreateFieldSelectItems(context, showItems, conditionInfor, type, period, taskId, out condition, out enumDic, out refFields, out isList, out isFloat);
        }
        /// <summary>
        /// 生成指标Item
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="showItems">显示项</param>
        /// <param name="conditionInfor">填报条件信息</param>
        /// <param name="type">查询类型</param>
        /// <param name="period">当前时期</param>
        /// <param name="taskId">当前任务ID</param>
        /// <param name="condition">输出参数,日期类型时间对照指标需要 使用此条件将记录过滤</param>
        /// <param name="enumDic">过滤条件</param>
        /// <param name="refFields">出参:时间对照指标参照指标ID集</param>
        /// <param name="isList">出参，1列表，2浮动维度级次列表,3浮动树</param>
        /// <param name="isFloat">出参，0：无浮动配置，1：浮动配置有维度没使用浮动功能，2：浮动功能</param>
        /// <returns></returns>
        public  QueryDragDefine GenreateFieldSelectItems(IContext context, Dictionary<string, List<ShowItem>> showItems, IDictionary<int, List<GatherCondition>> conditionInfor, CalculateType type, string period, int taskId, out string condition, out Dictionary<int, Dictionary<int, List<string>>> enumDic, out Dictionary<int, int> refFields, out int isList, out int isFloat)
        {
            // Walks every ShowItems key (a data link id as text) and adds one select item per
            // link. Numeric links also get year-on-year and period-on-period columns. Along the
            // way it collects distinct filter strings in assistArray, per-view level filter values
            // in enumDic, and the selector view to linked field map returned as refFields. isFloat
            // ends at 0 with no float key, 1 with a float key other than "0", and 2 once an amount
            // field or a level filter takes part.
            List<QuerySelectItem> selectItems = new List<QuerySelectItem>();

            var queryDragDefine = new QueryDragDefine();

            // Used as a set: key and value are the same filter text, so a filter repeated by
            // several ShowItems appears only once in the final OR list.
            Dictionary<string, string> assistArray = new Dictionary<string, string>();
            condition = "";

            isList = -1;
            isFloat = 0;
            var hashRefFields = new Dictionary<int, Dictionary<int, int>>();
            enumDic = new Dictionary<int, Dictionary<int, List<string>>>();
            Dictionary<int, int> refFieldsTemp = new Dictionary<int, int>();
            // Selector view id mapped to the linked field id of the first amount field seen for
            // that view; this becomes the refFields output that CreateEntityDrags indexes by view
            // id.
            Dictionary<int, int> hashReffieldid = new Dictionary<int, int>();
            FieldDefine field = null;
            int viewid = 0;
            int linkExpress = 0;
            // Set when a FloatField table is met or a float key is classed as a list (isList 1);
            // when true, the combined condition is cleared at the end.
            bool isEnum = false;
            // Keys must parse as integers (int.Parse throws otherwise), and each list must hold at
            // least one ShowItem because element [0] is read for the unit and for the comparison
            // columns.
            foreach (string item in showItems.Keys)
            {
                QuerySelectItem selectItem = new QuerySelectItem();
                bool isHandle = false;
                DataLinkDefine dataLink = ViewGetter.QueryDataLinkDefine(int.Parse(item));
                if (dataLink != null)
                {
                    int fieldId;
                    // A numeric link expression names a field; anything else is kept as raw
                    // expression text in the else branch below.
                    if (int.TryParse(dataLink.LinkExpression, out fieldId))
                    {
                        if (fieldId != 0)
                        {
                            FieldDefine tempField = DataGetter.QueryFieldDefine(fieldId);
                            selectItem.Code = tempField.ID.ToString();
                            selectItem.Title = tempField.Title;
                            selectItem.FieldType = tempField.Type;
                            // The field's owning table, looked up by the table name stored on the
                            // field, decides how float filtering applies through its GatherType.
                            var tableDefine = DataGetter.QueryTableDefineByCode(tempField.TableName);
                            string cond = "";
                            if (tableDefine.GatherType != TableGatherType.None)
                            {
                                switch (tableDefine.GatherType)
                                {

                                    // For float-dimension tables, each non-empty FloatKey becomes
                                    // an And-filter through ParseToCondition. isList is
                                    // overwritten on every call, so the value left after the loop
                                    // is the one from the last key processed.
                                    case TableGatherType.FloatDimension:
                                        //这里需要将所有的浮动维度过滤进来
                                        foreach (ShowItem showItem in showItems[item])
                                        {
                                            if (!string.IsNullOrEmpty(showItem.FloatKey))
                                            {
                                                // Any non-empty float key other than "0" marks the
                                                // request as float (1), unless a higher value was
                                                // already set.
                                                if (isFloat == 0 && !string.IsNullOrEmpty(showItem.FloatKey) && showItem.FloatKey!="0")
                                                {
                                                    isFloat = 1;
                                                }
                                                cond = ParseToCondition(context, taskId, showItem.FloatKey, tableDefine, out isList);
                                                if (isList == 1 && !isEnum)
                                                {
                                                    isEnum = true;
                                                }
                                                if (!string.IsNullOrEmpty(cond) && !assistArray.ContainsKey(cond))
                                                {
                                                    assistArray.Add(cond, cond);
                                                }
                                            }
                                        }
                                        break;
                                    // For float-field tables, every ShowItem with a FieldValue
                                    // becomes an equality filter on the linked field itself.
                                    // Reaching this case always sets isEnum, so the OR condition
                                    // built from these filters is later cleared. An amount field
                                    // above 0 raises isFloat to 2.
                                    case TableGatherType.FloatField:
                                        bool isWithAmountExp = false;
                                        isEnum= true;
                                        foreach (ShowItem showItem in showItems[item])
                                        {
                                            if (showItem.AmountField > 0 && !isWithAmountExp)
                                            {
                                                isWithAmountExp = true;
                                                isFloat = 2;
                                            }
                                            if (!string.IsNullOrEmpty(showItem.FieldValue))
                                            {
                                                int valueType = IsTextValue(tempField.Type);
                                                if (valueType > 2) continue;
                                                if (string.IsNullOrEmpty(showItem.FieldValue) && valueType == 2) continue;
                                                string comma = valueType == 2 ? "'" : valueType == 1 ? "\"" : "";
                                                bool isValueEmpty = string.IsNullOrEmpty(showItem.FieldValue);
                                                //comma将空值转为0处理
                                                var fieldvalue = isValueEmpty && valueType == 0 ? "0" : showItem.FieldValue;
                                                // Quote characters inside the value are doubled for
                                                // text types. For example, O'Neil on a String field
                                                // gives T[C]='O''Neil'.
                                                if (!isValueEmpty && comma != "") fieldvalue = fieldvalue.Replace(comma, comma + comma);
                                                string filter = tempField.TableName + "[" + tempField.Code + "]=" + comma + fieldvalue + comma;
                                                if (tempField.Type == FieldType.BinaryLargeObject)
                                                {
                                                    filter = String.Format(" {2} ISNULL({0}[{1}]) ", tempField.TableName, tempField.Code, (isValueEmpty ? "" : "NOT"));
                                                }
                                                cond = filter;
                                                if (!assistArray.ContainsKey(cond))
                                                {
                                                    assistArray.Add(cond, cond);
                                                }
                                            }

                                        }
                                        // isList becomes 3 when no float key has marked the
                                        // request yet, or when an amount field was present.
                                        if (isFloat == 0 || isWithAmountExp)
                                        {
                                            isList = 3;
                                        }
                                        break;
                                    // Float-condition tables only set isList to 0, which later
                                    // switches on the grouped condition built from conditionInfor.
                                    case TableGatherType.FloatCondition:
                                        isList = 0;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            selectItem.Selected = true;
                            // The unit is taken from the first ShowItem only, and the decimal
                            // places come from the field definition.
                            selectItem.JECS = (int)showItems[item][0].Unit;
                            selectItem.DotNum = tempField.FractionDigits;
                            // Only numeric field types (floating point, integer, decimal) go on to
                            // the comparison columns; other types stop after their own select
                            // item.
                            if (tempField.Type == FieldType.FloatingPoint || tempField.Type == FieldType.Integer || tempField.Type == FieldType.Decimal)
                                isHandle = true;
                        }
                    }
                    else
                    {
                        // For a non-numeric link expression the expression text itself becomes the
                        // column code and the link title its caption.
                        selectItem.Code = dataLink.LinkExpression;
                        selectItem.Title = dataLink.Title;
                    }
                    #region 浮动维度条件处理
                    // A second pass over the same ShowItems, regardless of the table's gather
                    // type, collects per-level filter values for the amount dimension of each
                    // float key.
                    foreach (var showItem in showItems[item])
                    {
                        if (!string.IsNullOrEmpty(showItem.FloatKey))
                        {
                            if (isFloat == 0 && !string.IsNullOrEmpty(showItem.FloatKey) && showItem.FloatKey!="0")
                            {
                                isFloat = 1;
                            }
                            string key = showItem.FloatKey;
                            // This uses the same normalisation as ParseToCondition, except that
                            // surrounding single quotes are not trimmed here.
                            if (key.IndexOf(':') > 0 && !string.IsNullOrEmpty(key))
                            {
                                key = key.Trim();
                                int len = key.Length - 1;
                                if (len > 0 && key[0] == '{' && key[len] == '}')
                                    key = key.Substring(1, len - 1);

                                NameSet nameSet = null;
                                var dimSet = GetDimSet(key, out nameSet);
                                var nameValueSet = new NameValueSet(dimSet);
                                if (isFloat > 0)
                                {
                                    #region 查询数金额维度指标对应的列ID
                                    // The amount field's data link is resolved to the field it
                                    // refers to and to its selector view. Only the first lookup
                                    // per amount field is recorded, and hashReffieldid keeps the
                                    // first linked field per view.
                                    field = GetRefrentsField(showItem.AmountField, true, out viewid, out linkExpress);
                                    if (!refFieldsTemp.ContainsKey(showItem.AmountField))
                                    {
                                        if (field != null)
                                        {
                                            refFieldsTemp.Add(showItem.AmountField, viewid);
                                            if (!hashReffieldid.ContainsKey(viewid))
                                                hashReffieldid.Add(viewid, linkExpress);
                                        }
                                    }
                                    #endregion

                                    if (field != null)
                                    {
                                        // Only levels above 0 or exactly -1 take part; a level of
                                        // 0 or any other negative value contributes no level
                                        // filter. Taking part forces isFloat to 2.
                                        if (showItem.Level > 0 || showItem.Level == -1)
                                        {
                                            isFloat = 2;
                                            var dataAccess = DefaultDataAccessProvider.NewDataAssist(context);
                                            string dimName = dataAccess.GetFieldDimensionName(field);
                                            Dictionary<int, int> levels = null;
                                            hashRefFields.TryGetValue(viewid, out levels);
                                            if (levels == null)
                                            {
                                                levels = new Dictionary<int, int>();
                                                levels.Add(showItem.Level, showItem.Level);
                                                hashRefFields.Add(viewid, levels);
                                            }
                                            if (!levels.ContainsKey(showItem.Level))
                                            {
                                                hashRefFields[viewid].Add(showItem.Level, showItem.Level);
                                            }
                                            // The float key's value for the referenced field's
                                            // dimension is appended under enumDic[viewid][Level].
                                            // For example, two items at Level 2 with values "0101"
                                            // and "0102" on view 7 give enumDic[7][2] = ["0101",
                                            // "0102"]. Duplicates are kept and empty values are
                                            // skipped.
                                            string v = (nameValueSet[dimName] == null) ? "" : nameValueSet[dimName].ToString();
                                            if (!string.IsNullOrEmpty(v))
                                            {
                                                Dictionary<int, List<string>> enumFilt = null;
                                                enumDic.TryGetValue(viewid, out enumFilt);
                                                if (enumFilt == null)
                                                {
                                                    enumFilt = new Dictionary<int, List<string>>();
                                                    List<string> fildValues = new List<string>();
                                                    fildValues.Add(v);
                                                    enumFilt.Add(showItem.Level, fildValues);
                                                    enumDic.Add(viewid, enumFilt);
                                                }
                                                else
                                                {
                                                    List<string> fildValues = null;
                                                    enumFilt.TryGetValue(showItem.Level, out fildValues);
                                                    if (fildValues == null)
                                                    {
                                                        fildValues = new List<string>();
                                                        fildValues.Add(v);
                                                        enumFilt.Add(showItem.Level, fildValues);
                                                        enumDic[viewid] = enumFilt;
                                                    }
                                                    else
                                                    {
                                                        fildValues.Add(v);
                                                        enumFilt[showItem.Level] = fildValues;
                                                        enumDic[viewid] = enumFilt;
                                                    }
                                                 
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    // The select item is added even when the link expression named field 0 and
                    // nothing else was filled in.
                    selectItem.ShowCodeImp = dataLink.EnumStyle;
                    selectItems.Add(selectItem);
                    // Non-numeric fields stop here. When the data link itself was not found, this
                    // whole block is skipped and control still reaches the comparison columns
                    // below.
                    if (!isHandle) continue;
                }
                //处理时间对照
                var calculateItem = showItems[item][0];
                // Comparison columns are derived from the first ShowItem only; null or an empty
                // list adds nothing.
                List<QuerySelectItem> calculateSelectItems = GetCalculateSelectItem(calculateItem, period, type);
                if (calculateSelectItems == null || calculateSelectItems.Count == 0) continue;
                selectItems.AddRange(calculateSelectItems);

            }

            #region 处理浮动填报
            #region 过滤条件拼接
            // Distinct filters are wrapped in parentheses and joined with OR, but only for float
            // requests; for example, filters A and B give " (A)  OR  (B) ". A non-float request
            // leaves condition empty.
            if (assistArray.Count > 0 && isFloat > 0)//浮动填报的情况下起作用
            {
                string condtionsql = "";
                foreach (string cond in assistArray.Keys)
                {
                    condtionsql += (string.IsNullOrEmpty(condtionsql) ? "" : " OR ") + " (" + cond + ") ";
                }
                condition = condtionsql;
            }
            #endregion
            #region 处理浮动维度
            // With float-condition tables, each list in conditionInfor becomes one parenthesised
            // group whose terms are joined with AND, and the groups are joined with OR. For
            // example, two lists {T[X]=1, T[Y]='a'} and {T[X]=2} give " (T[X]=1 AND T[Y]='a')  OR
            // (T[X]=2) ". This replaces any condition set above.
            if (isList == 0 && conditionInfor != null)
            {
                //添加既浮动填报
                string condtionsql = "";
                int index = 0;
                Dictionary<int, FieldTemp> fieldTempDic = new Dictionary<int, FieldTemp>();
                foreach (var item in conditionInfor.Values)//得到List<GatherCondition>
                {

                    string cond = " (";
                    if (index > 0)
                    {
                        cond = " OR (";
                    }
                    int cindex = 0;
                    foreach (GatherCondition c in item)
                    {
                        FieldTemp res = null;
                        // Field code, type and table are cached per data link id, so a link
                        // repeated across groups is looked up only once.
                        fieldTempDic.TryGetValue(c.DataLinkId, out res);
                        if (res == null)
                        {
                            var dataLink = ViewGetter.QueryDataLinkDefine(c.DataLinkId);
                            // Entries whose data link or field cannot be found are skipped without
                            // ending the group. A non-numeric link expression leaves fieldId at 0
                            // before the field lookup.
                            if (dataLink == null) continue;
                            int fieldId;
                            int.TryParse(dataLink.LinkExpression, out fieldId);
                            var conditionField = DataGetter.QueryFieldDefine(fieldId);
                            if (conditionField == null) continue;
                            res = new FieldTemp();
                            res.code = conditionField.Code;
                            res.type = conditionField.Type;
                            res.tablename = conditionField.TableName;
                            fieldTempDic.Add(c.DataLinkId, res);
                        }
                        var fieldCode = res.code;
                        var fieldType = res.type;
                        var tableName = res.tablename;

                        // The same quoting rules as the FloatField case apply: category 3 is
                        // skipped, an empty String is skipped, an empty number becomes 0 and
                        // quotes are doubled.
                        int valueType = IsTextValue(fieldType);
                        if (valueType > 2) continue;
                        if (string.IsNullOrEmpty(c.FieldValue) && valueType == 2) continue;
                        string comma = valueType == 2 ? "'" : valueType == 1 ? "\"" : "";
                        bool isValueEmpty = string.IsNullOrEmpty(c.FieldValue);
                        //comma将空值转为0处理
                        var fieldvalue = isValueEmpty && valueType == 0 ? "0" : c.FieldValue;
                        if (!isValueEmpty && comma != "") fieldvalue = fieldvalue.Replace(comma, comma + comma);
                        string filter = tableName + "[" + fieldCode + "]=" + comma + fieldvalue + comma;
                        if (fieldType == FieldType.BinaryLargeObject)
                        {
                            filter = String.Format(" {2} ISNULL({0}[{1}]) ", tableName, fieldCode, (isValueEmpty ? "" : "NOT"));
                        }
                        cond = cond + (cindex == 0 ? "" : " AND ") + filter;
                        cindex++;
                    }
                    cond = cond + ") ";
                    index++;
                    condtionsql = condtionsql + cond;
                }
                condition = condtionsql;
            }
            // Any FloatField table or list-type float key discards whatever condition was built
            // above, so the caller receives an empty string.
            if (isEnum)
            {
                condition = "";
            }
            #endregion

            // The indicator block always has id 99, is a horizontal Fact block with view id 0 and
            // is titled 指标. refFields is the view-to-linked-field map collected from the amount
            // fields.
            queryDragDefine.Id = 99;
            queryDragDefine.DragType = QueryDragType.Fact;
            queryDragDefine.SelectItems = selectItems.ToArray();
            queryDragDefine.LayoutType = QueryLayoutType.Horizontal;
            queryDragDefine.ViewId = 0;
            queryDragDefine.Title = "指标";
            refFields = hashReffieldid;
            return queryDragDefine;
            #endregion
        }

         /// <summary>
         /// Maps a field to the dimension name used as a key into a float key's values. A primary
         /// row key becomes 序号, or a message string when the field refers to another field. A
         /// business-key-order field becomes 时期, and a two-character Text field named BZ1 becomes
         /// BZ. Any other field uses its own Code.
         /// </summary>
         internal string GetDimensionName(FieldDefine fieldDefine)
        {
            if (fieldDefine.ValueType == FieldValueType.PrimaryRowKey)
            {
                if (fieldDefine.ReferField > 0)
                {
                    return "序号维度指标不能引用其他指标";
                }
                return "序号";
            }

            if (fieldDefine.ValueType == FieldValueType.BizKeyOrder)
            {
                return "时期";
            }
            if (fieldDefine.Type == FieldType.Text && fieldDefine.Size == 2 &&
                "BZ1".Equals(fieldDefine.FieldName))
                return "BZ";
            return fieldDefine.Code;
           }

        /// <summary>
        /// 生成指标Item
        /// </summary>
        /// <param name="showItems">查看集</param>
        /// <param name="type">查询类型</param>
        /// <param name="taskId">当前任务ID</param>
        /// <param name="period">当前时期</param>
        /// <param name="condition">输出参数,日期类型时间对照指标需要 使用此条件将记录过滤</param>
        /// <returns>指标列</returns>

        public QueryDragDefine GenreateFieldSelectItems(IContext context, Dictionary<string, List<ShowItem>> showItems, CalculateType type, string period, int taskId, out string condition)
        {
            // Simpler variant that returns only the indicator block and a filter string. Float
            // handling starts only when both the table and the field have a gather type. Filters
            // for float-dimension tables are built inline rather than through ParseToCondition,
            // and isFloat is a plain flag.
            List<QuerySelectItem> selectItems = new List<QuerySelectItem>();

            var day = new QueryDragDefine();

            Dictionary<string, string> assistArray = new Dictionary<string, string>();
            condition = "";

            bool isFloat = false;
            foreach (string item in showItems.Keys)
            {
                QuerySelectItem selectItem = new QuerySelectItem();
                bool isHandle = false;
                DataLinkDefine dataLink = ViewGetter.QueryDataLinkDefine(int.Parse(item));

                if (dataLink != null)
                {
                    int fieldId;
                    if (int.TryParse(dataLink.LinkExpression, out fieldId))
                    {
                        if (fieldId != 0)
                        {
                            FieldDefine tempField = DataGetter.QueryFieldDefine(fieldId);
                            selectItem.Code = tempField.ID.ToString();
                            selectItem.Title = tempField.Title;
                            selectItem.FieldType = tempField.Type;
                            var tableDefine = DataGetter.QueryTableDefineByCode(tempField.TableName);
                            string cond = "";
                            // Unlike the full overload, a field with no gather type is never
                            // filtered, even on a float table.
                            if (tableDefine.GatherType != TableGatherType.None && tempField.GatherType != FieldGatherType.None)
                            {
                                switch (tableDefine.GatherType)
                                {

                                    case TableGatherType.FloatDimension:
                                        foreach (ShowItem showItem in showItems[item])
                                        {
                                            if (!string.IsNullOrEmpty(showItem.FloatKey))
                                            {
                                                if (!isFloat && !string.IsNullOrEmpty(showItem.FloatKey) && showItem.FloatKey!="0")
                                                {
                                                    isFloat = true;
                                                }
                                                string key = showItem.FloatKey;
                                                if (key.IndexOf(':') > 0 && !string.IsNullOrEmpty(key))
                                                {
                                                    // The key is normalised by trimming whitespace, then
                                                    // single quotes, then one pair of outer braces, as
                                                    // in ParseToCondition.
                                                    key = key.Trim().Trim('\'');
                                                    int len = key.Length - 1;
                                                    if (len > 0 && key[0] == '{' && key[len] == '}')
                                                        key = key.Substring(1, len - 1);

                                                    NameSet nameSet = null;
                                                    var dimSet = GetDimSet(key, out nameSet);
                                                    var nameValueSet = new NameValueSet(dimSet);
                                                    key = "";
                                                    //使用实体指标额过滤
                                                    string currentEntityKeyName = BLL.DataInputCommon.GetEntityFieldKey(context, taskId, false);
                                                    // For each non-period business key field, one term
                                                    // is built. The column code comes from the end of
                                                    // the field's reference chain when the field has
                                                    // one, and from the field's own code otherwise.
                                                    // Terms are joined with " And ".
                                                    for (int i = 0; i < tableDefine.BizKeyFieldsID.Length; i++)
                                                    {
                                                        bool isFindDim = false;
                                                        int fieldValueId = tableDefine.BizKeyFieldsID[i];
                                                        if (tableDefine.PeriodFieldID == fieldValueId) continue;
                                                        FieldDefine field2 = DataGetter.QueryFieldDefine(fieldValueId);
                                                        string tableName = field2.TableName;
                                                        string fieldValue = field2.Code;
                                                        #region 过滤条件拼接

                                                        //将业务主键和实体主键以外的过滤作为索引
                                                        if (field2.ReferField != 0)
                                                        {
                                                            bool loop = field2.ReferField == 0 ? false : true;
                                                            //时间对照循环去取1级参照指标（时间对照指标只是1级有参照关系）
                                                            int refId = field2.ReferField;
                                                            while (loop)
                                                            {
                                                                FieldDefine tempField2 = DataGetter.QueryFieldDefine(refId);
                                                                loop = tempField2.ReferField == 0 ? false : true;
                                                                refId = tempField2.ReferField;
                                                                if (refId == 0)
                                                                {
                                                                    fieldValue = tempField2.Code;
                                                                    tableName = tempField2.TableName;
                                                                    isFindDim = true;
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                        // The entity key field is compared by its resolved
                                                        // code rather than by dimension name, and it is left
                                                        // out of the filter.
                                                        if (fieldValue == currentEntityKeyName) continue;

                                                        // A field without a reference is looked up by its
                                                        // dimension name from GetDimensionName, but the
                                                        // column code written into the filter is still the
                                                        // field's own Code.
                                                        if (!isFindDim)
                                                            fieldValue = GetDimensionName(field2);
                                                        int valueType = IsTextValue(field2.Type);
                                                        bool isValueEmpty = nameValueSet[fieldValue] == null || nameValueSet[fieldValue].ToString() == "";
                                                        if (valueType > 2) continue;
                                                        if (isValueEmpty && valueType == 2) continue;
                                                        string comma = valueType == 2 ? "'" : valueType == 1 ? "\"" : "";
                                                        //comma将空值转为0处理
                                                        var fieldvalue = isValueEmpty && valueType == 0 ? "0" : nameValueSet[fieldValue];
                                                        string fieldcode = isFindDim ? fieldValue : field2.Code;
                                                        string filter = tableName + "[" + fieldcode + "]=" + comma + fieldvalue + comma;
                                                        if (field2.Type == FieldType.BinaryLargeObject)
                                                        {
                                                            filter = String.Format(" {2} ISNULL({0}[{1}]) ", tableName, fieldcode, (isValueEmpty ? "" : "NOT"));
                                                        }
                                                        key = string.IsNullOrEmpty(key) ? filter : (key + " And " + filter);
                                                        #endregion
                                                    }
                                                    cond = key;
                                                    if (!assistArray.ContainsKey(cond))
                                                    {
                                                        assistArray.Add(cond, cond);
                                                    }
                                                }
                                                
                                            }


                                        }

                                        break;
                                    // FloatCondition has no statements of its own, so it falls
                                    // through to the FloatField handling below.
                                    case TableGatherType.FloatCondition:

                                    case TableGatherType.FloatField:
                                        foreach (ShowItem showItem in showItems[item])
                                        {
                                            if (!string.IsNullOrEmpty(showItem.FieldValue))
                                            {
                                                int valueType = IsTextValue(tempField.Type);
                                                if (valueType > 2) continue;
                                                if (string.IsNullOrEmpty(showItem.FieldValue) && valueType == 2) continue;
                                                string comma = valueType == 2 ? "'" : valueType == 1 ? "\"" : "";
                                                bool isValueEmpty = string.IsNullOrEmpty(showItem.FieldValue);
                                                //comma将空值转为0处理
                                                var fieldvalue = isValueEmpty && valueType == 0 ? "0" : showItem.FieldValue;
                                                if (!isValueEmpty && comma != "") fieldvalue = fieldvalue.Replace(comma, comma + comma);
                                                string filter = tempField.TableName + "[" + tempField.Code + "]=" + comma + fieldvalue + comma;
                                                if (tempField.Type == FieldType.BinaryLargeObject)
                                                {
                                                    filter = String.Format(" {2} ISNULL({0}[{1}]) ", tempField.TableName, tempField.Code, (isValueEmpty ? "" : "NOT"));
                                                }
                                                cond = filter;
                                                if (!assistArray.ContainsKey(cond))
                                                {
                                                    assistArray.Add(cond, cond);
                                                }
                                            }

                                        }
                                        break;

                                }
                            }

                            selectItem.Selected = true;
                            selectItem.DotNum = tempField.FractionDigits;
                            if (tempField.Type == FieldType.FloatingPoint || tempField.Type == FieldType.Integer || tempField.Type == FieldType.Decimal)
                                isHandle = true;
                        }
                    }
                    else
                    {
                        selectItem.Code = dataLink.LinkExpression;
                        selectItem.Title = dataLink.Title;
                    }
                    selectItems.Add(selectItem);
                    if (!isHandle) continue;
                }

                //处理时间对照
                var calculateItem = showItems[item][0];
                List<QuerySelectItem> calculateSelectItems = GetCalculateSelectItem(calculateItem, period, type);
                if (calculateSelectItems == null || calculateSelectItems.Count == 0) continue;
                selectItems.AddRange(calculateSelectItems);

            }

            // As in the full overload, distinct filters are wrapped in parentheses and OR-joined
            // only when a float key other than "0" was seen.
            if (assistArray.Count > 0 && isFloat)//浮动填报的情况下起作用
            {
                string condtionsql = "";
                foreach (string cond in assistArray.Keys)
                {
                    condtionsql += (string.IsNullOrEmpty(condtionsql) ? "" : " OR ") + " (" + cond + ") ";
                }
                condition = condtionsql;
            }
            // Same fixed layout as the full overload: id 99, horizontal Fact block titled 指标.
            day.Id = 99;
            day.DragType = QueryDragType.Fact;
            day.SelectItems = selectItems.ToArray();
            day.LayoutType = QueryLayoutType.Horizontal;
            day.ViewId = 0;
            day.Title = "指标";
            return day;
        }

        /// <summary>
        /// 判断参数值类型
        /// </summary>
        /// <param name="type">字段定义类型</param>
        /// <returns>0非字符类型1字符类型2枚举编码值或字符类型</returns>
        private int IsTextValue(FieldType type)
        {
            // Classifies a field type for filter building. It returns 1 for Text and BLOB
            // (double-quoted), 2 for String and ShowFieldValueCode (single-quoted, skipped when
            // empty), 3 for IntegerShowXid and AutoSerialNumber (never filtered), and 0 for
            // everything else (unquoted, empty becomes 0).
            switch (type)
            {
                case FieldType.Text:
                case FieldType.BinaryLargeObject:
                    return 1;
                case FieldType.String:
                case FieldType.ShowFieldValueCode:
                    return 2;
                case FieldType.IntegerShowXid:
                case FieldType.AutoSerialNumber:
                    return 3;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// 生成时间对照指标集
        /// </summary>
        /// <param name="item">显示项</param>
        /// <param name="period">时期</param>
        /// <param name="type">时间对照指标类型</param>
        /// <returns>指标方案列</returns>
        private List<QuerySelectItem> GetCalculateSelectItem(ShowItem item, string period, CalculateType type)
        {
            // Builds the derived comparison columns for one ShowItem; the result holds at most two
            // items. It returns null when the item has no data link, and an empty list when
            // CalType is 0 on the period-based path.
            List<QuerySelectItem> selectItems = new List<QuerySelectItem>();

            // The period text is wrapped so its period type can drive the offset and type code in
            // the expressions.
            var pw = new PeriodWrapper(period);

            #region 日期对照
            if (item.DataLinkId == 0)//数量金额维表 == 0
                return null;
            DataLinkDefine dataLink = ViewGetter.QueryDataLinkDefine(item.DataLinkId);

            int fieldId;
            var field = new FieldDefine();
            string typeDes = "";
            // A non-empty numeric link expression loads the real field; otherwise the placeholder
            // definition keeps the link expression as its code, and its title stays unset.
            if (!string.IsNullOrEmpty(dataLink.LinkExpression))//将单位
            {
                if (int.TryParse(dataLink.LinkExpression, out fieldId))
                    field = DataGetter.QueryFieldDefine(fieldId);
            }
            else
            {
                field.Code = dataLink.LinkExpression;//账本关联维度表值和账本值
            }

            // The reference field comes from CalDataLinkId when set, otherwise from the item's own
            // data link. The whole block runs only when that link's expression is an integer.
            DataLinkDefine linkDefine = ViewGetter.QueryDataLinkDefine(item.CalDataLinkId != 0 ? item.CalDataLinkId : item.DataLinkId);
            int ReffieldId;
            if (linkDefine != null && int.TryParse(linkDefine.LinkExpression, out ReffieldId))//下拉Code值翻译指标
            {
                StringBuilder sb = new StringBuilder();
                FieldDefine refField = DataGetter.QueryFieldDefine(ReffieldId);

                // With an explicit comparison link, only year-on-year applies, and it compares two
                // plain codes. For example, field X and reference Y give "( X - Y)/abs(Y)*100".
                if (item.CalDataLinkId != 0)
                {
                    if ((item.CalType & CalculateType.SamePeriodIncrease) == CalculateType.SamePeriodIncrease)//同比增长
                    {
                        sb.AppendFormat("( {0} - {1})/abs({1})*100", field.Code, refField.Code);//同比增长等于1减去同比百分比
                        typeDes = " 同比增长";
                        var day = new QuerySelectItem();
                        day.Code = sb.ToString();
                        day.Title = field.Title + typeDes;
                        // A field with no type (the placeholder case) is reported as floating
                        // point so the ratio column gets a numeric type.
                        day.FieldType = (field.Type == FieldType.FieldTypeNone) ? FieldType.FloatingPoint : field.Type;
                        day.Selected = true;
                        selectItems.Add(day);
                    }
                }
                else
                {
                    // Without a comparison link, the same field is read at an earlier period. In
                    // [code,-N T], N is PERIOD_TYPE_HIGH_BOUNDs for the period's type and T is
                    // that type's code. The reference field is compared against it: "([Ref] -
                    // [X,-N T])/abs([X,-N T])*100".
                    if ((item.CalType & CalculateType.SamePeriodIncrease) == CalculateType.SamePeriodIncrease)//同比增长
                    {
                        var day = new QuerySelectItem();
                        sb.AppendFormat("([{3}] - [{0},-{1}{2}])/abs([{0},-{1}{2}])*100", field.Code, PeriodConsts.PERIOD_TYPE_HIGH_BOUNDs[pw.Type], PeriodConsts.typeToCode(pw.Type), refField.Code);//同比增长等于1减去同比百分比
                        typeDes = " 同比增长";
                        day.Code = sb.ToString();
                        day.Title = field.Title + typeDes;
                        day.FieldType = (field.Type == FieldType.FieldTypeNone) ? FieldType.FloatingPoint : field.Type;
                        day.Selected = true;
                        selectItems.Add(day);
                    }
                    // Period-on-period uses an offset of one period of the same type, "([Ref] -
                    // [X,-1T])/abs([X,-1T])*100". The builder is cleared first because it still
                    // holds the year-on-year text.
                    if ((item.CalType & CalculateType.PreviousPeriodOncrease) == CalculateType.PreviousPeriodOncrease)//环比增长
                    {
                        var day2 = new QuerySelectItem();
                        sb.Length = 0;
                        sb.AppendFormat("([{2}] - [{0},-1{1}])/abs([{0},-1{1}])*100", field.Code, PeriodConsts.typeToCode(pw.Type), refField.Code);
                        typeDes = " 环比增长";
                        day2.Code = sb.ToString();
                        day2.Title = field.Title + typeDes;
                        day2.FieldType = (field.Type == FieldType.FieldTypeNone) ? FieldType.FloatingPoint : field.Type;
                        day2.Selected = true;
                        selectItems.Add(day2);
                    }
                    else if (item.CalType == 0)
                    {
                        return new List<QuerySelectItem>();
                    }
                }
            }
            #endregion
            return selectItems;
        }

        #endregion
        #region 生成实体列
        /// <summary>
        /// 生成实体下钻列
        /// </summary>
        /// <param name="context">环境变量</param>
        /// <param name="entityGroupId">实体视图集ID</param>
        /// <param name="entityViewId">实体视图ID</param>
        /// <param name="selectEntityKey">当前行的EntityKeyData</param>
        /// <param name="allChild">1当前单位，2全部子单位,0当前单位父单位下全部子单位</param>
        /// <param name="curPeriod">当前时期</param>
        /// <param name="taskId">当前任务ID</param>
        /// <param name="isFloat">是否为浮动</param>
        /// <param name="isQueryHistory">是否为历史单位</param>
        /// <param name="tableId">返回tableid</param>
        /// <returns>实体列</returns>
        public QueryDragDefine GenreateEntitySelectItems(IContext context, int entityGroupId, int entityViewId, string selectEntityKey, int allChild, string curPeriod, int taskId, bool isFloat, bool isQueryHistory, out int tableId)
        {
            // Builds the vertical unit block for the selected entity. allChild 1 lists its direct
            // children, 2 all descendants, and 0 the children of its parent. History unit groups
            // replace the plain entity tree only when isQueryHistory is set and entityGroupId is
            // positive. The selected key must exist in the loaded table, because the found row is
            // dereferenced right away.
            List<QuerySelectItem> selectItems = new List<QuerySelectItem>();
            //视图
            EntityViewDefine ev = EntityViewGetter.QueryEntityView(entityViewId);
            tableId = ev.TableID;
            var day = new QueryDragDefine();
            #region 调用树结构的方式

            // The entity table is loaded for the given period with authority row filtering and no
            // extra row filter.
            IEntityQuery eq = InitEnityQuery(context, null, "", ev, curPeriod, taskId);
            IEntityTable entityTable = eq.ExecuteReader(context);

            //当前行
            IDataRow currentRow = entityTable.FindByEntityKey(selectEntityKey);

            IEntityGroupQuery groupQuery = null;
            EntityGroup.EntityGroupDefine eg = null;

            bool isQueryEntityGroup = isQueryHistory && entityGroupId > 0;

            bool isSelfWithoutFather = false;
            // For allChild 0, the working row moves to the parent; at a root it becomes null,
            // which later means "list the root rows".
            if (allChild == 0)
            {
                isSelfWithoutFather = true;
                if (currentRow.ParentEntityKey != null)
                {
                    currentRow = entityTable.FindByEntityKey(currentRow.ParentEntityKey.ToString());
                }
                else
                {
                    currentRow = null;
                }
            }
            // Outside the parent mode and non-float requests, the selected row itself comes first,
            // unindented and unselected.
            if (!isSelfWithoutFather && !isFloat)
            {
                QuerySelectItem item = new QuerySelectItem();
                item.Code = currentRow.EntityKeyData;
                item.Title = currentRow.RowCaption;
                item.Selected = false;
                selectItems.Add(item);
            }
            #region 历史单位视图集

            if (isQueryEntityGroup)
            {
                // The group query is set up for the task and period with authority filtering, and
                // the group is loaded for the current user.
                groupQuery = EntityGroupFactory.GetEntityGroupQueryInstance();
                groupQuery.DefaultTaskId = taskId;
                groupQuery.FilterRowByAuthority = true;
                groupQuery.PeriodData = curPeriod;
                eg = groupQuery.QueryGroupByID(entityGroupId, Nep.Context.GetRolContext(context).UserID);
            }

            #endregion

            // Children start at indent level 2 (four spaces), because GenerateEntityItems
            // increments the level before use. Recursion happens only when allChild is 2:
            // grandchildren get six spaces, and so on.
            if (allChild > 0)
            {
                //selectItems  生成
                if (isQueryEntityGroup)
                {
                    GenerateEntityItems(context, eg, groupQuery, ev, selectEntityKey, ref selectItems, allChild == 2, 1);
                }
                else
                {
                    GenerateEntityItems(entityTable, selectEntityKey, ref selectItems, allChild == 2, 1);
                }
            }
            else if (isSelfWithoutFather)
            {

                if (isQueryEntityGroup)
                {
                    // At a root there is no parent, so the group's root entities are listed at
                    // level 1 (two spaces) without recursion.
                    if (currentRow == null)
                    {
                        var tree = groupQuery.QueryRootEntitysByGroup(null, eg, context, ev, Nep.Context.GetRolContext(context).UserID);
                        SetEntityItems(context, eg, groupQuery, ev, tree, ref selectItems, false, 1);
                    }
                    else
                    {
                        // allChild is 0 on this branch, so the recursion flag evaluates false and
                        // only the parent's direct children are listed, the selected row among
                        // them.
                        GenerateEntityItems(context, eg, groupQuery, ev, currentRow.EntityKeyData, ref selectItems, allChild == 2, 1);
                    
                    }
                }
                else
                {
                    if (currentRow == null)
                    {
                        // Without groups, the table's root rows stand in for the missing parent,
                        // listed at level 1 without recursion.
                        var rootRows = entityTable.GetRootRows();
                        SetEntityItems(entityTable, rootRows, ref selectItems, false, 1);
                    }
                    else
                    {
                        GenerateEntityItems(entityTable, currentRow.EntityKeyData, ref selectItems, false, 1);
                    }

                }
            }

            // When nothing was listed, for example for a float request on a leaf with allChild 1,
            // the working row is added with a two-space indent so the block is never empty while a
            // row is known.
            if (selectItems.Count == 0 && currentRow != null)
            {
                QuerySelectItem item = new QuerySelectItem();
                item.Code = currentRow.EntityKeyData;
                item.Title = "".PadLeft(2, ' ') + currentRow.RowCaption;
                item.Selected = false;
                selectItems.Add(item);
            }

            #endregion
            //生成Entity列
            day.Id = 98;
            day.LayoutType = QueryLayoutType.Vertical;
            day.DragType = QueryDragType.Window;
            day.Title = "单位";
            day.ViewId = entityViewId;
            day.SelectItems = selectItems.ToArray();
            return day;


        }

        public QueryDragDefine GenreateEntitySelectItems(IContext context, int entityViewId, string selectEntityKey, int allChild, string curPeriod, int taskId, bool isFloat, out int tableId)
        {

            // Passing group id 0 and history false means this overload never uses unit groups.
            return this.GenreateEntitySelectItems(context, 0, entityViewId, selectEntityKey, allChild,
                                                                       curPeriod, taskId, isFloat, false, out tableId);
        }
        public QueryDragDefine GenreateEntitySelectItems(IContext context, int entityViewId, string selectEntityKey, int allChild, string curPeriod, int taskId)
        {
            int tableId;
            return GenreateEntitySelectItems(context, entityViewId, selectEntityKey, allChild, curPeriod, taskId, false, out tableId);
        }

        /// <summary>
        /// Maps entity view id to the region enum view. It is filled once per helper instance on
        /// the first GetQEntityView call, and later calls, even for another task, are answered from
        /// this map.
        /// </summary>
        private Dictionary<int, QEntityView> reginEmuns { get; set; }
        private QEntityView GetQEntityView(IContext context, int task, int viewid, bool isDic)
        {
            IQueryParaController paraController = QueryDefinitionsManagerFactory.NewInstance().GetRuntimeParaController();
            // The task's query task groups feed the region enum lookup, which is performed on
            // every call even when the cache already exists.
            var taskGroups = paraController.GetQTaskGroupByRange(task.ToString(), true, context);

            IList<QEntityView> qEntityViewResult = null;
            QEntityView qEntityView = null;

            qEntityViewResult = paraController.GetRegionEnumByQTaskGroup(taskGroups, context);
            // The first call stores every region enum view and picks the match in the same pass;
            // duplicate view ids in the result would make Dictionary.Add throw.
            if (reginEmuns == null)
            {
                reginEmuns = new Dictionary<int, QEntityView>();
                for (int i = 0; i < qEntityViewResult.Count; i++)
                {
                    var entityView = qEntityViewResult[i];
                    reginEmuns.Add(entityView.ID, entityView);
                    if (entityView.ID == viewid)
                        qEntityView = entityView;

                }
            }
            else
            {
                // Later calls return null for a view id that was not in the first result.
                reginEmuns.TryGetValue(viewid, out qEntityView);
            }

            return qEntityView;
        }

        /// <summary>
        /// 获取列表中的最小级次（<0为无效级次）
        /// </summary>
        /// <param name="keys">级次集</param>
        /// <returns>最小级次</returns>
        private int GetTopLevel(Dictionary<int, List<string>>.KeyCollection keys)
        {
            // Returns the first non-negative level seen, lowered by any later positive level that
            // is smaller; negative keys such as -1 are ignored, and -1 comes back when no key is
            // non-negative. For example, keys {-1, 3, 1, 0} give 1, keys {0, 2} give 0, and keys
            // {-1} give -1.
            int minLevel = -1;
            int index = 0;
            foreach (int key in keys)
            {
                if (key >= 0)
                {
                    if (index == 0)
                        minLevel = key;
                    else if (key > 0 && key < minLevel)
                        minLevel = key;

                    index += 1;
                }
            }
            


            return minLevel;
        }

        /// <summary>
        /// 生成实体列
        /// </summary>
        /// <param name="context">环境变量</param>
        /// <param name="taskId">任务ID</param>
        /// <param name="dragItemDic">浮动填报封装集</param>
        /// <param name="refField">参数:时间对照指标参照指标ID集</param>
        /// <returns>实体列数组</returns>
        public QueryDragDefine[] CreateEntityDrags(IContext context, int taskId, Dictionary<int, Dictionary<int, List<string>>> dragItemDic, Dictionary<int, int> refField)
        {
            // Convenience overload with no grade fields, so each block shows only its deepest
            // level.
            return CreateEntityDrags(context, taskId, dragItemDic, refField, null);
        }

        /// <summary>
        /// Converts the collected level values of one view into entity codes at the top level.
        /// Without a DictTreeStruct on the entity table, the values stored under topLevel are
        /// returned de-duplicated; a missing topLevel key throws from the indexer. With one, each
        /// value at any level is cut to its topLevel-1 code by GetDictCodeByLevel and padded with
        /// zeros.
        /// </summary>
        private IDictionary<string, string> GetLevelItems(int viewId, Dictionary<int, List<string>> levelItems, int topLevel)//得到聚焦层级以下所有单位编码
        {
            IDictionary<string, string> enumDic = new Dictionary<string, string>();//层级下面的实体编码集合
            EntityViewDefine entityView = ViewCtrl.QueryEntityView(viewId);
            TableDefine table = DataCtrl.QueryTableDefine(entityView.TableID);
            string dictTreeStructString = table.DictTreeStruct;

            if (string.IsNullOrEmpty(dictTreeStructString))
            {
                foreach (var filterValue in levelItems[topLevel])
                {
                    if (!enumDic.ContainsKey(filterValue))
                    {
                        enumDic.Add(filterValue, filterValue);
                    }
                }
            }
            else
            {
                
                // Each comma-separated integer is a zero count; the counts from index topLevel to
                // the last are summed. For example, "2,2,3" with topLevel 1 appends 2+3 = 5 zeros,
                // so a prefix "01" becomes "0100000".
                string[] dictTreeStruct = dictTreeStructString.Split(new char[]{ ','});
                string zeroLengh = "";
                for (int i = dictTreeStruct.Length - 1; i > topLevel - 1; i--)
                {
                    for (int j = 0; j < int.Parse(dictTreeStruct[i]); j++)
                    {
                        zeroLengh += "0";
                    }
                }
                foreach (int key in levelItems.Keys)
                {
                    foreach (var filterValue in levelItems[key])
                    {
                        string code = table.GetDictCodeByLevel(filterValue, topLevel-1);
                        code += zeroLengh;
                        if (!enumDic.ContainsKey(code))
                        {
                            enumDic.Add(code, code);
                        }
                    }
                }
            }
            return enumDic;
        }

        /// <summary>
        /// 生成实体列
        /// </summary>
        /// <param name="context">环境变量</param>
        /// <param name="taskId">任务ID</param>
        /// <param name="dragItemDic">浮动填报封装集</param>
        /// <param name="refField">参数:时间对照指标参照指标ID集</param>
        /// <returns>实体列数组</returns>
        public QueryDragDefine[] CreateEntityDrags(IContext context, int taskId, Dictionary<int, Dictionary<int, List<string>>> dragItemDic, Dictionary<int, int> refField, IDictionary<int, int> gradeFields)
        {
            // Builds one vertical entity block per view in dragItemDic, with ids starting at 200.
            // It returns null for null or empty input, and also when anything inside throws, for
            // example when refField lacks a view id or a view is missing from the region enums.
            if (dragItemDic == null || dragItemDic.Keys.Count == 0)
                return null;
            try
            {
                if (gradeFields == null)
                {
                    gradeFields = new Dictionary<int, int>();
                }
                Dictionary<int, IDictionary<string, string>> enumDic = new Dictionary<int, IDictionary<string, string>>();
                // addSelf is written by position in the first loop and read by position in the
                // second loop over enumDic, which is filled in that same first loop.
                bool[] addSelf = new bool[dragItemDic.Keys.Count];
                int index = 0;
                var topMap = new Dictionary<int, int>();
                //初步判断是否为无限级父代
                foreach (int viewId in dragItemDic.Keys)
                {
                    addSelf[index] = false;
                    int topLevel = 0;
                    // topMap is filled in this loop, one entry per distinct view, so each view's
                    // top level is computed once from its own level keys.
                    topMap.TryGetValue(viewId, out topLevel);
                    if (topLevel <= 0)
                    {
                        topLevel = GetTopLevel(dragItemDic[viewId].Keys);
                        topMap.Add(viewId, topLevel);
                    }



                    IDictionary<string, string> levelItems = new Dictionary<string, string>();
                    List<string> a = null;
                    // Values at level -1 exist: when a non-negative level also exists, all values
                    // are expanded through GetLevelItems; otherwise the -1 values are used as they
                    // are and addSelf marks that those entity rows themselves are selected.
                    dragItemDic[viewId].TryGetValue(-1, out a);
                    if (a != null)
                    { 
                        if (topLevel >= 0)
                        {
                            levelItems = GetLevelItems(viewId, dragItemDic[viewId], topLevel);
                        }
                        else
                        {
                            addSelf[index] = true;
                            foreach (var filterValue in a)
                            {
                                if (!levelItems.ContainsKey(filterValue))
                                {
                                    levelItems.Add(filterValue, filterValue);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a -1 entry, the keys produced by GenreateFieldSelectItems are
                        // all positive levels, so topLevel is positive here.
                        levelItems=GetLevelItems(viewId, dragItemDic[viewId], topLevel);
                    }
                    enumDic.Add(viewId, levelItems);
                    index++;
                }

                int drageId = 200;
                QueryDragDefine[] drags = new QueryDragDefine[enumDic.Keys.Count];
                index = 0;
                // One definitions manager is shared by all views for the enum level lookups below.
                QueryDefinitionsManager qdm = new QueryDefinitionsManager();
                foreach (int viewId in enumDic.Keys)
                {
                    drags[index] = new QueryDragDefine();
                    // The id grows by the running index, so the first four blocks get 200, 201,
                    // 203 and 206.
                    drageId += index;
                    drags[index].LayoutType = QueryLayoutType.Vertical;
                    drags[index].Id = drageId;
                    var qEntityView = GetQEntityView(context, taskId, viewId, true);
                    drags[index].DragType = QueryDragType.Entity;
                    drags[index].ViewId = qEntityView.ID;
                    drags[index].Title = qEntityView.Title;
                    drags[index].RefFields = qEntityView.RefFields;
                    // The reference field is the one collected for this view. When that is 0 and
                    // the region view lists reference fields, the first listed id is used; for
                    // example, "15,22" gives 15.
                    drags[index].RefFieldId = ((refField[viewId] == 0) && (!string.IsNullOrEmpty(qEntityView.RefFields))) ? int.Parse(qEntityView.RefFields.Split(new char[] { ',' })[0]) : refField[viewId];
                    QueryBlockItemService.InitSelectCodeAndSelectTitle(drags[index], context, taskId.ToString());

                    #region 级次

                    int levelLen = 0;

                    // Every enum level of the view gets a level definition with its grade field. A
                    // level is visible when its field is in gradeFields; otherwise only the last
                    // level is visible. For example, with three levels and no grade fields, only
                    // 级次3 shows. levelFieldids must have at least as many entries as enumLevel.
                    if (dragItemDic[viewId].Count() > 0)
                    {

                        IList<int> enumLevel = qdm.GetRuntimeParaController().GetEnumLevelsByEnityViewId(viewId);
                        IList<int> levelFieldids = qdm.GetRuntimeParaController().GetEnumLevelFieldidsByEnityViewId(viewId);
                        int enumLevelCount = enumLevel.Count;
                        //都放到节点
                        drags[index].EnumLevels = new QueryLevelDefine[enumLevelCount].ToList();
                        for (int i = 0; i < enumLevelCount; i++)
                        {
                            if (drags[index].EnumLevels[i] == null)
                                drags[index].EnumLevels[i] = new QueryLevelDefine();
                            drags[index].EnumLevels[i].DragId = drags[index].Id;
                            int gradeFieldId=levelFieldids[i];
                            drags[index].EnumLevels[i].FieldId =gradeFieldId;
                            drags[index].EnumLevels[i].Level = i;
                            drags[index].EnumLevels[i].Visible = gradeFields.ContainsKey(gradeFieldId) ? true : i == (enumLevelCount - 1);
                            drags[index].EnumLevels[i].Title = "级次" + (i + 1);
                        }
                        levelLen = enumLevelCount;
                        drags[index].EnumSplit = true;
                        drags[index].ForwardSum = true;
                        drags[index].ShowSum = true;
                    }

                    #endregion

                    // The region view is queried across all date versions, and the reader is
                    // disposed once the rows are collected.
                    var tIE = EntityUtil.NewEntityQuery(context, qEntityView, TableDefine.DateVersionForAll);
                    tIE.DefaultTaskId = taskId;
                    List<IDataRow> selectRows = new List<IDataRow>();
                    using (var it = tIE.ExecuteReader(context))
                    {
                        foreach (string selectRowKeyData in enumDic[viewId].Keys)
                        {
                            // Surrounding single quotes are stripped from each collected code
                            // before the lookup.
                            string tempData = selectRowKeyData.Trim('\'');
                            // The code's own row is used when addSelf is set or when the view's
                            // level count equals its top level. Otherwise all child rows are used,
                            // falling back to the row itself when it has no children.
                            if (addSelf[index] || levelLen == topMap[viewId])//添加自己
                            {
                                var  selectRow = it.FindByEntityKey(tempData);
                                if (selectRow != null)
                                    selectRows.Add(selectRow);
                            }
                            else
                            {
                                var children = it.GetAllChildRows(tempData);
                                if (children != null && children.Count > 0)
                                {
                                    selectRows.AddRange(children);
                                }
                                else
                                {
                                    var itemSelf = it.FindByEntityKey(tempData);
                                    if (itemSelf != null)
                                        selectRows.Add(itemSelf);
                                }
                            }
                        }
                    }
                    // The first generated item becomes the block's current selection.
                    drags[index].SelectItems = QueryBlockItemService.CreateSelectItems(drags[index], selectRows);
                    var allows = drags[index].SelectItems;
                    if (allows.Count() > 0)
                    {
                        drags[index].HasSelectItem = true;
                        drags[index].SelectCode = allows[0].Code;
                    }
                    index++;
                }
                return drags;
            }
            catch (Exception)
            {

                return null;
            }

        }

        /// <summary>
        /// 获取实体
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="context">环境变量</param>
        /// <returns>实体ViewDefine</returns>

        public static EntityViewDefine FindEntityView(int taskId, int entityType, IContext context)
        {
            // Finds the task's master entity view that a business table references. Root form
            // groups are searched in order, depth first, for a table whose business key field
            // refers to a field owned by one of the task's entity tables. entityType 0 checks the
            // non-period keys and 1 checks only the period key. It returns null when no table
            // qualifies or no view sits on the found table.
            var taskDefine = EntityUtil.QueryTaskDefine(context, taskId);
            var entityViews = new List<EntityViewDefine>();
            foreach (int viewId in taskDefine.MasterEntitiesID)
            {
                EntityViewDefine evd = ViewCtrl.QueryEntityView(viewId);
                if (evd != null)
                {
                    entityViews.Add(evd);
                }
            }
            var entityTables = new Dictionary<int, TableDefine>();
            foreach (var item in entityViews)
            {
                // Views sharing a table are stored once, keyed by table id, for the ownership test
                // in HasRefed.
                if (!entityTables.ContainsKey(item.TableID))
                {
                    TableDefine t = DataCtrl.QueryTableDefine(item.TableID);
                    entityTables.Add(t.ID, t);
                }
            }

            var formList = FormCtrl.QueryRootGroupsByTask(taskDefine.ID);
            FieldDefine field;
            TableDefine entityTableDefine = null;
            foreach (var item in formList)
            {
                entityTableDefine = GetBizEntityTable(entityType, item, entityTables, out field);
                if (entityTableDefine != null)
                    break;
            }
            if (entityTableDefine == null)
            {
                return null;
            }


            foreach (var item in entityViews)
            {
                if (item.TableID == entityTableDefine.ID)
                {
                    return item;
                }
            }

            return null;
        }
        /// <summary>
        /// Searches one form group, then its child groups recursively, returning at the first
        /// match. A region bound to a single table tests that table directly. Any other region
        /// tests only the table of its first link whose expression is an integer. On a match, the
        /// table owning the referenced entity field is returned.
        /// </summary>
        private static TableDefine GetBizEntityTable(int entityType, FormGroup formGroup, IDictionary<int, TableDefine> tablesFromTask, out FieldDefine bizfield)
        {
            bizfield = null;
            var forms = FormCtrl.GetAllFormsInGroup(formGroup.ID);
            foreach (var item in forms)
            {
                var dataAreaDefines = FormCtrl.GetAllRegionsInForm(item.ID);
                foreach (var form in dataAreaDefines)
                {
                    if (form.SingleTableID != 0)
                    {
                        TableDefine tableDefine = DataCtrl.QueryTableDefine(form.SingleTableID);
                        if (HasRefed(entityType, tableDefine, tablesFromTask, out bizfield))
                        {
                            return DataCtrl.QueryTableDefine(bizfield.OwnerTableID);
                        }
                    }
                    else
                    {
                        bool hasRefed = false;
                        var dataLinks = FormCtrl.GetAllLinksInRegion(form.ID);
                        foreach (var link in dataLinks)
                        {
                            int fieldId;
                            if (int.TryParse(link.LinkExpression, out fieldId))
                            {
                                FieldDefine fieldDefine = DataCtrl.QueryFieldDefine(fieldId);
                                TableDefine tableDefine = DataCtrl.QueryTableDefine(fieldDefine.OwnerTableID);
                                hasRefed = HasRefed(entityType, tableDefine, tablesFromTask, out bizfield);
                                // The loop ends at the first numeric link, so later links of the
                                // region are never tested.
                                break;
                            }
                        }
                        if (hasRefed)
                        {
                            return DataCtrl.QueryTableDefine(bizfield.OwnerTableID);
                        }
                    }
                }
            }

            foreach (var item in FormCtrl.GetChildFormGroups(formGroup.ID))
            {
                var t = GetBizEntityTable(entityType, item, tablesFromTask, out bizfield);
                if (t != null)
                {
                    return t;
                }
            }

            return null;
        }

        /// <summary>
        /// Collects the fields referenced by the table's chosen business key fields and returns
        /// true at the first one owned by a task entity table, passing it out as bizfield.
        /// entityType 0 skips the period key, 1 keeps only the period key, and any other value
        /// keeps every key.
        /// </summary>
        private static bool HasRefed(int entityType, TableDefine tableDefine, IDictionary<int, TableDefine> tablesFromTask, out FieldDefine bizfield)
        {
            bizfield = null;
            List<FieldDefine> entityField = new List<FieldDefine>();
            foreach (int item in tableDefine.BizKeyFieldsID)
            {
                if (entityType == 0 && item == tableDefine.PeriodFieldID)
                    continue;
                if (entityType == 1 && item != tableDefine.PeriodFieldID)
                    continue;
                FieldDefine fieldDefine = DataCtrl.QueryFieldDefine(item);
                int referFieldId = fieldDefine.ReferField;
                if (referFieldId != 0)
                {
                    FieldDefine referField = DataCtrl.QueryFieldDefine(referFieldId);
                    entityField.Add(referField);
                }
            }
            foreach (FieldDefine item in entityField)
            {
                TableDefine t;
                if (tablesFromTask.TryGetValue(item.OwnerTableID, out t))
                {
                    bizfield = item;
                    return true;
                }
            }

            return false;
        }
        #endregion
        #region 生成时期列

        /// <summary>
        /// 生成时期下钻列
        /// </summary>
        /// <param name="context">环境</param>
        /// <param name="periodEntityViewId">视图ID</param>
        /// <param name="curPeriod">当前时期</param>
        /// <param name="gatherType">生成类型</param>
        /// <param name="taskId">任务ID</param>
        /// <returns>时期列</returns>
        public QueryDragDefine GeneratePeriodSelectItems(IContext context, int periodEntityViewId, string curPeriod, string gatherType, int taskId)
        {
            // Lists the rows of the period view as a block with id 100, without a period filter.
            // Items are added only for gatherType "gather". The layout is horizontal for "history"
            // and a filter otherwise, and curPeriod is set as the selection whether or not such a
            // row exists. gatherType must not be null because Equals is called on it.
            List<QuerySelectItem> selectItems = new List<QuerySelectItem>();
            var day = new QueryDragDefine();
            //视图
            EntityViewDefine dateEntity = EntityViewGetter.QueryEntityView(periodEntityViewId);
            IEntityQuery eq2 = InitEnityQuery(context, null, "", GetEntityViewDefine(periodEntityViewId), null, taskId);
            IEntityTable tableIE2 = eq2.ExecuteReader(context);
            IList<IDataRow> datelist = tableIE2.GetAllRows();
            day.HasSelectItem = false;
            if (gatherType.Equals("gather"))
            {
                day.HasSelectItem = true;
                foreach (IDataRow dr in datelist)
                {
                    QuerySelectItem si = new QuerySelectItem();
                    si.Code = dr.EntityKeyData;
                    si.Title = dr.Title;
                    selectItems.Add(si);
                }
            }


            day.SelectCode = curPeriod;
            day.Id = 100;
            day.EnumSplit = false;
            day.Title = dateEntity.Title;
            day.DragType = QueryDragType.Window;
            day.LayoutType = (gatherType == "history") ? QueryLayoutType.Horizontal : QueryLayoutType.Filter;
            day.ViewId = periodEntityViewId;
            day.SelectItems = selectItems.ToArray();
            return day;
        }
        /// <summary>
        /// 按照历史查询类型
        /// </summary>
        public QueryDragDefine GeneratePeriodSelectItemsByGatherType(IContext context, int periodEntityViewId, string curPeriod, string gatherType, List<string> selectedPeriod, int taskId)
        {
            // Only "history" produces items. An empty or null selectedPeriod lists every row, and
            // otherwise only rows whose key data is in the list; the two tests are exclusive, so
            // no row is added twice. The selection is set only when curPeriod matches a row.
            List<QuerySelectItem> selectItems = new List<QuerySelectItem>();
            var day = new QueryDragDefine();
            //视图
            EntityViewDefine dateEntity = EntityViewGetter.QueryEntityView(periodEntityViewId);

            IEntityQuery eq2 = InitEnityQuery(context, null, "", GetEntityViewDefine(periodEntityViewId), null, taskId);
            IEntityTable tableIE2 = eq2.ExecuteReader(context);
            IList<IDataRow> datelist = tableIE2.GetAllRows();
            if (gatherType.Equals("history"))
            {
                foreach (IDataRow dr in datelist)
                {
                    QuerySelectItem si = new QuerySelectItem();
                    si.Code = dr.EntityKeyData;
                    si.Title = dr.Title;
                    if (selectedPeriod == null || selectedPeriod.Count == 0)
                    {
                        selectItems.Add(si);
                    }
                    if (selectedPeriod != null && selectedPeriod.Count > 0 && selectedPeriod.Contains(dr.EntityKeyData))
                    {
                        selectItems.Add(si);
                    }
                    if (dr.EntityKeyData == curPeriod)
                    {
                        day.SelectCode = dr.EntityKeyData;
                        day.SelectTitle = dr.Title;
                    }
                }
            }
            day.EnumSplit = false;
            day.Title = dateEntity.Title;
            day.DragType = QueryDragType.Window;
            day.LayoutType = (gatherType == "history") ? QueryLayoutType.Vertical : QueryLayoutType.Filter;
            day.ViewId = periodEntityViewId;
            day.SelectItems = selectItems.ToArray();
            return day;
        }

        /// <summary>
        /// 得到时期拖动
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="periodEntityViewId">时期视图ID</param>
        /// <param name="curPeriod">当前时期</param>
        /// <param name="title">标题</param>
        /// <param name="taskId">当前任务ID</param>
        /// <param name="rowCount">Card时期列表个数</param>
        /// <returns>时期</returns>
        public static string GetPeriod(IContext context, int periodEntityViewId, string curPeriod, out string title, int taskId, out int rowCount)
        {
            //视图
            var dateEntity = EntityViewGetter.QueryEntityView(periodEntityViewId);

            // The static method needs the instance query helpers, so a fresh helper is created;
            // its region cache is not shared with any other helper.
            GatherDetailHelper helper = new GatherDetailHelper();

            IEntityQuery eq2 = helper.InitEnityQuery(context, null, "", helper.GetEntityViewDefine(periodEntityViewId), null, taskId);
            IEntityTable tableIE2 = eq2.ExecuteReader(context);
            var datelist = tableIE2.GetAllRows();
            rowCount = datelist.Count;
            string p = "";
            foreach (var item in datelist)
            {
                // The match is made on EntityKey text, but the returned value is the row's
                // EntityKeyData. With no match, both the result and the title are empty, and
                // rowCount still counts every row.
                if (item.EntityKey.ToString() == curPeriod)
                {
                    p = item.EntityKeyData;
                    title = item.Title;
                    return p;
                }
            }
            title = "";
            return p;
        }

        /// <summary>
        /// 得到时期拖动
        /// </summary>
        /// <param name="context">上下文</param>
        /// <param name="periodEntityViewId">时期视图ID</param>
        /// <param name="curPeriod">当前时期</param>
        /// <param name="title">标题</param>
        /// <param name="taskId">当前任务ID</param>
        /// <returns>时期</returns>
        public static string GetPeriod(IContext context, int periodEntityViewId, string curPeriod, out string title, int taskId)
        {
            int rowCount = 0;
            return GetPeriod(context, periodEntityViewId, curPeriod, out title, taskId, out rowCount);
        }



        /// <summary>
        /// 根据任务得到时期视图Define
        /// </summary>
        /// <param name="context">环境变量</param>
        /// <param name="taskDefine">任务定义</param>
        /// <returns>时期视图Define</returns>
        public EntityViewDefine FindPeriodViewDefine(IContext context, TaskDefine taskDefine)
        {
            ISimpleAccess access = DefaultDataAccessProvider.NewSimpleAccess(context);
            // Returns the first master entity view, in MasterEntitiesID order, whose table is
            // reported as a period entity, or null when none is.
            for (int i = 0; i < taskDefine.MasterEntitiesID.Length; i++)
            {
                int viewId = taskDefine.MasterEntitiesID[i];
                EntityViewDefine ev = GetEntityViewDefine(viewId);
                if (access.IsPeriodEntity(ev.TableID))
                {
                    return ev;
                }
            }
            return null;
        }
        #endregion
        #region ViewDefine
        /// <summary>
        /// 得到ViewDefine
        /// </summary>
        /// <param name="viewId">视图ID</param>
        /// <returns>viewDefine</returns>
        public EntityViewDefine GetEntityViewDefine(int viewId)
        {
            // Same lookup as EntityViewGetter.QueryEntityView, exposed as an instance method for
            // the period helpers.
            IDataDefinitionsManager controller = DataDefinitionsManagerFactory.NewInstance();
            IEntityViewRuntimeController entityController = controller.GetEntityViewRuntimeController();
            return entityController.QueryEntityView(viewId);
        }
        #endregion
        
        #region 生成Entity列数据关系信息

        /// <summary>
        /// 生成实体集下钻列关系
        /// </summary>
        /// <param name="et">实体</param>
        /// <param name="selectRowKeyData">所选KeyData</param>
        /// <param name="retSelectItemDefines">所选条目</param>
        /// <param name="isRecursive">递归关系</param>
        /// <param name="level">级次</param>

        private void GenerateEntityItems(IEntityTable et, string selectRowKeyData, ref List<QuerySelectItem> retSelectItemDefines, bool isRecursive, int level)
        {
            // The level is raised before the rows are listed, so children are indented two spaces
            // deeper than the level passed in. Recursion passes the raised level on, so each tree
            // depth adds two more spaces.
            level++;
            foreach (IDataRow d in et.GetChildRows(selectRowKeyData))
            {
                QuerySelectItem s = new QuerySelectItem();
                s.Code = d.EntityKeyData;
                s.Title = "".PadLeft(level * 2, ' ') + d.RowCaption;
                s.Selected = false;
                retSelectItemDefines.Add(s);
                if (isRecursive)
                {
                    GenerateEntityItems(et, d.EntityKeyData, ref retSelectItemDefines, isRecursive, level);
                }
            }
        }

        private void GenerateEntityItems(IContext context,
            EntityGroup.EntityGroupDefine eg,
            IEntityGroupQuery groupQuery,
            EntityViewDefine ev, string selectRowKeyData,
            ref List<QuerySelectItem> retSelectItemDefines,
            bool isRecursive, int level)
        {
            level++;

            // Same listing as the table form, but children come from the unit group for the
            // current user instead of the loaded entity table.
            foreach (IDataRow d in groupQuery.QueryChildEntitysInGroup(null, eg, selectRowKeyData, context, ev, Nep.Context.GetRolContext(context).UserID))
            {
                QuerySelectItem s = new QuerySelectItem();
                s.Code = d.EntityKeyData;
                s.Title = "".PadLeft(level * 2, ' ') + d.RowCaption;
                s.Selected = false;
                retSelectItemDefines.Add(s);
                if (isRecursive)
                {
                    GenerateEntityItems(context, eg, groupQuery, ev, d.EntityKeyData, ref retSelectItemDefines, isRecursive, level);
                }
            }
        }

        private void SetEntityItems(IContext context,
            EntityGroup.EntityGroupDefine eg,
            IEntityGroupQuery groupQuery,
            EntityViewDefine ev,IList<IDataRow> allRows,
            ref List<QuerySelectItem> retSelectItemDefines,
            bool isRecursive, int level)
        {

            // Unlike GenerateEntityItems, the given rows stay at the passed level; only their
            // descendants, when recursion is asked for, go one level deeper.
            foreach (IDataRow d in allRows)
            {
                QuerySelectItem s = new QuerySelectItem();
                s.Code = d.EntityKeyData;
                s.Title = "".PadLeft(level * 2, ' ') + d.RowCaption;
                s.Selected = false;
                retSelectItemDefines.Add(s);
                if (isRecursive)
                {
                    GenerateEntityItems(context, eg, groupQuery, ev, d.EntityKeyData, ref retSelectItemDefines, isRecursive, level);
                }
            }
        }

        private void SetEntityItems(IEntityTable et, IList<IDataRow> allRows,
            ref List<QuerySelectItem> retSelectItemDefines,
            bool isRecursive, int level)
        {

            // Table-based twin of the group SetEntityItems, used for root rows when the selected
            // entity has no parent.
            foreach (IDataRow d in allRows)
            {
                QuerySelectItem s = new QuerySelectItem();
                s.Code = d.EntityKeyData;
                s.Title = "".PadLeft(level * 2, ' ') + d.RowCaption;
                s.Selected = false;
                retSelectItemDefines.Add(s);
                if (isRecursive)
                {
                    GenerateEntityItems(et, d.EntityKeyData, ref retSelectItemDefines, isRecursive, level);
                }
            }
        }

        private IEntityQuery InitEnityQuery(IContext context, DataAreaDefine dataAreaDefine, string filter, EntityViewDefine entityView, string period, int taskId)
        {
            // The period is set as the 时期 master key only when non-empty. A null data area gives
            // an empty area code, and rows are always filtered by authority.
            IEntityQuery eq = DefaultDataAccessProvider.NewEntityQuery(context);
            if (!string.IsNullOrEmpty(period))
            {
                eq.MasterKeys = new NameValueSet();
                eq.MasterKeys["时期"] = period;
            }

            eq.LoadMode = EntityLoadMode.OneTable;
            eq.FilterRowByAuthority = true;
            eq.EntityView = entityView;
            eq.DataAreaCode = dataAreaDefine == null ? "" : dataAreaDefine.Code;
            eq.RowFilter = filter;
            eq.DefaultTaskId = taskId;
            return eq;
        }
        #endregion
        /// <summary>
        /// Unit block holding only the selected entity row, with the same id, layout and title as
        /// GenreateEntitySelectItems; the key must exist in the loaded table.
        /// </summary>
        public QueryDragDefine GenreateEntitySelectItemByEFDC(IContext context, int entityViewId, string selectEntityKey, string curPeriod, int taskId)
        {
            List<QuerySelectItem> selectItems = new List<QuerySelectItem>();

            //视图
            EntityViewDefine v = EntityViewGetter.QueryEntityView(entityViewId);

            var day = new QueryDragDefine();
            IEntityQuery eq = InitEnityQuery(context, null, "", v, curPeriod, taskId);
            IEntityTable tableIE = eq.ExecuteReader(context);

            //当前行
            IDataRow curIDR = tableIE.FindByEntityKey(selectEntityKey);

            QuerySelectItem s = new QuerySelectItem();
            s.Code = curIDR.EntityKeyData;
            s.Title = curIDR.RowCaption;
            s.Selected = false;
            selectItems.Add(s);

            //生成Entity列
            day.Id = 98;
            day.LayoutType = QueryLayoutType.Vertical;
            day.DragType = QueryDragType.Window;
            day.Title = "单位";
            day.ViewId = entityViewId;
            day.SelectItems = selectItems.ToArray();
            return day;
        }
        #region 获取浮动统计功能参数集合
        /// <summary>
        /// 获取浮动统计功能参数集合
        /// </summary>
        /// <param name="samePeriodLinks">Link集合</param>
        /// <param name="entity">当前实体</param>
        /// <param name="taskId">当前任务ID</param>
        /// <param name="period">当前时期</param>
        /// <param name="dataAreaCode">当前数据区</param>
        /// <param name="formId">当前报表</param>
        /// <param name="rolContext">当前上下文</param>
        /// <returns>浮动统计功能参数集合</returns>
        public static Dictionary<int, FieldItemDefine> GetFieldItemDefine(Dictionary<string, List<ShowItem>> samePeriodLinks, string entity, int taskId,
            string period, string dataAreaCode, int formId, IContext rolContext)
        {
            // Only keys that parse as integers are passed on; other keys are dropped without
            // error.
            if (samePeriodLinks == null)
            {
                throw new NoNullAllowedException("samePeriodLinks is null");
            }

            List<int> linkIdList = new List<int>();

            foreach (KeyValuePair<string, List<ShowItem>> item in samePeriodLinks)
            {
                int v = -1;
                if (int.TryParse(item.Key, out v))
                {
                    linkIdList.Add(v);
                }
            }

            return GetFieldItemDefine(linkIdList, entity, taskId, period, dataAreaCode, formId, rolContext);
            
        }

        /// <summary>
        /// 获取浮动统计功能参数集合
        /// </summary>
        /// <param name="samePeriodLinks">Link集合</param>
        /// <param name="entity">当前实体</param>
        /// <param name="taskId">当前任务ID</param>
        /// <param name="period">当前时期</param>
        /// <param name="dataAreaCode">当前数据区</param>
        /// <param name="formId">当前报表</param>
        /// <param name="rolContext">当前上下文</param>
        /// <returns>浮动统计功能参数集合</returns>
        public static Dictionary<int, FieldItemDefine> GetFieldItemDefine(List<string> samePeriodLinks, string entity, int taskId,
            string period, string dataAreaCode, int formId, IContext rolContext)
        {
            // Same integer filtering as the dictionary overload, applied to a plain list of link
            // ids.
            if (samePeriodLinks == null)
            {
                throw new NoNullAllowedException("samePeriodLinks is null");
            }

            List<int> linkIdList = new List<int>();

            foreach (string link in samePeriodLinks)
            {
                int v = -1;
                if (int.TryParse(link, out v))
                {
                    linkIdList.Add(v);
                }
            }

            return GetFieldItemDefine(linkIdList, entity, taskId, period, dataAreaCode, formId, rolContext);

        }

        /// <summary>
        /// 获取浮动统计功能参数集合
        /// </summary>
        /// <param name="samePeriodLinks">Link集合</param>
        /// <param name="entity">当前实体</param>
        /// <param name="taskId">当前任务ID</param>
        /// <param name="period">当前时期</param>
        /// <param name="dataAreaCode">当前数据区</param>
        /// <param name="formId">当前报表</param>
        /// <param name="rolContext">当前上下文</param>
        /// <returns>浮动统计功能参数集合</returns>
        public static Dictionary<int, FieldItemDefine> GetFieldItemDefine(List<int> samePeriodLinks, string entity, int taskId,
            string period, string dataAreaCode, int formId, IContext rolContext)
        {
            // Builds, for each positive link id, a FieldItemDefine with its formulas, read links
            // and region information. It returns null for an empty list. Any exception, including
            // one from a null list, is wrapped in an Exception with message 获得指标相关信息错误。
            try
            {
                if (samePeriodLinks.Count <= 0)
                {
                    return null;
                }
                IDataAssist dataAssist = DefaultDataAccessProvider.NewSimpleAccess(rolContext);
                Dictionary<int, FieldItemDefine> dic = new Dictionary<int, FieldItemDefine>();
                int defaultFormualSchIdId = 0;
                IFormulaDefinitionsController formulaController = FormulaDefinitionsManagerFactory.NewInstance().getRuntimeController();
                var allSchemes = DefaultDataAccessProvider.NewRunTimeViewCtlWithAuthority(rolContext).GetAllFormulaSchemeDefines(taskId);
                // The default scheme is the first scheme the user can read that executes
                // automatically; with none, the id stays 0 for the lookups below.
                foreach (var item in allSchemes)
                {
                    if (DataAuthority.CanReadScheme(rolContext,item.ID) && item.AutoExecute)
                    {
                        defaultFormualSchIdId = item.ID;
                        break;
                    }
                }
                for (int i = 0, count = samePeriodLinks.Count; i < count; i++)
                {
                    var linkId = samePeriodLinks[i];
                    // Ids of 0 or below are skipped without an entry.
                    if (linkId > 0)
                    {
                        var dataLinkDefine = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController().QueryDataLinkDefine(linkId);

                        int fieldId = -1;
                        FieldDefine reffieldDefine = null;
                        TableDefine tableDefine = null;
                        // FiledCode comes from the table owning the field that the linked field
                        // refers to; it is empty when the link is not numeric or has no reference.
                        if (int.TryParse(dataLinkDefine.LinkExpression, out fieldId) && fieldId > 0)
                        {
                            IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
                            var tempField = manager.GetRuntimeController().QueryFieldDefine(fieldId);
                            if (tempField != null && tempField.ReferField > 0)
                            {
                                reffieldDefine = manager.GetRuntimeController().QueryFieldDefine(tempField.ReferField);
                                if (reffieldDefine != null)
                                {
                                    tableDefine = manager.GetRuntimeController().QueryTableDefine(reffieldDefine.OwnerTableID);
                                }
                            }
                        }

                        var currentDataRegion = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController().QueryDataRegionDefine(dataLinkDefine.DataRegionID);
                        string fixedExpress = string.Empty;
                        string floatExpress = string.Empty;
                        string description = string.Empty;
                        bool isFinancial = false;
                        bool isOnif = true;
                        List<CalcFormulaInfo> relatedFloatReadlinks = null;

                        IExtraction extractionHelper = ExtractionFactory.CreateExtractionHelper();
                        extractionHelper.ExtractionContext = rolContext;
                        // Formulas from extraction mark the link as financial and fill the fixed
                        // and float expressions from the FIXED and FLOAT entries.
                        Dictionary<string, FormulaDefine> formulaDicFromCache = extractionHelper.GetRelatedFormulasDictry(taskId, period, dataAreaCode, entity, formId, linkId);
                        if (formulaDicFromCache != null && formulaDicFromCache.Count > 0)
                        {
                            isFinancial = true;
                            if (formulaDicFromCache.ContainsKey("FIXED"))
                            {
                                var formula = formulaDicFromCache["FIXED"];
                                if (formula != null)
                                {
                                    fixedExpress = formula.Expression;
                                }
                            }
                            if (formulaDicFromCache.ContainsKey("FLOAT"))
                            {
                                var fformula = formulaDicFromCache["FLOAT"];
                                if (fformula != null)
                                {
                                    floatExpress = fformula.Expression;
                                }
                            }
                        }
                        else
                        {
                            // Without extraction formulas, each write formula with UseCalculate
                            // overwrites the expression and description, so the last one in
                            // WriteFormulaIds wins, and the read link information is reloaded each
                            // time.
                            isFinancial = false;
                            var relatedFormula = dataAssist.GetRelatedFormulas(taskId, defaultFormualSchIdId, linkId);
                            if (relatedFormula != null)
                            {
                                foreach (var id in relatedFormula.WriteFormulaIds)
                                {
                                    if (id >= 0)
                                    {
                                        FormulaDefine formulaDefine = formulaController.QueryFormulaDefine(id);
                                        if (formulaDefine != null && formulaDefine.UseCalculate)
                                        {
                                            fixedExpress = formulaDefine.Expression;
                                            description = formulaDefine.Description;
                                            relatedFloatReadlinks = dataAssist.GetDataLinkCalcInfos(taskId, defaultFormualSchIdId, linkId);
                                        }
                                    }
                                }
                            }
                        }
                        // A link id repeated in the input keeps the entry from its first
                        // occurrence.
                        if (!dic.ContainsKey(linkId))
                        {
                            List<int> linklist = null;
                            // Read links from all formulas are merged without duplicates.
                            // OnlyIncludeSelf turns false as soon as any other link is read; for
                            // example, reads 5, 5 and 8 for link 5 give [5, 8] and false. With no
                            // read links, the list stays null and the flag stays true.
                            if (relatedFloatReadlinks != null && relatedFloatReadlinks.Count > 0)
                            {
                                foreach (var f in relatedFloatReadlinks)
                                {

                                    if (f.ReadDataLinks != null)
                                    {
                                        if (linklist == null)
                                        {
                                            linklist = new List<int>();
                                        }
                                        foreach (var l in f.ReadDataLinks)
                                        {

                                            if (!linklist.Contains(l.ID))
                                            {
                                                linklist.Add(l.ID);
                                                if (linkId != l.ID)
                                                {
                                                    isOnif = false;
                                                }
                                            }
                                        }
                                    }

                                }
                            }

                            // IsFixed reflects whether the link's data region is a fixed region,
                            // and ViewId is the link's selector view.
                            dic.Add(linkId, new FieldItemDefine()
                            {
                                DataLinkId = linkId,
                                Expression = fixedExpress,
                                FloatExpression = floatExpress,
                                Description = description,
                                ReadDataLinks = linklist,
                                IsFixed = currentDataRegion.RegionKind == DataRegionKind.Fixed,
                                ViewId = dataLinkDefine.SelectorViewID,
                                FiledCode = tableDefine == null ? string.Empty : tableDefine.Code,
                                IsFinancial = isFinancial,
                                OnlyIncludeSelf = isOnif
                            });
                        }
                    }
                }
                return dic;
            }
            catch (Exception ex)
            {
                throw new Exception("获得指标相关信息错误。", ex);
            }

        }

        #endregion

        /// <summary>
        /// Per-data-link cache of the field code, type and table name, used while building the
        /// grouped condition from conditionInfor.
        /// </summary>
        private class FieldTemp
        {
            public string code { get; set; }
            public FieldType type { get; set; }
            public string tablename { get; set; }
        }
    }


}
