/*
 * Implements TODAY, which takes no arguments and returns the current date without its time of day.
 * In process it uses DateData.today(); for Oracle it emits TRUNC(SYSDATE, 'DD'). The value is
 * never null and is flagged as dynamic.
 */
namespace com.miletra.expression.functions.date
{
    using com.miletra.expression.data;
    using com.miletra.expression.executors;
    using com.miletra.expression.nodes;
    using com.miletra.expression.tosql;
    using System;
    using System.Text;

    public sealed class Today : Function
    {
        public Today() : base("TODAY", "今天", "日期函数")
        {
            this.Description = "返回当前日期";
        }

        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            // No arguments exist, so only the database type decides.
            return (databaseType == DatabaseType.Oracle);
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            return DateData.today();
        }

        /// <summary>
        /// DateTime.Today is the local date at midnight.
        /// </summary>
        public static DateTime callFunction()
        {
            return DateTime.Today;
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {
            if (databaseType != DatabaseType.Oracle)
            {
                throw new NotSupportedException("暂不支持Oracle之外的其它数据库");
            }
            // Truncating to 'DD' sets the time portion to midnight, so the Date result type holds.
            sqlBuffer.Append("TRUNC(SYSDATE, 'DD')");
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {
            // Never null, so the null test is the constant text false.
            sqlBuffer.Append("false");
        }

        public static bool isNullResult()
        {
            return false;
        }

        public override int judgeResultType(NodeList parameters)
        {
            return DataTypes.Date;
        }

        /// <summary>
        /// True because the date changes between evaluations with no change in inputs.
        /// </summary>
        public override bool IsDynamicResult
        {
            get
            {
                return true;
            }
        }
    }
}
