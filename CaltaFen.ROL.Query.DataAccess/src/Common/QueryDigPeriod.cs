/*
 * Works out where a period dimension of a query can drill to, and builds the drilled dimension.
 * The constructor loads the task and wraps its starting period. That period's type is the base
 * every level is measured from, and levels are positions in DefaultPeriodTypes, from day up to
 * year. GetUsableDigType reports which directions are allowed. CreateDigDragDefine clones the
 * dimension, maps the requested depth to a target period type and loads the period rows the
 * context may see. It then either lists each row on its own or merges runs of adjacent rows into
 * one item per target period, with an OR condition as the item's code and a Chinese title.
 */
namespace CaltaFen.ROL.Query.DataAccess.Common {
    /// <summary>
    /// 期间维处理
    /// </summary>
    public class QueryDigPeriod {
        /// <summary>
        /// 错误的期间类型
        /// </summary>
        public const int Period_Type_Error = -1;
        /// <summary>
        /// 期间类型：年
        /// </summary>
        private const int PeriodType_Year = 1;
        /// <summary>
        /// 期间类型：季度
        /// </summary>
        private const int PeriodType_Season = 3;
        /// <summary>
        /// 期间类型：月
        /// </summary>
        private const int PeriodType_Month = 4;
        /// <summary>
        /// 期间类型：日
        /// </summary>
        private const int PeriodType_Day = 6;
        /// <summary>
        /// 期间类型：周
        /// </summary>
        private const int PeriodType_Week = 7;
        /// <summary>
        /// 地方包提供上下文
        /// </summary>
        private CaltaFen.Nep.IContext m_context;
        /// <summary>
        /// 任务定义
        /// </summary>
        private CaltaFen.ROL.Definitions.TaskDefine m_task;
        /// <summary>
        /// 维度
        /// </summary>
        private QueryDragDefine m_dragDefine;
        /// <summary>
        /// 当前维度的字段名
        /// </summary>
        private CaltaFen.ROL.Definitions.FieldDefine m_fieldDefine;
        /// <summary>
        /// 期间Wrapper
        /// </summary>
        private com.miletra.period.PeriodWrapper m_periodWrapper;
        /// <summary>
        /// 访问
        /// </summary>
        private CaltaFen.ROL.DataAccess.ISimpleAccess m_access;
        /// <summary>
        /// 定义管理
        /// </summary>
        private CaltaFen.ROL.Definitions.IDataDefinitionsManager ddm;
        /// <summary>
        /// 视图管理
        /// </summary>
        private CaltaFen.ROL.DataAccess.IRunTimeViewCtlWithAuthority vc;
        /// <summary>
        /// 实体视图管理
        /// </summary>
        private CaltaFen.ROL.Definitions.IEntityViewRuntimeController ec;
        /// <summary>
        /// 实体数据定义
        /// </summary>
        private CaltaFen.ROL.Definitions.IDataDefinitionsRuntimeController dc;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="context">上下文信息</param>
        /// <param name="taskId">任务Id</param>
        /// <param name="dragDefine">维度定义</param>
        /// <param name="fieldDefine">原始数据字段定义</param>
        public QueryDigPeriod(CaltaFen.Nep.IContext context, int taskId, QueryDragDefine dragDefine, CaltaFen.ROL.Definitions.FieldDefine fieldDefine) {
            // Only the context and the two definitions are kept from the arguments; taskId is used
            // once below to load the task.
            this.m_context = context;
            this.m_dragDefine = dragDefine;
            this.m_fieldDefine = fieldDefine;
            this.ddm = CaltaFen.ROL.Definitions.DataDefinitionsManagerFactory.NewInstance();
            this.dc = this.ddm.GetRuntimeController();
            this.vc = CaltaFen.ROL.DataAccess.DefaultDataAccessProvider.NewRunTimeViewCtlWithAuthority(this.m_context);
            this.ec = this.ddm.GetEntityViewRuntimeController();
            // vc must exist before the task can be queried through it, and the task must be loaded
            // before its FromPeriod can be wrapped.
            this.m_task = this.vc.QueryTaskDefine(taskId);
            // The period type of the task's FromPeriod, read as m_periodWrapper.Type, is the
            // original type that getDigPeriodType, campare and CreateDigDragDefine measure every
            // drill against.
            this.m_periodWrapper = new com.miletra.period.PeriodWrapper(this.m_task.FromPeriod);
            this.m_access = CaltaFen.ROL.DataAccess.DefaultDataAccessProvider.NewSimpleAccess(this.m_context);
        }
        /// <summary>
        /// 获取当前期间在钻取后可以的钻取模式
        /// </summary>
        /// <returns>不可用-不可使用钻取上卷和钻取下钻， DigUp-可以钻取上卷， DigDown-可以钻取下钻， DigUpDown-支持钻取上卷和钻取下钻</returns>
        public DigType GetUsableDigType() {
            // Starts empty and gains flags through |=, so the result can carry DigUp and DigDown
            // together.
            DigType type = DigType.None;
            // A range dimension sits at its original level, so it can only roll up, and only while
            // the original period is not a year.
            if(this.m_dragDefine.DragType == QueryDragType.RangeDrag) {
                if(this.m_periodWrapper.Type != PeriodType_Year) {
                    type |= DigType.DigUp;
                }
            } else {
                // Every other drag type can always drill back down; the check below decides
                // whether it may also roll up.
                type |= DigType.DigDown;
                // 是否可以向上钻取 需要对当前期间的钻取下钻的类型的期间进行判断
                int nextType = this.getDigPeriodType(this.m_periodWrapper.Type, this.m_dragDefine.DigDepth);
                // 如果正好是年的情况下,无法再向上钻取
                if(nextType != PeriodType_Year) {
                    type |= DigType.DigUp;
                }
            }
            return type;
        }
        /// <summary>
        /// 创建钻取的退条件
        /// </summary>
        /// <param name="digDepth">钻取的级数 -1 不变 0 到第0级 依次类推</param>
        /// <param name="nodeFieldName">当前非子节点的字段名</param>
        /// <returns>创建好的钻取维度</returns>
        public QueryDragDefine CreateDigDragDefine(int digDepth, string nodeFieldName) {
            // 克隆一个新的维度,这样方法接口的定义中的对应的维度不会发生改变
            QueryDragDefine newDefine = this.m_dragDefine.Clone();
            // The old depth is read before it is overwritten. Comparing it with digDepth decides
            // below whether the rows must be narrowed to the node being drilled into.
            int oldDigDepth = newDefine.DigDepth;
            // 对新的维度进行重新设置
            newDefine.DigDepth = digDepth;
            // 获取将钻取到的期间类型
            int digPeriodType = this.getDigPeriodType(this.m_periodWrapper.Type, digDepth);
            // 无法完成钻取
            if(digPeriodType == QueryDigPeriod.Period_Type_Error) {
                // An unreachable level gives Period_Type_Error and the caller gets null instead of
                // a dimension. Example for a monthly task: depth 1 gives season, 2 gives year, and
                // 3 runs past the list.
                return null;
            }
            // 获取所有的期间行
            System.Collections.Generic.IList<CaltaFen.ROL.DataAccess.IDataRow> periodRows = this.getAllPeriods();
            // A lower new depth means drilling down from a grouped node, so only the period rows
            // named in that node's condition are kept. nodeFieldName has the shape initItem
            // writes: T[F]="A" OR T[F]="B" splits into two parts whose quoted keys are A and B.
            if(oldDigDepth > digDepth) {
                // 需要进行筛选的数据
                string[] backHelperArr = nodeFieldName.Split(new string[] {
                    " OR "
                }, System.StringSplitOptions.RemoveEmptyEntries);
                for(int i = 0;i < periodRows.Count;i++) {
                    CaltaFen.ROL.DataAccess.IDataRow row = periodRows[i];
                    // 去掉期间引用算子
                    bool contains = false;
                    foreach(string str in backHelperArr) {
                        // The key is the text between the first and last double quote, which drops
                        // the table and field reference in front of it.
                        int start = str.IndexOf('"') + 1;
                        int end = str.LastIndexOf('"');
                        string dateStr = str.Substring(start, (end - start));
                        if(row.EntityKeyData == dateStr) {
                            contains = true;
                            break;
                        }
                    }
                    if(!contains) {
                        // Removing in place shifts the next row into slot i, so i is stepped back
                        // to avoid skipping that row.
                        periodRows.RemoveAt(i);
                        i--;
                    }
                }
            }
            // When the target equals the original type, each remaining row becomes its own item
            // and the result is a plain range dimension.
            if(digPeriodType == this.m_periodWrapper.Type) {
                // 目标期间与原始期间相同
                // 将所有的查询条件放入一个newDefine.SelectItems中
                newDefine.DragType = QueryDragType.RangeDrag;
                newDefine.IsDigTemp = true;
                System.Collections.Generic.List<QuerySelectItem> selectedItemsWithoutGroup = new System.Collections.Generic.List<QuerySelectItem>();
                for(int i = 0;i < periodRows.Count;i++) {
                    CaltaFen.ROL.DataAccess.IDataRow row = periodRows[i];
                    // IDs run 0, -1, -2 and so on by row position, so these temporary items are
                    // never positive.
                    selectedItemsWithoutGroup.Add(new QuerySelectItem() {
                        DragId = newDefine.Id,
                        Code = row.EntityKeyData,
                        ID = -i,
                        Title = row.RowCaption
                    });
                }
                newDefine.SelectItems = selectedItemsWithoutGroup.ToArray();
                newDefine.HasSelectItem = selectedItemsWithoutGroup.Count > 0;
            } else {
                // 目标期间高于原始期间
                // 将筛洗条件变为组合条件的选择项
                newDefine.DragType = QueryDragType.GroupDrag;
                newDefine.IsDigTemp = true;
                System.Collections.Generic.List<QuerySelectItem> selectedItemsWithGroup = new System.Collections.Generic.List<QuerySelectItem>();
                // Only adjacent rows are compared, so the grouping depends on the order periodRows
                // comes in. A later row of a period that has already been closed starts a new
                // item.
                for(int i = 0;i < periodRows.Count;i++) {
                    CaltaFen.ROL.DataAccess.IDataRow row = periodRows[i];
                    System.Collections.Generic.List<CaltaFen.ROL.DataAccess.IDataRow> rows = new System.Collections.Generic.List<CaltaFen.ROL.DataAccess.IDataRow>();
                    // 存放相同期间的期间名
                    rows.Add(row);
                    CaltaFen.ROL.DataAccess.IDataRow nextRow = ((i < (periodRows.Count - 1)) ? periodRows[i + 1] : null);
                    // Compares the dates of the current and next rows. For a monthly task drilled
                    // to seasons, January, February and March share season 1 of the same year and
                    // are absorbed, and i ends on March.
                    while(nextRow != null && this.IsInSamePeriod(digPeriodType, new com.miletra.period.PeriodWrapper(row.EntityKeyData).GetLastestDate(), new com.miletra.period.PeriodWrapper(nextRow.EntityKeyData).GetLastestDate())) {
                        rows.Add(nextRow);
                        i++;
                        row = nextRow;
                        nextRow = ((i < (periodRows.Count - 1)) ? periodRows[i + 1] : null);
                    }
                    // 组合条件的每一个选项的Code均为以OR分割的条件
                    QuerySelectItem item = new QuerySelectItem() {
                        ID = -i,
                        DragId = newDefine.Id
                    };
                    // ID is -i with i on the last row of the group, so in that example the first
                    // season item gets -2 and an April row starting the next group gets -3.
                    // initItem fills Code and Title from the gathered rows.
                    this.initItem(digPeriodType, item, rows, this.m_fieldDefine);
                    selectedItemsWithGroup.Add(item);
                }
                newDefine.SelectItems = selectedItemsWithGroup.ToArray();
                newDefine.HasSelectItem = selectedItemsWithGroup.Count > 0;
            }
            return newDefine;
        }
        /// <summary>
        /// 初始化查询选项
        /// </summary>
        /// <param name="periodType">目标期间类型</param>
        /// <param name="item">选择项</param>
        /// <param name="rows">期间行列表</param>
        /// <param name="fieldDefine">期间维度原始数据的原始数据字段信息</param>
        private void initItem(int periodType, QuerySelectItem item, System.Collections.Generic.List<CaltaFen.ROL.DataAccess.IDataRow> rows, CaltaFen.ROL.Definitions.FieldDefine fieldDefine) {
            // The title comes from the first row of the group only, using the date GetLastestDate
            // returns for its key.
            com.miletra.period.PeriodWrapper pw = new com.miletra.period.PeriodWrapper(rows[0].EntityKeyData);
            System.DateTime date = pw.GetLastestDate();
            int period = this.getPeriod(periodType, date);
            System.Text.StringBuilder bd = new System.Text.StringBuilder();
            for(int i = 0;i < rows.Count;i++) {
                if(i > 0) {
                    bd.Append(" OR ");
                }
                // Each row adds TableName[FieldName]="key", joined by " OR ". CreateDigDragDefine
                // parses exactly this shape when drilling back down, so the two must change
                // together.
                bd.AppendFormat("{0}[{1}]=\"{2}\"", fieldDefine.TableName, fieldDefine.FieldName, rows[i].EntityKeyData);
            }
            item.Code = bd.ToString();
            item.Title = this.parseToTitle(periodType, date, period);
        }
        /// <summary>
        /// 将期间代码转化为标题,由于涉及到UI显示的标题文本,数据代码中没有这样的支持,只能自己实现简单的转换并写死了
        /// </summary>
        /// <param name="periodType">期间类型</param>
        /// <param name="date">期间开始的时间</param>
        /// <param name="period">期间值：如果是月,则为月的值,如果是年,则为年的值;如果是季度,则为季度号</param>
        /// <returns>该期间的显示标题</returns>
        private string parseToTitle(int periodType, System.DateTime date, int period) {
            // Week titles show the date's year and month plus getPeriod's week-of-month number.
            // Season titles show the year and the quarter in Chinese numerals; for a May date,
            // period 2 gives the numeral for two. Day and unknown types give an empty title.
            switch(periodType) {
                case PeriodType_Week:
                    return string.Format("{0}年{1}月第{2}周", date.Year, date.Month, this.transToChineseWords(period));
                case PeriodType_Month:
                    return string.Format("{0}年{1}月", date.Year, date.Month);
                case PeriodType_Season:
                    return string.Format("{0}年第{1}季度", date.Year, this.transToChineseWords(period));
                case PeriodType_Year:
                    return string.Format("{0}年", date.Year);
                default:
                    return "";
            }
        }
        /// <summary>
        /// 将数值转化为中文
        /// </summary>
        /// <param name="period">期间值</param>
        /// <returns>转化后的中文</returns>
        private string transToChineseWords(int period) {
            // Numbers 1 to 12 become Chinese numerals. Anything else, such as the 0 that getPeriod
            // returns for unknown types, falls back to its decimal digits.
            switch(period) {
                case 1:
                    return "一";
                case 2:
                    return "二";
                case 3:
                    return "三";
                case 4:
                    return "四";
                case 5:
                    return "五";
                case 6:
                    return "六";
                case 7:
                    return "七";
                case 8:
                    return "八";
                case 9:
                    return "九";
                case 10:
                    return "十";
                case 11:
                    return "十一";
                case 12:
                    return "十二";
                default:
                    return period.ToString();
            }
        }
        /// <summary>
        /// 判断两个期间是否在同一个目标期间中
        /// </summary>
        /// <param name="periodType">目标期间类型</param>
        /// <param name="date0">目标期间0的开始时间</param>
        /// <param name="date1">目标期间1的开始时间</param>
        /// <returns>是否属于同一个目标期间</returns>
        private bool IsInSamePeriod(int periodType, System.DateTime date0, System.DateTime date1) {
            // 周属于同一个月
            if(periodType == PeriodType_Week) {
                // 在同一个年月且在同一周
                if(date0.Year == date1.Year && date0.Month == date1.Month && this.getPeriod(periodType, date0) == this.getPeriod(periodType, date1)) {
                    return true;
                }
            } else if(periodType == PeriodType_Month) {
                // 属于同一个月
                if(date0.Year == date1.Year && date0.Month == date1.Month && this.getPeriod(periodType, date0) == this.getPeriod(periodType, date1)) {
                    return true;
                }
            } else if(periodType == PeriodType_Season) {
                // 属于同一年的同一季度中
                if(date0.Year == date1.Year && this.getPeriod(periodType, date0) == this.getPeriod(periodType, date1)) {
                    return true;
                }
            } else if(periodType == PeriodType_Year) {
                // 属于同一年
                if(date0.Year == date1.Year && this.getPeriod(periodType, date0) == this.getPeriod(periodType, date1)) {
                    return true;
                }
            }
            // Day, or any type not handled above, never counts as the same period. A Day target is
            // only reached when it equals the original type, and that path does no grouping.
            return false;
        }
        /// <summary>
        /// 获取期间值
        /// </summary>
        /// <param name="periodType">目标期间类型</param>
        /// <param name="date">日期</param>
        /// <returns>该日期在对应目标期间类型中所占用的期间号</returns>
        private int getPeriod(int periodType, System.DateTime date) {
            // Week numbers are ceil(day/7) within the month: days 1-7 give 1, 8-14 give 2 and
            // 29-31 give 5, so weeks are fixed 7-day blocks counted from the 1st. Seasons are
            // ceil(month/3), so May gives 2. Years give the year itself; other types give 0.
            switch(periodType) {
                case PeriodType_Week:
                    return (int)(System.Math.Ceiling(date.Day / 7.0));
                case PeriodType_Month:
                    return date.Month;
                case PeriodType_Season:
                    return (int)(System.Math.Ceiling(date.Month / 3.0));
                case PeriodType_Year:
                    return date.Year;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// 获取钻取深度对应的期间类型
        /// </summary>
        /// <param name="oPeriodType">原始期间类型</param>
        /// <param name="digDepth">钻取级数  -1
        ///  不变 0 到第0级 依次类推</param>
        /// <returns>钻取级别对应的期间类型, -1说明返回不存在的期间类型</returns>
        private int getDigPeriodType(int oPeriodType, int digDepth) {
            // Finds the original type's position in DefaultPeriodTypes, ordered day, week, month,
            // season, year. A type missing from that list leaves index equal to the array length.
            int index;
            for(index = 0;index < QueryDigPeriod.DefaultPeriodTypes.Length;index++) {
                if(oPeriodType == QueryDigPeriod.DefaultPeriodTypes[index]) {
                    break;
                }
            }
            // -1 means keep the current level, which is the same as depth 0.
            if(digDepth == -1) {
                digDepth = 0;
            }
            // Example: a week task (index 1) with depth 3 reaches index 4, the year; depth 4 would
            // reach index 5 and fail.
            if(index >= QueryDigPeriod.DefaultPeriodTypes.Length || (index + digDepth) >= QueryDigPeriod.DefaultPeriodTypes.Length) {
                return QueryDigPeriod.Period_Type_Error;
            }
            int digType = QueryDigPeriod.DefaultPeriodTypes[index + digDepth];
            // 如果钻取的期间在原始期间前面则出错返回 -1
            if(this.campare(digType, this.m_periodWrapper.Type) < 0) {
                return QueryDigPeriod.Period_Type_Error;
            }
            return digType;
        }
        /// <summary>
        /// 比较两个两个期间类型的先后
        /// </summary>
        /// <param name="periodType0">期间类型0</param>
        /// <param name="periodType1">期间类型1</param>
        /// <returns>0-相同 大于0-periodType0在periodType1之后</returns>
        private int campare(int periodType0, int periodType1) {
            // Returns the difference of the two positions in DefaultPeriodTypes, so a positive
            // result means periodType0 is coarser. For example, campare(season, month) is 3 - 2 =
            // 1. A type missing from the list counts as position -1.
            return System.Array.IndexOf<int>(QueryDigPeriod.DefaultPeriodTypes, periodType0) - System.Array.IndexOf<int>(QueryDigPeriod.DefaultPeriodTypes, periodType1);
        }
        /// <summary>
        /// 取期间实体视图
        /// </summary>
        /// <returns>期间实体视图</returns>
        private CaltaFen.ROL.Definitions.EntityViewDefine _getPeriodView() {
            // Takes the first master entity of the task whose table the access layer reports as a
            // period entity. If there is none, null is returned and becomes the query's view.
            int[] ids = this.m_task.MasterEntitiesID;
            for(int i = 0;i < ids.Length;i++) {
                CaltaFen.ROL.Definitions.EntityViewDefine view = this.ec.QueryEntityView(ids[i]);
                if(this.m_access.IsPeriodEntity(view.TableID)) {
                    return view;
                }
            }
            return null;
        }
        /// <summary>
        /// 获取所有的期间行
        /// </summary>
        /// <returns>所有的期间字段</returns>
        private System.Collections.Generic.IList<CaltaFen.ROL.DataAccess.IDataRow> getAllPeriods() {
            // Rows are loaded flat (Tiled), without entity styles, and filtered by the context's
            // authority, so only periods the user may see can become select items.
            CaltaFen.ROL.DataAccess.IEntityQuery query = CaltaFen.ROL.DataAccess.DefaultDataAccessProvider.NewEntityQuery(this.m_context);
            query.LoadEntityCss = false;
            query.LoadMode = CaltaFen.ROL.DataAccess.EntityLoadMode.Tiled;
            query.FilterRowByAuthority = true;
            query.EntityView = this._getPeriodView();
            CaltaFen.ROL.DataAccess.IEntityTable tbl = query.ExecuteReader(this.m_context);
            // CreateDigDragDefine edits this list in place when it narrows the rows.
            return tbl.GetAllRows();
        }
        // 默认的期间类型顺序
        public static int[] DefaultPeriodTypes = new int[] {
            PeriodType_Day,
            PeriodType_Week,
            PeriodType_Month,
            PeriodType_Season,
            PeriodType_Year
        };
    }
}
