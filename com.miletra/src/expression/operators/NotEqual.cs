/*
 * Tests inequality by running the inherited Equal comparison and turning its answer around, both
 * when evaluating and when writing SQL.
 */
using System.Text;
using com.miletra.expression.data;
using com.miletra.expression.parsing;
using com.miletra.expression.nodes;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.operators
{
    /// <summary> 不等于运算符。实现对数值或者日期类型数据的不等于比较运算。
    /// </summary>
    public class NotEqual : Equal
    {
        public NotEqual()
        {
            this.sign = "!=";
            this.title = "不等于";
        }

        public override bool isEqual()
        {
            return false;
        }

        public override AbstractData getResult(AbstractData data1, AbstractData data2, double maxRange)
        {
            // Only the shared BoolData.TRUE and BoolData.FALSE objects are swapped, by reference.
            // Any other result, such as a null Bool value, passes through unchanged.
            AbstractData result = base.getResult(data1, data2, maxRange);
            if (result == BoolData.TRUE)
            {
                return BoolData.FALSE;
            }
            if (result == BoolData.FALSE)
            {
                return BoolData.TRUE;
            }
            return result;
        }

        public override bool canConvertToSQL(int databaseType)
        {
            return true;
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, Node operand1, Node operand2)
        {
            // The inherited equality SQL is wrapped in NOT ( ), and the parentheses keep the whole
            // comparison under the NOT.
            sqlBuffer.Append("NOT (");
            base.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign, operand1, operand2);
            sqlBuffer.Append(")");
        }

        /// <summary>
        /// Inverting a comparison does not change when it is null, so the null test is the
        /// inherited one.
        /// </summary>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2)
        {
            base.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull, operand1, operand2);
        }
    }
}
