/*
 * Date functions for the expression engine: DATE builds a date from year, month and day, DATEADD
 * shifts a date, DATEDIF measures the gap between two dates in a chosen unit, DATEVALUE parses
 * text into a date and FORMATDATE turns a date into text. Each class declares its parameters in
 * its constructor, and the parameter order fixes the indices read later. callFunction evaluates
 * the parameter nodes and returns the type's NULL value when a deciding argument is null. Static
 * callFunction and isNullResult overloads repeat the same work on plain values and null flags.
 * DATEDIF sends every unit through one generic DiffDate method, which drives both integer
 * computation and Oracle SQL generation.
 */
using System;
using System.Text;

using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.executors;
using com.miletra.expression.tosql;

namespace com.miletra.expression.functions.date
{
    /// <summary>
    /// 日期函数。
    /// </summary>
    public sealed class Date : Function
    {
        /// <summary>
        /// Registers the function as DATE; the category text given to the base constructor is the
        /// one all five functions here share.
        /// </summary>
        public Date()
            : base("DATE", "日期", "日期函数")
        {
            Description = "将指定的年、月、日转化成日期类型";

            // The three parts are declared FLOAT, so callFunction converts each to an integer
            // through AsInt before building the DateTime.
            appendParameter("year", "年", AbstractData.FLOAT);
            appendParameter("month", "月", AbstractData.FLOAT);
            appendParameter("day", "日", AbstractData.FLOAT);
        }

        /// <summary>
        /// The result is a date no matter what the parameter nodes return.
        /// </summary>
        public override int judgeResultType(NodeList parameters)
        {
            return AbstractData.DATE;
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            // All three arguments are evaluated before the null check, so every parameter
            // expression runs even when the first one is null.
            AbstractData year = parameters[0].GetResult(context);
            AbstractData month = parameters[1].GetResult(context);
            AbstractData day = parameters[2].GetResult(context);
            // A null in any single part is enough to make the whole result null, which is the rule
            // isNullResult and generateSQLIsNull also follow.
            if (year.isNull || month.isNull || day.isNull) {
                return DateData.NULL;
            }

            // Decimal inputs are taken through AsInt; out-of-range parts such as month 13 make
            // DateTime throw ArgumentOutOfRangeException.
            DateTime date = new DateTime(year.AsInt, month.AsInt, day.AsInt);
            return new DateData(date);
        }

        /// <summary>
        /// Plain-value form with no null handling; an impossible date throws, for example (2023, 2,
        /// 29), because 2023 is not a leap year.
        /// </summary>
        public static DateTime callFunction(int year, int month, int day) {
            return new DateTime(year, month, day);
        }
        
        /// <summary>
        /// Uses the non-short-circuit | on bools, which gives the same answer as ||: true when any
        /// one flag is true.
        /// </summary>
        public static bool isNullResult(bool year, bool month, bool day) {
            return (year | month | day);
        }

        /// <summary>
        /// Oracle is the only target that can be translated; for Oracle, the answer then depends on
        /// whether every parameter can itself become SQL.
        /// </summary>
        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            if (databaseType != DatabaseType.ORACLE) {
                return false;
            }

            return parameters.canConvertToSQL(databaseType);
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign,
            NodeList parameters)
        {
            if (databaseType == DatabaseType.ORACLE) {
                // Builds 'Y-M-D' from the TO_CHAR pieces and parses it as YYYY-MM-DD, so
                // single-digit months and days such as 2024-3-5 are still accepted.
                sqlBuffer.Append("TO_DATE(TO_CHAR(");
                // Each argument's SQL goes between fixed fragments; parts rendered as 2024, 3 and
                // 5 give TO_DATE(TO_CHAR(2024) || '-' || TO_CHAR(3) || '-' || TO_CHAR(5),
                // 'YYYY-MM-DD').
                parameters[0].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append(") || '-' || TO_CHAR(");
                parameters[1].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append(") || '-' || TO_CHAR(");
                parameters[2].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append("), 'YYYY-MM-DD')");
            } else {
                // Any non-Oracle type ends here; canConvertToSQL already returns false for those
                // types.
                throw new NotSupportedException("暂不支持Oracle之外的其它数据库");
            }
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {
            // Joined with OR, so the SQL null test holds when any one part is null,
            // as callFunction returns null if any one is.
            sqlBuffer.Append("(");
            parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(" OR ");
            parameters[1].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(" OR ");
            parameters[2].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(")");
        }
    }

    /// <summary>
    /// Shifts a date by a number of years, months and days. Only the date and the year are
    /// required; month and day are declared with a default text of "0".
    /// </summary>
    public sealed class DateAdd : Function
    {
        public DateAdd()
            : base("DATEADD", "调整日期", "日期函数")
        {
            Description = "将指定日期调整年、月、日，返回新日期";

            // Declaration order sets the indices: 0 is the date, 1 the year, 2 the month and 3 the
            // day. generateSQLExpression reads index 3 before 1 and 2.
            appendParameter("date", "日期值", AbstractData.DATE);
            appendParameter("year", "年", AbstractData.INT);
            appendParameter("month", "月", AbstractData.INT, true, false, "0");
            appendParameter("day", "日", AbstractData.INT, true, false, "0");
        }

        public override int judgeResultType(NodeList parameters)
        {
            return AbstractData.DATE;
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            // All four arguments are evaluated first, so the offset expressions run even when the
            // date turns out null.
            AbstractData dateData = parameters[0].GetResult(context);
            AbstractData yearData = parameters[1].GetResult(context);
            AbstractData monthData = parameters[2].GetResult(context);
            AbstractData dayData = parameters[3].GetResult(context);
            // Only the date can make the result null, and in that case the null argument itself is
            // returned. A null offset is simply skipped, so DATEADD(d, null, 2) still adds two
            // months.
            if (dateData.isNull) {
                return dateData;
            }

            DateTime date = dateData.AsDate;
            // VOID marks an omitted optional argument; it is skipped just like a null.
            if (!yearData.isNull && !object.ReferenceEquals(yearData, VoidData.VOID))
            {
                // Year, month and day are added in this order; AddMonths clamps the day, so Jan 31
                // plus one month is Feb 28 or 29 before any days are added.
                date = date.AddYears(yearData.AsInt);
            }
            // Month shifts clamp the day to the end of the target month, for example March 31 2024
            // minus one month gives February 29 2024.
            if (!monthData.isNull && !object.ReferenceEquals(monthData, VoidData.VOID))
            {
                date = date.AddMonths(monthData.AsInt);
            }
            // Days are added after the month step has already clamped: January 31 2023 plus one
            // month and one day gives February 28, then March 1.
            if (!dayData.isNull && !object.ReferenceEquals(dayData, VoidData.VOID))
            {
                date = date.AddDays(dayData.AsInt);
            }

            return new DateData(date);
        }

        /// <summary>
        /// A zero part is skipped because adding it would change nothing.
        /// </summary>
        public static DateTime callFunction(DateTime date, int year, int month, int day)
        {
            if (year != 0)
            {
                date = date.AddYears(year);
            }
            if (month != 0)
            {
                date = date.AddMonths(month);
            }
            if (day != 0)
            {
                date = date.AddDays(day);
            }
            return date;
        }

        /// <summary>
        /// Only the date flag matters, because null offsets are skipped rather than passed on in
        /// callFunction.
        /// </summary>
        public static bool isNullResult(bool date, bool year, bool month, bool day)
        {
            return date;
        }

        /// <summary>
        /// Same rule as DATE: only Oracle, and only when every parameter can be turned into SQL.
        /// </summary>
        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            if (databaseType != DatabaseType.ORACLE)
            {
                return false;
            }

            return parameters.canConvertToSQL(databaseType);
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign,
            NodeList parameters)
        {
            if (databaseType == DatabaseType.ORACLE)
            {
                // Oracle form: the days are added first, then 12 times year plus month is applied
                // through ADD_MONTHS. The order differs from callFunction, so results near month
                // ends can differ.
                sqlBuffer.Append("ADD_MONTHS(");
                parameters[0].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append(" + NUMTODSINTERVAL(");
                // The day offset (index 3) becomes an interval that is added straight to the date
                // expression.
                parameters[3].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append(", 'DAY'), 12 * (");
                // Years and months are merged into one month count; a year of 1 and a month of 2
                // give ADD_MONTHS(..., 12 * (1) + 2), which is 14 months.
                parameters[1].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append(") + ");
                parameters[2].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append(")");
            }
            else
            {
                throw new NotSupportedException("暂不支持Oracle之外的其它数据库");
            }
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {
            // Only the date's null test is written, in line with isNullResult and with
            // callFunction skipping null offsets.
            parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }
    }

    /// <summary>
    /// Gives date1 minus date2 as an integer in the unit that is asked for, so the result is
    /// negative when date1 is the earlier date.
    /// </summary>
    public sealed class DateDif : Function
    {
        public DateDif()
            : base("DATEDIF", "求日期差值", "日期函数")
        {
            Description = "计算指定的两个日期值的差，返回差异天数、月数、年数";

            appendParameter("date1", "日期值1", AbstractData.DATE);
            appendParameter("date2", "日期值2", AbstractData.DATE);
            // The optional unit defaults to "天", which DiffDate matches as days.
            appendParameter("unit", "单位", AbstractData.STRING, true, true, "天");
        }

        public override int judgeResultType(NodeList parameters)
        {
            return AbstractData.INT;
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            // The unit is evaluated along with the dates, although only the two dates decide
            // whether the result is null.
            AbstractData date1 = parameters[0].GetResult(context);
            AbstractData date2 = parameters[1].GetResult(context);
            AbstractData unit = parameters[2].GetResult(context);
            if (date1.isNull || date2.isNull) {
                return IntData.NULL;
            }

            // VOID or an empty unit falls back to days.
            string unitString = object.ReferenceEquals(unit, VoidData.VOID) ? "天" : unit.AsString;
            // An empty text unit also falls back to days, so a blank string and an omitted
            // argument give the same result.
            if (com.miletra.text.StringHelper.isEmpty(unitString)) unitString = "天";

            // The runtime path throws on an unknown unit; the static callFunction returns 0
            // instead.
            int diff = DiffDate<DateTime, object, int>(date1.AsDate, date2.AsDate, unitString, DefaultVisitor.Instance(true), null);
            return new IntData(diff);
        }

        /// <summary>
        /// Uses the visitor that does not throw, so an unknown unit gives 0. unit must not be null,
        /// because DiffDate calls ToLower on it.
        /// </summary>
        public static int callFunction(DateTime date1, DateTime date2, string unit)
        {
            return DiffDate<DateTime, object, int>(date1, date2, unit, DefaultVisitor.Instance(false), null);
        }

        /// <summary>
        /// The unit flag is ignored; only null dates make the result null.
        /// </summary>
        public static bool isNullResult(bool date1, bool date2, bool unit)
        {
            return (date1 | date2);
        }

        /// <summary>
        /// TDateExp is how a date is given, TResult is what a unit produces, and TUserData is
        /// passed on unchanged: it is null for integer work and the output buffer for SQL. The unit
        /// strings are all distinct, so the order of the checks does not change which method is
        /// picked.
        /// </summary>
        private static TResult DiffDate<TDateExp, TUserData, TResult>(TDateExp date1, TDateExp date2, string unit, IDateDiffVisitor<TDateExp, TResult, TUserData> visitor, TUserData userData)
        {
            // ToLower makes "D", "M" and "Y" match; the Chinese unit names are not affected by it.
            unit = unit.ToLower();
            if (string.Equals(unit, "yd"))
            {
                return visitor.DiffDayOfYear(date1, date2, userData);
            }
            else if (string.Equals(unit, "天") || string.Equals(unit, "日") || string.Equals(unit, "d"))
            {
                return visitor.DiffDay(date1, date2, userData);
            }
            else if (string.Equals(unit, "月") || string.Equals(unit, "m"))
            {
                return visitor.DiffMonth(date1, date2, userData);
            }
            else if (string.Equals(unit, "年") || string.Equals(unit, "y"))
            {
                return visitor.DiffYear(date1, date2, userData);
            }
            else if (string.Equals(unit, "md"))
            {
                return visitor.DiffDayOfMonth(date1, date2, userData);
            }
            else if (string.Equals(unit, "ym"))
            {
                return visitor.DiffMonthOfYear(date1, date2, userData);
            }
            else
            {
                return visitor.UnknownUnit(date1, date2, unit, userData);
            }
        }

        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            if (databaseType != DatabaseType.ORACLE)
            {
                return false;
            }

            return parameters.canConvertToSQL(databaseType);
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign,
            NodeList parameters)
        {
            if (databaseType == DatabaseType.ORACLE) {
                // Each date is rendered into its own buffer first, because several visitor methods
                // write a date expression twice, for example DiffMonth and DiffDayOfYear.
                StringBuilder date1 = new StringBuilder(32);
                parameters[0].generateSQLExpression(databaseType, date1, useNvlCalc, isAssign);
                StringBuilder date2 = new StringBuilder(32);
                parameters[1].generateSQLExpression(databaseType, date2, useNvlCalc, isAssign);
                // The unit is converted with the same database type and nvl flag that the dates
                // use.
                string unit = parameters[2].convertToSQL(databaseType, useNvlCalc);
                // convertToSQL returns the unit as a quoted SQL literal, so the first and last
                // characters are cut off. Only a literal unit can be turned into SQL this way.
                DiffDate<StringBuilder, StringBuilder, StringBuilder>(date1, date2, unit.Substring(1, unit.Length - 2), OracleSqlDateDiffVisitor.Instance(), sqlBuffer);
            } else {
                throw new NotSupportedException("暂不支持Oracle之外的其它数据库");
            }
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {
            // Joined with OR, so the result is null if either date is null, in line with
            // isNullResult.
            sqlBuffer.Append("(");
            parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(" OR ");
            parameters[1].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(")");
        }

        /// <summary>
        /// Has one method per supported unit, plus UnknownUnit as the fallback. Callers get
        /// whatever TResult the implementation produces.
        /// </summary>
        private interface IDateDiffVisitor<TDateExp, TResult, TUserData>
        {
            TResult DiffDay(TDateExp date1, TDateExp date2, TUserData userData);
            TResult DiffDayOfMonth(TDateExp date1, TDateExp date2, TUserData userData);
            TResult DiffDayOfYear(TDateExp date1, TDateExp date2, TUserData userData);
            TResult DiffMonth(TDateExp date1, TDateExp date2, TUserData userData);
            TResult DiffMonthOfYear(TDateExp date1, TDateExp date2, TUserData userData);
            TResult DiffYear(TDateExp date1, TDateExp date2, TUserData userData);
            TResult UnknownUnit(TDateExp date1, TDateExp date2, string unit, TUserData userData);
        }

        /// <summary>
        /// Computes integer differences from DateTime values and ignores userData; the two cached
        /// instances differ only in what UnknownUnit does.
        /// </summary>
        private class DefaultVisitor : IDateDiffVisitor<DateTime, int, object>
        {
            /// <summary>
            /// Lazy caches with no lock; a race can only create an extra instance, which is
            /// harmless since instances hold no mutable state.
            /// </summary>
            static volatile DefaultVisitor _dvNoexpt;
            static volatile DefaultVisitor _dvExpt;

            /// <summary>
            /// Fixed at construction; it is the only state an instance holds.
            /// </summary>
            readonly bool _throwExceptionIfUnitUnknown;

            /// <summary>
            /// Returns the cached instance that matches the flag, creating it on first use.
            /// </summary>
            internal static DefaultVisitor Instance(bool throwExceptionIfUnitUnknown)
            {
                if (throwExceptionIfUnitUnknown) {
                    if (_dvExpt == null) {
                        _dvExpt = new DefaultVisitor(throwExceptionIfUnitUnknown);
                    }
                    return _dvExpt;
                } else {
                    if (_dvNoexpt == null) {
                        _dvNoexpt = new DefaultVisitor(throwExceptionIfUnitUnknown);
                    }
                    return _dvNoexpt;
                }
            }

            /// <summary>
            /// Private, so instances come only through Instance.
            /// </summary>
            DefaultVisitor(bool throwExceptionIfUnitUnknown)
            {
                _throwExceptionIfUnitUnknown = throwExceptionIfUnitUnknown;
            }

            public int DiffDay(DateTime date1, DateTime date2, object userData)
            {
                // Whole days since DateTime's start (864000000000 ticks per day), so the time of
                // day is ignored: 23:59 on the 1st to 00:01 on the 2nd counts as 1.
                return (int)((date1.Ticks / 864000000000L) - (date2.Ticks / 864000000000L));
            }

            public int DiffDayOfMonth(DateTime date1, DateTime date2, object userData)
            {
                // Compares only the day numbers and can be negative: the 31st minus the 5th gives
                // 26 whatever the months.
                return date1.Day - date2.Day;
            }

            /// <summary>
            /// Compares positions within the year and ignores the years themselves; March 1 against
            /// February 28 gives 2 in a leap year and 1 otherwise.
            /// </summary>
            public int DiffDayOfYear(DateTime date1, DateTime date2, object userData)
            {
                return date1.DayOfYear - date2.DayOfYear;
            }

            public int DiffMonth(DateTime date1, DateTime date2, object userData)
            {
                // Calendar months, not completed months: Jan 31 to Feb 1 gives 1.
                return date1.Month - date2.Month + 12 * (date1.Year - date2.Year);
            }

            /// <summary>
            /// Month numbers only, with the years dropped: January 2025 against December 2024 gives
            /// -11.
            /// </summary>
            public int DiffMonthOfYear(DateTime date1, DateTime date2, object userData)
            {
                return date1.Month - date2.Month;
            }

            /// <summary>
            /// Calendar years, not completed years: January 1 2024 against December 31 2023 gives
            /// 1.
            /// </summary>
            public int DiffYear(DateTime date1, DateTime date2, object userData)
            {
                return date1.Year - date2.Year;
            }

            /// <summary>
            /// Throws only for the instance created with the flag set; the other instance returns
            /// 0.
            /// </summary>
            public int UnknownUnit(DateTime date1, DateTime date2, string unit, object userData)
            {
                if (_throwExceptionIfUnitUnknown)
                {
                    throw new ExpressionException("DATEDIF最后一个参数unit值无效");
                }

                return 0;
            }
        }

        /// <summary>
        /// Appends SQL text to the buffer passed in as userData and returns that same buffer, so
        /// DiffDate's result is the caller's sqlBuffer.
        /// </summary>
        private class OracleSqlDateDiffVisitor : IDateDiffVisitor<StringBuilder, StringBuilder, StringBuilder>
        {
            /// <summary>
            /// Lazy single instance with no lock; a race can only create a spare instance, since
            /// the class holds no state.
            /// </summary>
            static volatile OracleSqlDateDiffVisitor _instance;

            internal static OracleSqlDateDiffVisitor Instance()
            {
                if (_instance == null)
                {
                    _instance = new OracleSqlDateDiffVisitor();
                }

                return _instance;
            }

            private OracleSqlDateDiffVisitor()
            {
            }

            /// <summary>
            /// TRUNC to 'DD' drops the time of day, which matches how the in-memory DiffDay counts
            /// whole days.
            /// </summary>
            public StringBuilder DiffDay(StringBuilder date1, StringBuilder date2, StringBuilder sqlBuilder)
            {
                sqlBuilder.Append("(TRUNC(");
                sqlBuilder.Append(date1);
                sqlBuilder.Append(", 'DD') - TRUNC(");
                sqlBuilder.Append(date2);
                sqlBuilder.Append(", 'DD'))");
                return sqlBuilder;
            }

            /// <summary>
            /// Compares only the day numbers, as DefaultVisitor.DiffDayOfMonth does.
            /// </summary>
            public StringBuilder DiffDayOfMonth(StringBuilder date1, StringBuilder date2, StringBuilder sqlBuilder)
            {
                sqlBuilder.Append("(EXTRACT(DAY FROM ");
                sqlBuilder.Append(date1);
                sqlBuilder.Append(") - EXTRACT(DAY FROM ");
                sqlBuilder.Append(date2);
                sqlBuilder.Append("))");
                return sqlBuilder;
            }

            public StringBuilder DiffDayOfYear(StringBuilder date1, StringBuilder date2, StringBuilder sqlBuilder)
            {
                // Day of the year for each date, both measured from the start of its own year,
                // then subtracted.
                sqlBuilder.Append("(TRUNC(");
                sqlBuilder.Append(date1);
                sqlBuilder.Append(", 'DD') - TRUNC(");
                sqlBuilder.Append(date1);
                sqlBuilder.Append(", 'Y') - TRUNC(");
                sqlBuilder.Append(date2);
                sqlBuilder.Append(", 'DD') + TRUNC(");
                sqlBuilder.Append(date2);
                sqlBuilder.Append(", 'Y'))");
                return sqlBuilder;
            }

            /// <summary>
            /// Same formula as the in-memory DiffMonth: month difference plus twelve times the year
            /// difference.
            /// </summary>
            public StringBuilder DiffMonth(StringBuilder date1, StringBuilder date2, StringBuilder sqlBuilder)
            {
                sqlBuilder.Append("(EXTRACT(MONTH FROM ");
                sqlBuilder.Append(date1);
                sqlBuilder.Append(") - EXTRACT(MONTH FROM ");
                sqlBuilder.Append(date2);
                sqlBuilder.Append(") + 12 * (EXTRACT(YEAR FROM ");
                sqlBuilder.Append(date1);
                sqlBuilder.Append(") - EXTRACT(YEAR FROM ");
                sqlBuilder.Append(date2);
                sqlBuilder.Append(")))");
                return sqlBuilder;
            }

            /// <summary>
            /// Months only, with the years left out, matching DefaultVisitor.DiffMonthOfYear.
            /// </summary>
            public StringBuilder DiffMonthOfYear(StringBuilder date1, StringBuilder date2, StringBuilder sqlBuilder)
            {
                sqlBuilder.Append("(EXTRACT(MONTH FROM ");
                sqlBuilder.Append(date1);
                sqlBuilder.Append(") - EXTRACT(MONTH FROM ");
                sqlBuilder.Append(date2);
                sqlBuilder.Append("))");
                return sqlBuilder;
            }

            /// <summary>
            /// Calendar year difference, as in DefaultVisitor.DiffYear.
            /// </summary>
            public StringBuilder DiffYear(StringBuilder date1, StringBuilder date2, StringBuilder sqlBuilder)
            {
                sqlBuilder.Append("(EXTRACT(YEAR FROM ");
                sqlBuilder.Append(date1);
                sqlBuilder.Append(") - EXTRACT(YEAR FROM ");
                sqlBuilder.Append(date2);
                sqlBuilder.Append("))");
                return sqlBuilder;
            }

            /// <summary>
            /// Always throws, so an unknown literal unit fails while the SQL is being generated,
            /// whatever flag the runtime path uses.
            /// </summary>
            public StringBuilder UnknownUnit(StringBuilder date1, StringBuilder date2, string unit, StringBuilder sqlBuilder)
            {
                throw new ExpressionException("DATEDIF最后一个参数unit值无效");
            }
        }
    }

    /// <summary>
    /// Parses text into a date, either with a given format or, when the format is omitted, with the
    /// default that DataConvert.stringToDate applies.
    /// </summary>
    public sealed class DateValue : Function
    {
        public DateValue()
            : base("DATEVALUE", "日期转换", "日期函数")
        {
            Description = "将日期值从字符串转化成日期类型";

            // The text is index 0 and the format is index 1, in both callFunction and
            // generateSQLExpression.
            appendParameter("text", "字符值", AbstractData.STRING);
            // The literal "null" stands for an omitted format.
            appendParameter("format", "日期格式", AbstractData.STRING, true, false, "null"); // 不能给“yyyy-MM-dd”作为默认参数值
        }

        public override int judgeResultType(NodeList parameters)
        {
            return AbstractData.DATE;
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            // The format is evaluated even when the text is null.
            AbstractData text = parameters[0].GetResult(context);
            AbstractData format = parameters[1].GetResult(context);
            if (text.isNull) {
                return DateData.NULL;
            }

            // An omitted format turns into null, leaving the default patterns to stringToDate.
            string format2 = object.ReferenceEquals(format, VoidData.VOID) ? null : format.AsString;
            return new DateData(com.miletra.text.DataConvert.stringToDate(text.AsString, format2));
        }

        /// <summary>
        /// Plain-value form: null and empty text share the DateTime.MinValue result, and any other
        /// text is passed to stringToDate with the format as given.
        /// </summary>
        public static DateTime callFunction(string text, string format)
        {
            if (text == null || text.Length == 0) {
                // An empty text gives DateTime.MinValue, not an exception.
                return DateTime.MinValue;
            }

            return com.miletra.text.DataConvert.stringToDate(text, format);
        }

        /// <summary>
        /// Only a null text makes the result null; a null format does not.
        /// </summary>
        public static bool isNullResult(bool text, bool format)
        {
            return text;
        }

        /// <summary>
        /// Unlike the other functions here, this does not check the database type, so a type the
        /// switch does not list passes this check and then throws in generateSQLExpression.
        /// </summary>
        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            return parameters.canConvertToSQL(databaseType);
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign,
            NodeList parameters)
        {
            Node textParam = parameters[0];
            Node formatParam = parameters[1];

            switch (databaseType)
            {
                // Only the Oracle branch uses the format argument; the other database types ignore
                // it.
                case 3:
                    {
                        // This branch wraps the text in DATE(...) and drops the format argument.
                        sqlBuffer.Append("DATE(");
                        textParam.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                        sqlBuffer.Append(")");
                        break;
                    }
                case DatabaseType.ORACLE:
                    {
                        // An omitted format shows up as a VoidNode; Oracle then gets an explicit
                        // YYYY-MM-DD.
                        bool useDefaultFormat = formatParam is VoidNode;

                        sqlBuffer.Append("TO_DATE(");
                        textParam.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                        sqlBuffer.Append(", ");
                        if (useDefaultFormat)
                        {
                            sqlBuffer.Append("'YYYY-MM-DD'");
                        }
                        else
                        {
                            formatParam.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                        }
                        sqlBuffer.Append(")");
                        break;
                    }
                case 2:
                case 4:
                    {
                        // Types 2 and 4 share a single CAST(... AS DATE) form.
                        sqlBuffer.Append("CAST(");
                        textParam.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                        sqlBuffer.Append(" AS DATE)");
                        break;
                    }
                // Unlisted types throw InvalidOperationException, whereas the other functions here
                // throw NotSupportedException.
                default:
                    {
                        throw new InvalidOperationException("数据库类型不被支持");
                    }
            }
        }

        /// <summary>
        /// Only the text's null test is written, matching isNullResult.
        /// </summary>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {
            parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }
    }

    /// <summary>
    /// Turns a date into text; the format is optional, and the class has no SQL translation of its
    /// own.
    /// </summary>
    public sealed class FormatDate : Function
    {
        public FormatDate()
            : base("FORMATDATE", "格式化日期", "日期函数")
        {
            Description = "将日期值转化为指定格式的字符串";

            appendParameter("date", "日期值", AbstractData.DATE);
            appendParameter("format", "日期格式", AbstractData.STRING, true, false, "null"); // 不能给“yyyy-MM-dd”作为默认参数值
        }

        public override int judgeResultType(NodeList parameters)
        {
            return AbstractData.STRING;
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            // The format is evaluated even when the date is null.
            AbstractData date = parameters[0].GetResult(context);
            AbstractData format = parameters[1].GetResult(context);
            if (date.isNull) {
                return StringData.NULL;
            }

            // An omitted format turns into null, leaving the default pattern to dateToString.
            string format2 = object.ReferenceEquals(format, VoidData.VOID) ? null : format.AsString;
            return new StringData(com.miletra.text.DataConvert.dateToString(date.AsDate, format2));
        }

        /// <summary>
        /// Plain-value form; the format is passed straight to dateToString, null included.
        /// </summary>
        public static string callFunction(DateTime date, string format)
        {
            return com.miletra.text.DataConvert.dateToString(date, format);
        }

        /// <summary>
        /// Only a null date makes the result null.
        /// </summary>
        public static bool isNullResult(bool date, bool format)
        {
            return date;
        }
    }
}
