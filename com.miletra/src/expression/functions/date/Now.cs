/*
 * Implements NOW, which takes no arguments and returns the current date and time: DateTime.Now
 * when evaluated in process, SYSDATE when translated to Oracle SQL. The value is never null and is
 * flagged as dynamic.
 */
namespace com.miletra.expression.functions.date
{
    using com.miletra.expression.data;
    using com.miletra.expression.executors;
    using com.miletra.expression.nodes;
    using com.miletra.expression.tosql;
    using System;
    using System.Text;

    public sealed class Now : Function
    {
        public Now() : base("NOW", "当前时间", "日期函数")
        {
            this.Description = "获得当前系统时间";
        }

        /// <summary>
        /// With no arguments to check, only the database type decides.
        /// </summary>
        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            return (databaseType == DatabaseType.Oracle);
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            return new DateTimeData(DateTime.Now);
        }

        public static DateTime callFunction()
        {
            return DateTime.Now;
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {
            if (databaseType != DatabaseType.Oracle)
            {
                throw new NotSupportedException("暂不支持Oracle之外的其它数据库");
            }
            // SYSDATE reads the database server's clock, so the SQL value can differ from
            // DateTime.Now in this process.
            sqlBuffer.Append("SYSDATE");
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {
            // The value is never null, so the null test is the constant text false.
            sqlBuffer.Append("false");
        }

        public static bool isNullResult()
        {
            return false;
        }

        public override int judgeResultType(NodeList parameters)
        {
            return DataTypes.DateTime;
        }

        /// <summary>
        /// True because the value changes between evaluations even though there are no inputs.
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
