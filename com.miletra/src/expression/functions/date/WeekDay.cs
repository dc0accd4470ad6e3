/*
 * Implements WEEKDAY, which evaluates its one date argument and yields the day of the week as an
 * integer, or null for a null argument. In process it uses .NET DayOfWeek; for Oracle it builds a
 * date difference from two TRUNC calls. The result's nullness follows the argument.
 */
namespace com.miletra.expression.functions.date
{
    using com.miletra.expression.data;
    using com.miletra.expression.executors;
    using com.miletra.expression.nodes;
    using com.miletra.expression.tosql;
    using System;
    using System.Text;

    public sealed class WeekDay : Function
    {
        public WeekDay() : base("WEEKDAY", "取周几", "日期函数")
        {
            this.Description = "返回指定日期是周几";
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
            // Casting DayOfWeek gives Sunday 0 through Saturday 6.
            return (!data.isNull ? new IntData((int) data.AsDate.DayOfWeek) : IntData.NULL);
        }

        public static int callFunction(DateTime date)
        {
            return (int) date.DayOfWeek;
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {
            if (databaseType != DatabaseType.Oracle)
            {
                throw new NotSupportedException("暂不支持Oracle之外的其它数据库");
            }
            // The argument is emitted twice: the date truncated to the day minus the date
            // truncated to the start of its week gives the days since the week began, 0 on the
            // week's first day. TRUNC with 'D' takes the week's first day from the Oracle
            // session's territory setting.
            sqlBuffer.Append("(TRUNC(");
            parameters[0].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(", 'DD') - TRUNC(");
            parameters[0].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(", 'D'))");
        }

        /// <summary>
        /// The weekday is null exactly when the date is.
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
