/*
 * Logical negation of one Bool operand written after the sign, with the left slot required to hold
 * the shared VoidData.VOID value. The class can be subclassed, as Not1 does to offer the word NOT.
 * getResult returns the shared BoolData.TRUE and BoolData.FALSE instances, and the SQL form wraps
 * the operand in NOT ( ).
 */
using System;
using System.Text;
using com.miletra.expression.data;
using com.miletra.expression.nodes;

namespace com.miletra.expression.operators
{
    /// <summary> 逻辑反运算符。对逻辑类型数据进行逻辑反运算。
    /// </summary>
    public class Not : Operator
    {
        public Not()
        {
            sign = "!";
            title = "逻辑反";
            // 42 sits between Priorities.Logic (40) and Priorities.Compare (50), just above Or at
            // 40.
            priority = 42;
        }

        public override int getResultType(int data1Type, int data2Type)
        {
            if (data1Type == DataTypes.Void && data2Type == DataTypes.Bool)
            {
                return DataTypes.Bool;
            }
            return DataTypes.Error;
        }

        public override AbstractData getResult(AbstractData data1, AbstractData data2)
        {
            if (!object.ReferenceEquals(data1, VoidData.VOID) || data2 == null)
            {
                throw new System.ArgumentException("逻辑反只允许一个操作数");
            }

            if (data2.dataType == DataTypes.Bool)
            {
                // A null Bool stays null and is returned as the same object.
                if (data2.isNull)
                {
                    return data2;
                }
                else if (!data2.AsBool)
                {
                    // The shared constants are returned instead of new BoolData objects, so a
                    // false operand yields the very BoolData.TRUE instance.
                    return BoolData.TRUE;
                }
                else
                {
                    return BoolData.FALSE;
                }
            }
            else
            {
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
            sqlBuffer.Append("NOT (");
            operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(")");
        }

        /// <summary>
        /// The negation is null exactly when its operand is null, so the operand's own null test is
        /// written unchanged.
        /// </summary>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2)
        {
            operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }
    }
}
