/*
 * Logical OR of two Bool values, where a null operand is treated as absent and the other operand
 * decides the result. Or1 inherits it to offer the word OR. In SQL the operands are joined with
 * OR, and the null test holds only when both operands are null.
 */
using System;
using System.Text;
using com.miletra.expression.parsing;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.operators
{
    /// <summary> 逻辑或运算符。实现逻辑类型数据进行逻辑或运算。
    /// </summary>
    public class Or : Operator
    {
        public Or()
        {
            sign = "||";
            title = "或";
            // 40 equals Priorities.Logic.
            priority = 40;
        }

        /// <summary>
        /// '&amp;&amp;' agrees with getResult and generateSQLIsNull: the result is null only when
        /// both sides are null.
        /// </summary>
        public override string JavaIsNullSign
        {
            get { return "&&"; }
        }
        public override int getResultType(int data1Type, int data2Type)
        {
            if (data1Type == DataTypes.Bool && data2Type == DataTypes.Bool)
            {
                return DataTypes.Bool;
            }
            return DataTypes.Error;
        }

        public override AbstractData getResult(AbstractData data1, AbstractData data2)
        {
            if (data1 == null || data2 == null)
            {
                throw new System.ArgumentException("逻辑与的两个操作数都不能为空");
            }

            if (data1.dataType == DataTypes.Bool && data2.dataType == DataTypes.Bool)
            {
                // A null operand yields the other one. So null OR true gives true, null OR false
                // gives false, and null OR null gives a null value.
                if (data1.isNull)
                {
                    return data2;
                }
                else if (data2.isNull)
                {
                    return data1;
                }
                else
                {
                    // When both values are present, the result is a new BoolData, not one of the
                    // shared constants.
                    return new BoolData(data1.AsBool || data2.AsBool);
                }
            }
            else
            {
                throw new DataTypeError();
            }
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
            operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(" OR ");
            operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2)
        {
            // The AND joins the two null tests without parentheses around them.
            operand1.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(" AND ");
            operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }
    }
}
