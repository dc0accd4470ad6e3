/*
 * Negates a single numeric operand written after the sign. It takes no left operand and one right
 * operand, and the left slot must hold the shared VoidData.VOID value. getResultType keeps the
 * operand's type for Int, Float and Currency. getResult returns a new value of that type with the
 * sign flipped, and the SQL methods wrap the operand's own SQL.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using System.Text;

namespace com.miletra.expression.operators
{
    /// <summary> 求负运算符。求数值的负值。
    /// </summary>
    public sealed class Negate : Operator
    {
        public Negate()
        {
            this.sign = "-";
            this.title = "负";
            this.priority = 80;
        }

        public override int getResultType(int data1Type, int data2Type)
        {
            // The Void left type marks the unary use. For example, Void with Currency gives
            // Currency, while a String operand gives DataTypes.Error.
            if (DataTypes.Void == data1Type && (DataTypes.Int == data2Type || DataTypes.Float == data2Type || DataTypes.Currency == data2Type))
            {
                return data2Type;
            }
            return DataTypes.Error;
        }

        public override AbstractData getResult(AbstractData data1, AbstractData data2)
        {
            // The check is by reference, so only the VoidData.VOID instance itself is accepted as
            // the empty left operand.
            if (!object.ReferenceEquals(data1, VoidData.VOID) || data2 == null)
            {
                throw new ArgumentException("负号只允许一个操作数");
            }

            // A null value of any type is returned unchanged before the type switch, so a null
            // String does not raise DataTypeError.
            if (data2.isNull)
            {
                return data2;
            }

            switch (data2.dataType)
            {
                case DataTypes.Int:
                    return new IntData(-data2.AsInt);
                case DataTypes.Currency:
                    return new CurrencyData(decimal.Negate(data2.AsCurrency));
                case DataTypes.Float:
                    return new FloatData(-data2.AsFloat);
                case DataTypes.String:
                default:
                    throw new DataTypeError();
            }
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
            // The operand's SQL is wrapped in parentheses, so the minus binds to the whole operand.
            sqlBuffer.Append("-(");
            operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(")");
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2)
        {
            operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }
    }
}
