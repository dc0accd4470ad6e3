/*
 * Declares the entity-tree options as properties tagged with SystemOptionAttribute. Each getter
 * reads its stored value through SystemOptionManager.GetSystemOptionValue by code and group;
 * PeriodOffset also passes the task id, so it is an instance property. GetDefaultPeriod works out
 * the period number that holds a date, builds a PeriodWrapper from it, and hands its string to
 * TransToInputPeriod, which moves it forward or back by the task's PeriodOffset. SystemOptionConst
 * returns HTML color strings, using the value from CheckSysOption or DataMultSysOption when it is
 * not empty and a built-in default otherwise, and packs colors into integers with red in the low
 * byte.
 */
using System;
using System.Drawing;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 实体管理系统选项
    /// </summary>
    public class EntityTreeSystemOption
    {
        /// <summary>
        /// 选项分组
        /// </summary>
        private const string GroupName = "实体管理";

        /// <summary>
        /// 月初时期开始日期
        /// </summary>
        private const string EntityTree_MonthStartDay = "EntityTree_MonthStartDay";

        /// <summary>
        /// 时期选中模式--对应最近时期
        /// </summary>
        public const string EntityTree_PeriodViewMode_LastDate = "LastDate";

        /// <summary>
        /// 时期选中模式--对应记忆最近选择
        /// </summary>
        public const string EntityTree_PeriodViewMode_RememberLast = "RememberLast";

        /// <summary>
        /// 时期视图选中模式
        /// </summary>
        private const string EntityTree_PeriodViewMode = "EntityTree_PeriodViewMode";

        /// <summary>
        /// 时期偏移量(实体树显示的当前时期与服务器系统日期的时期偏移量)
        /// </summary>
        private const string EntityTree_PeriodOffset = "EntityTree_PeriodOffset";

        /// <summary>
        /// 删除单位时是否删除单位关联的用户
        /// </summary>
        private const string EntityTree_DeleteUserWhenDeleteCompany = "EntityTree_DeleteUserWhenDeleteCompany";

        /// <summary>
        /// 单位保存时判断上级单位是否有效
        /// </summary>
        private const string EntityTree_CheckParentExists = "EntityTree_CheckParentExists";

        /// <summary>
        /// 系统选项--月初时期开始日期
        /// </summary>
        [SystemOptionAttribute(EntityTree_MonthStartDay, "月开始日", GroupName, 0, 1)]
        public static int MonthStartDay
        {
            get
            {
                // The attribute default is 0; with 0, the check time.Day <= MonthStartDay in
                // GetDefaultPeriod is never true, so no month shift happens.
                return SystemOptionManager.GetSystemOptionValue<int>(EntityTree_MonthStartDay, GroupName);
            }
        }

        /// <summary>
        /// 系统选项--时期视图选中模式
        /// </summary>
        [SystemOptionAttribute(EntityTree_PeriodViewMode, "时期选中模式", GroupName,
        EntityTree_PeriodViewMode_LastDate, 2, ListItems = new string[] { EntityTree_PeriodViewMode_LastDate + "|最近时期",
                                                              EntityTree_PeriodViewMode_RememberLast + "|记忆最近选择" })]
        public static string PeriodViewMode
        {
            get
            {
                // Expected to hold one of the two ListItems values, LastDate or RememberLast.
                return SystemOptionManager.GetSystemOptionValue<string>(EntityTree_PeriodViewMode, GroupName);
            }
        }

        /// <summary>
        /// 系统选项--时期偏移量
        /// </summary>
        [SystemOptionAttribute(EntityTree_PeriodOffset, "时期偏移量", GroupName, 0, 3, true, false)]
        public int PeriodOffset
        {
            get
            {
                // The task id is passed as a string, so each task can store its own offset; the
                // attribute's seven arguments bind to the overload that sets IsRelatedTask true
                // and RelatedTaskState false.
                return SystemOptionManager.GetSystemOptionValue<int>(EntityTree_PeriodOffset, GroupName, this._taskId.ToString());
            }
        }

        [SystemOptionAttribute(EntityTree_DeleteUserWhenDeleteCompany, "删除单位时删除单位关联的用户", GroupName, true, 4)]
        public static bool DeleteUserWhenDeleteCompany
        {
            get
            {
                // Default true, display order 4.
                return SystemOptionManager.GetSystemOptionValue<bool>(EntityTree_DeleteUserWhenDeleteCompany, GroupName);
            }
        }

        /// <summary>
        /// The code is the literal "GenerateSize" and not a named constant, so the attribute and
        /// the getter must keep the same spelling; default 200, order 46.
        /// </summary>
        [SystemOptionAttribute("GenerateSize", "实体树单次加载个数", GroupName, 200, 46)]
        public static int GenerateSize
        {
            get
            {
                return SystemOptionManager.GetSystemOptionValue<int>("GenerateSize", GroupName);
            }
        }

        /// <summary>
        /// Seven arguments ending in two bools bind to the isRelatedTask/relatedTaskState overload
        /// (both false), not to the controllable overload.
        /// </summary>
        [SystemOptionAttribute(EntityTree_CheckParentExists, "单位保存时判断上级单位有效性", GroupName, false, 6, false, false)]
        public static bool CheckParentExists
        {
            get
            {
                return SystemOptionManager.GetSystemOptionValue<bool>(EntityTree_CheckParentExists, GroupName);
            }
        }
        /// <summary>
        /// Set once by the constructor and read only by PeriodOffset.
        /// </summary>
        private int _taskId;
        
        public EntityTreeSystemOption(int taskId)
        {
            this._taskId = taskId;
        }

        /// <summary>
        /// 获取指定期间类型当前时间的默认时期
        /// </summary>
        /// <param name="type">期间类型 </param>
        /// <param name="taskId"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string GetDefaultPeriod(int type, string taskId, DateTime time)
        {
            // For month, season and year types a date on or before MonthStartDay counts as the
            // previous month. With MonthStartDay 5, 3 March becomes 3 February, and 3 January
            // becomes 3 December of the year before, which also changes the year. Half-year,
            // ten-day, day and week types are not shifted.
            if (type == com.miletra.period.PeriodConsts.PERIOD_TYPE_MONTH || type == com.miletra.period.PeriodConsts.PERIOD_TYPE_SEASON || type == com.miletra.period.PeriodConsts.PERIOD_TYPE_YEAR)
            {
                if (time.Day <= MonthStartDay)
                {
                    time = time.AddMonths(-1);
                }
            }
            // Kept as 1 for any type the switch does not list.
            int defaultValue = 1;

            switch (type)
            {
                case com.miletra.period.PeriodConsts.PERIOD_TYPE_YEAR: // 年
                    defaultValue = 1;
                    break;
                case com.miletra.period.PeriodConsts.PERIOD_TYPE_HALFYEAR: // 半年
                    defaultValue = time.Month <= 6 ? 1 : 2;
                    break;
                case com.miletra.period.PeriodConsts.PERIOD_TYPE_SEASON: // 季度
                    // Quarter from month: May gives ceil(5 / 3) = ceil(1.67) = 2.
                    defaultValue = (int)Math.Ceiling(((double)time.Month / 3));
                    break;
                case com.miletra.period.PeriodConsts.PERIOD_TYPE_MONTH: // 月
                    defaultValue = time.Month;
                    break;
                case com.miletra.period.PeriodConsts.PERIOD_TYPE_TENDAY: // 旬
                    // Ten-day period number: three per month (days 1-10, 11-20, 21 to month end),
                    // so 14 February gives 3 + 2 = 5.
                    defaultValue = (time.Month - 1) * 3 + (time.Day <= 10 ? 1 : (time.Day <= 20 ? 2 : 3));
                    break;
                case com.miletra.period.PeriodConsts.PERIOD_TYPE_DAY: // 天
                    defaultValue = time.DayOfYear;
                    break;
                case com.miletra.period.PeriodConsts.PERIOD_TYPE_WEEK: // 周
                    // Days 1 to 7 give week 1 and day 8 gives week 2; day 365 gives ceil(365 / 7)
                    // = 53.
                    defaultValue = (int)Math.Ceiling(((double)time.DayOfYear / 7));
                    break;
            }
            // Uses time.Year after the possible month shift above, so an early-January date can
            // land in the previous year.
            com.miletra.period.PeriodWrapper period = new com.miletra.period.PeriodWrapper(time.Year, type, defaultValue);
            // The period for the date is then moved by the task's PeriodOffset.
            return TransToInputPeriod(period.ToString(), taskId);
        }

        /// <summary>
        /// 根据选择的期间数据朝前或朝后偏移。为了兼容以前的
        ///</summary>
        /// <param name="periodKeyData"></param>
        /// <param name="taskId"></param>
        ///<returns></returns>
        public static string TransToInputPeriod(string periodKeyData, string taskId)
        {
            com.miletra.period.PeriodWrapper period = new com.miletra.period.PeriodWrapper(periodKeyData);
            // Int32.Parse throws a FormatException for a non-numeric taskId and
            // ArgumentNullException for null.
            EntityTreeSystemOption sysOption = new EntityTreeSystemOption(Int32.Parse(taskId));
            // PeriodOffset runs a fresh SystemOptionManager lookup every time it is read,
            // including in each loop condition below.
            if (sysOption.PeriodOffset > 0)
            {
                // A positive offset steps forward that many times: year periods move by nextYear,
                // all others by nextPeriod. An offset of 2 on a month period makes two nextPeriod
                // calls.
                for (int i = 0; i < sysOption.PeriodOffset; i++)
                {
                    if (period.Type == com.miletra.period.PeriodConsts.PERIOD_TYPE_YEAR)
                        period.nextYear();
                    else
                        period.nextPeriod();
                }
            }
            else if (sysOption.PeriodOffset < 0)
            {
                // A negative offset steps back -offset times the same way; an offset of 0 skips
                // both loops.
                for (int i = 0; i < -sysOption.PeriodOffset; i++)
                {
                    if (period.Type == com.miletra.period.PeriodConsts.PERIOD_TYPE_YEAR)
                        period.priorYear();
                    else
                        period.priorPeriod();
                }

            }
            // With no offset this returns the input after a parse and re-serialize through
            // PeriodWrapper.
            return period.ToString();
        }
    }

    /// <summary>
    /// 报表系统选项常量
    /// </summary>
    public class SystemOptionConst
    {
        /// <summary>
        /// Fallback used when CheckSysOption.RowNumberColor is null or empty; the private setter
        /// changes only this fallback.
        /// </summary>
        private static string _color_RowNumber = "#ACD7F8";

        public static string Color_RowNumber
        {
            get
            {
                // A configured non-empty value always wins over the built-in default, and the same
                // pattern holds for every color property below.
                if (!string.IsNullOrEmpty(CheckSysOption.RowNumberColor))
                {
                    return CheckSysOption.RowNumberColor;
                }
                return _color_RowNumber;
            }
            private set { _color_RowNumber = value; }
        }
        private static string _color_AutoCalc = "#BCED95";

        public static string Color_AutoCalc
        {
            get
            {
                if (!string.IsNullOrEmpty(CheckSysOption.AutoCalcColor))
                {
                    return CheckSysOption.AutoCalcColor;
                }
                return _color_AutoCalc;
            }
            private set { _color_AutoCalc = value; }
        }
        private static string _color_Error = "#FFF1CF";
        public static string Color_Error
        {
            get
            {
                if (!String.IsNullOrEmpty(CheckSysOption.ErrorColor))
                {
                    return CheckSysOption.ErrorColor;
                }
                return _color_Error;
            }
            private set { _color_Error = value; }
        }

        private static string _color_Warn = "#FFBEAA";
        public static string Color_Warn
        {
            get
            {
                if (!String.IsNullOrEmpty(CheckSysOption.WarningColor))
                {
                    return CheckSysOption.WarningColor;
                }
                return _color_Warn;
            }
            private set { _color_Warn = value; }
        }
        private static string _colorDataIncrement = "#FFAAAA";
        public static string ColorDataIncrement
        {
            get
            {
                // The increment colors take their overrides from DataMultSysOption and not from
                // CheckSysOption.
                if (!String.IsNullOrEmpty(DataMultSysOption.FixDataIncrementColor))
                {
                    return DataMultSysOption.FixDataIncrementColor;
                }
                return _colorDataIncrement;
            }
            private set { _colorDataIncrement = value; }
        }

        private static string _colorDataIncrementInsert = "#55AAAA";
        public static string ColorDataIncrementInsert
        {
            get
            {
                if (!String.IsNullOrEmpty(DataMultSysOption.FloadDataIncrementInsertColor))
                {
                    return DataMultSysOption.FloadDataIncrementInsertColor;
                }
                return _colorDataIncrementInsert;
            }
            private set { _colorDataIncrementInsert = value; }
        }

        private static string _colorDataIncrementDelete = "#E0E0E0";
        public static string ColorDataIncrementDelete
        {
            get
            {
                if (!String.IsNullOrEmpty(DataMultSysOption.FloadDataIncrementDeleteColor))
                {
                    return DataMultSysOption.FloadDataIncrementDeleteColor;
                }
                return _colorDataIncrementDelete;
            }
            private set { _colorDataIncrementDelete = value; }
        }


        private static string _colorDataIncrementModfiy = "#FFAAAA";
        public static string ColorDataIncrementModfiy
        {
            get
            {
                if (!String.IsNullOrEmpty(DataMultSysOption.FloadDataIncrementInsertModefyColor))
                {
                    return DataMultSysOption.FloadDataIncrementInsertModefyColor;
                }
                return _colorDataIncrementModfiy;
            }
            private set { _colorDataIncrementModfiy = value; }
        }

        public static int TColorToInt(string tColor)
        {
            // A null or empty color gives 0, which is the same value as black.
            if (string.IsNullOrEmpty(tColor))
            {
                return 0;
            }
            Color color = ColorTranslator.FromHtml(tColor);
            // FromHtml accepts "#RRGGBB" strings; its R, G and B bytes are packed by the overload
            // below.
            return TColorToInt(color.R, color.G, color.B);
        }

        /// <summary>
        /// Packs red into the low byte, green into the middle byte and blue into the high byte. For
        /// "#ACD7F8": 172 + 215 * 256 + 248 * 65536 = 16308140. Values outside 0 to 255 are not
        /// checked and would spill into the next byte.
        /// </summary>
        public static int TColorToInt(int r, int g, int b)
        {
            //B * 256 * 256 + G * 256 + R
            return r + g * 256 + b * 256 * 256;
        }

    }
}
