/*
 * Implements DAY, which evaluates its one date argument and yields the day of the month as an
 * integer, or null for a null argument. For Oracle it emits EXTRACT(DAY FROM ...), and the result
 * is null exactly when the argument is. Its logic matches MONTHDAY; only the registered name
 * differs.
 */
namespace com.miletra.expression.functions.date
{
    using com.miletra.expression.data;
    using com.miletra.expression.executors;
    using com.miletra.expression.nodes;
    using com.miletra.expression.tosql;
    using System;
    using System.Text;

    public sealed class MonthDay1 : Function
    {
        public MonthDay1() : base("DAY", "取日", "日期函数")
        {
            this.Description = "返回日期中的日子";
            this.appendParameter("date", "日期值", DataTypes.Date);
        }

        /// <summary>
        /// Both conditions must hold: an Oracle target and arguments that can all be translated.
        /// </summary>
        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            return (databaseType == DatabaseType.Oracle) && parameters.canConvertToSQL(databaseType);
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            AbstractData data = parameters[0].GetResult(context);
            return (!data.isNull ? new IntData(data.AsDate.Day) : IntData.NULL);
        }

        /// <summary>
        /// Static counterpart on a plain DateTime, returning 1 up to 31.
        /// </summary>
        public static int callFunction(DateTime date)
        {
            return date.Day;
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {
            if (databaseType != DatabaseType.Oracle)
            {
                throw new NotSupportedException("暂不支持Oracle之外的其它数据库");
            }
            sqlBuffer.Append("EXTRACT(DAY FROM ");
            parameters[0].generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(")");
        }

        /// <summary>
        /// Nullness passes through from the argument, so its own null test is reused.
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
