/*
 * Implements YEARDAY, which evaluates its one date argument and yields the day within the year as
 * an integer, or null for a null argument. In process it uses DateTime.DayOfYear; for Oracle it
 * subtracts two TRUNC results and adds one. The result's nullness follows the argument.
 */
namespace com.miletra.expression.functions.date
{
    using com.miletra.expression.data;
    using com.miletra.expression.executors;
    using com.miletra.expression.nodes;
    using com.miletra.expression.tosql;
    using System;
    using System.Text;

    public sealed class YearDay : Function
    {
        public YearDay() : base("YEARDAY", "取年内天数", "日期函数")
        {
            this.Description = "返回日期中的年内天数";
            this.appendParameter("date", "日期值", DataTypes.Date);
        }

        /// <summary>
        /// Requires both an Oracle target and translatable arguments.
        /// </summary>
        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            return (databaseType == DatabaseType.Oracle) && parameters.canConvertToSQL(databaseType);
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            AbstractData data = parameters[0].GetResult(context);
            return (!data.isNull ? new IntData(data.AsDate.DayOfYear) : IntData.NULL);
        }

        /// <summary>
        /// Static counterpart; DayOfYear runs from 1 to 365, or 366 in a leap year.
        /// </summary>
        public static int callFunction(DateTime date)
        {
            return date.DayOfYear;
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {
            if (databaseType != DatabaseType.Oracle)
            {
                throw new NotSupportedException("暂不支持Oracle之外的其它数据库");
            }
            // The argument is emitted twice: TRUNC(x, 'DD') - TRUNC(x, 'Y') counts whole days
            // since January 1, and the + 1 makes January 1 day 1, as DayOfYear does; February 1
            // gives 31 + 1 = 32.
            sqlBuffer.Append("(TRUNC(");
            parameters[0].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(", 'DD') - TRUNC(");
            parameters[0].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(", 'Y') + 1)");
        }

        /// <summary>
        /// A null date gives a null day number, so the argument's null test is reused.
        /// </summary>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {
            parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }

        public static bool isNullResult(bool date)
        {
            return date;
        }

        public override int judgeResultType(NodeList parameters)
        {
            return DataTypes.Int;
        }
    }
}
