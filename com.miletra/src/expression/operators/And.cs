/*
 * Evaluates logical AND on two BOOL operands and writes it as SQL, with a null in either operand
 * making the result null. The SQL null test follows the same rule by joining both operands' null
 * tests with OR.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;

namespace com.miletra.expression.operators {
    /// <summary>
    /// “且”运算符。逻辑值AND运算。
    /// </summary>
    public class And : Operator {
        /// <summary>
        /// 设置符号和优先级。
        /// </summary>
        public And() {
            this.sign = "&&";
            this.title = "且";
            // Priority 41 sits above the assignment operators' 30 and below Divide's 70.
            this.priority = 41;
        }

        public override string JavaIsNullSign {
            // A null in either operand makes the result null, so the Java null flags are combined
            // with ||.
            get => "||";
        }

        /// <summary>
        /// 判断结果的数据类型。
        /// </summary>
        public override int getResultType(int data1Type, int data2Type) {
            if (data1Type == DataType.BOOL && data2Type == DataType.BOOL) {
                return DataType.BOOL;
            }
            return DataType.NOTSUPPORT;
        }

        /// <summary>
        /// 进行运算获得结果。
        /// </summary>
        /// <param name="data1">第一个操作数</param>
        /// <param name="data2">第二个操作数</param>
        /// <returns>运算的结果</returns>
        public override AbstractData getResult(AbstractData data1, AbstractData data2) {
            if (data1 == null || data2 == null) {
                throw new ArgumentException("逻辑与的两个操作数都不能为空");
            }
            if (data1.dataType == DataType.BOOL &&
                data2.dataType == DataType.BOOL) {
                // Null wins over false: false AND null gives BoolData.NULL, not false, because
                // nullness is checked before the values are combined.
                if (data1.isNull) {
                    return BoolData.NULL;
                } else if (data2.isNull) {
                    return BoolData.NULL;
                } else {
                    return new BoolData(data1.AsBool && data2.AsBool);
                }
            }
            // Reached for any operand that is not BOOL, the same pairs for which getResultType
            // answers NOTSUPPORT.
            throw new DataTypeError();
        }

        public override bool canConvertToSQL(int databaseType) {
            return true;
        }

        public override bool canConvertToJS() {
            return false;
        }

        public override void generateSQLExpression(int databaseType, System.Text.StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, Node operand1, Node operand2) {
            // The operands are joined as op1 AND op2 with no added parentheses, and each operand's
            // own generateSQLExpression decides its wrapping. A BOOL constant, for example,
            // arrives as (1=1) or (1=0).
            operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(" AND ");
            operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
        }

        public override void generateSQLIsNull(int databaseType, System.Text.StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2) {
            sqlBuffer.Append('(');
            operand1.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(" OR ");
            operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(')');
        }
    }
}
