/*
 * Implements ISNULL, which reports whether its single argument evaluates to null. In process it
 * inverts the argument's null flag; in SQL it wraps the argument in IS NULL. The result itself is
 * never null, and its type is Bool unless the argument's type is Void or Error.
 */
namespace com.miletra.expression.functions.misc
{
    using com.miletra.expression.data;
    using com.miletra.expression.executors;
    using com.miletra.expression.nodes;
    using System.Text;

    public sealed class IsNull : Function
    {
        public IsNull() : base("ISNULL", "是否为空", "其它函数")
        {
            this.Description = "判断数据是否是空值";
            this.appendParameter("value", "值", 0);
        }

        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            // Only the argument decides; no database type is singled out.
            return parameters.canConvertToSQL(databaseType);
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            AbstractData data = parameters[0].GetResult(context);
            // A null argument gives TRUE and any other value gives FALSE.
            return (!data.isNull ? BoolData.FALSE : BoolData.TRUE);
        }

        /// <summary>
        /// Receives the argument's null flag, which is already the answer.
        /// </summary>
        public static bool callFunction(bool value)
        {
            return value;
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {
            sqlBuffer.Append("((");
            // Passes false for useNvlCalc whatever the caller asked, and the extra parentheses
            // make IS NULL apply to the whole operand.
            parameters[0].generateSQLExpression(databaseType, sqlBuffer, false, isAssign);
            sqlBuffer.Append(") IS NULL)");
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {
            // The SQL condition 1=0 is always false because the result is never null.
            sqlBuffer.Append("1=0");
        }

        public static bool isNullResult(bool value)
        {
            return false;
        }

        /// <summary>
        /// Gives Bool for a usable argument; when the argument's type is Void or Error, the result
        /// type is Error.
        /// </summary>
        public override int judgeResultType(NodeList parameters)
        {
            Node node = parameters[0];
            int resultType = node.GetResultType();
            if (resultType != DataTypes.Void)
            {
                if (resultType != DataTypes.Error)
                {
                    return DataTypes.Bool;
                }
            }
            return DataTypes.Error;
        }
    }
}
