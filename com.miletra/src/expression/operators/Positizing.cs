/*
 * Unary plus for one numeric operand after the sign, with the left slot required to hold the
 * shared VoidData.VOID value. It changes nothing. getResultType keeps the operand's type,
 * getResult hands back the operand itself, and the SQL is the operand's SQL preceded by '+'.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using System.Text;

namespace com.miletra.expression.operators
{
    /// <summary> 正号运算符。对数值进行正号运算。
    /// </summary>
    public sealed class Positizing : Operator
    {
        public Positizing()
        {
            this.sign = "+";
            this.title = "正";
            this.priority = 80;
        }

        public override int getResultType(int data1Type, int data2Type)
        {
            // Int, Float and Currency keep their type. Any other operand type, or a left type that
            // is not Void, gives DataTypes.Error.
            if (DataTypes.Void == data1Type && (DataTypes.Int == data2Type || DataTypes.Float == data2Type || DataTypes.Currency == data2Type))
            {
                return data2Type;
            }
            return DataTypes.Error;
        }

        public override AbstractData getResult(AbstractData data1, AbstractData data2)
        {
            if (!object.ReferenceEquals(data1, VoidData.VOID) || data2 == null)
            {
                throw new ArgumentException("正号只允许一个操作数");
            }

            // There is no type check here: the operand object is returned as it is, null or not.
            return data2;
        }

        public override bool needPrevOperand()
        {
            return false;
        }

        public override bool needSuccOperand()
        {
            return true;
        }

        public override bool canConvertToSQL(int databaseType)
        {
            return true;
        }
        public override bool canConvertToJS()
        {
            return false;
        }
        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, Node operand1, Node operand2)
        {
            sqlBuffer.Append("+");
            operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);

        }

        /// <summary>
        /// A plus sign adds no null case, so the operand's own null test is used.
        /// </summary>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2)
        {
            operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }
    }
}
