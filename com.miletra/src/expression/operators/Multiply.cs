/*
 * Multiplies two numeric operands in three ways: it works out the result type from the two operand
 * types, computes the value at run time, and writes the product as SQL text. getResultType and
 * getResult follow the same type table. Int with Int stays Int, any pair with a Float gives Float,
 * and Currency with Int or Currency gives Currency. At run time a null operand makes the result
 * null in that result type. The SQL methods recurse into the operand nodes, and the JavaScript
 * object is built by ConvertToJs from this instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using com.miletra.expression.data;
using com.miletra.expression.parsing;
using com.miletra.expression.nodes;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.operators
{
    /// <summary> 乘法运算符。实现对数值的乘法运算。
    /// </summary>
    public sealed class Multiply : Operator
    {
        public Multiply()
        {
            this.sign = "*";
            this.title = "乘以";
            // 70 is the same value as Priorities.Multiply, ten above Priorities.Plus.
            this.priority = 70;
        }

        /// <summary>
        /// '||' matches generateSQLIsNull, which joins the operand checks with OR: the product is
        /// null when either operand is null.
        /// </summary>
        public override string JavaIsNullSign
        {
            get { return "||"; }
        }

        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType
        {
            get { return "Multiply"; }
        }
        /// <summary>
        /// Hands the whole job to ConvertToJs, passing this operator together with the buffer,
        /// variable name, parameters and name generator unchanged.
        /// </summary>
        public override void GenerateJavaScriptObj(StringBuilder objStringBuilder, string varName, List<ConstructParamValue> constructParams,JsObjNameGenerator objName)
        {
            ConvertToJs.GenerateJavaScriptObj(this, objStringBuilder, varName, constructParams,objName);
        }

        /// <summary>
        /// Returns the type of the product, or DataTypes.Error when either type is not Int,
        /// Currency or Float. For example, Int with Currency gives Currency, and Currency with
        /// Float gives Float.
        /// </summary>
        public override int getResultType(int data1Type, int data2Type)
        {
            // Error stays the answer for every pair that no case below matches, such as a String
            // operand.
            int result = DataTypes.Error;
            switch (data1Type)
            {
                // With an Int on the left, each numeric right type is returned as it is: Int,
                // Float or Currency.
                case DataTypes.Int:
                    switch (data2Type)
                    {
                        case DataTypes.Float:
                        case DataTypes.Int:
                        case DataTypes.Currency:
                            result = data2Type;
                            break;
                    }
                    break;
                // Currency with Currency or Int stays Currency, and Currency with Float becomes
                // Float. The last two cases return at once instead of going through result.
                case DataTypes.Currency:
                    switch (data2Type)
                    {
                        case DataTypes.Currency:
                            result = data2Type;
                            break;
                        case DataTypes.Int:
                            return DataTypes.Currency;

                        case DataTypes.Float:
                            return data2Type;
                    }
                    break;
                // A Float on the left makes the product Float whatever the numeric right type.
                case DataTypes.Float:
                    switch (data2Type)
                    {
                        case DataTypes.Float:
                        case DataTypes.Int:
                        case DataTypes.Currency:
                            result = DataTypes.Float;
                            break;
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Computes the product of two values whose types follow the same table as getResultType.
        /// Each pair first checks for null. A null operand is returned itself, or is passed through
        /// convertTo with the result type when its own type differs, so a null result carries the
        /// product's type. Only when both operands hold values is a new IntData, CurrencyData or
        /// FloatData built.
        /// </summary>
        public override AbstractData getResult(AbstractData data1, AbstractData data2)
        {
            // A missing operand object is an error here. A present operand whose value is null is
            // handled below instead.
            if (data1 == null || data2 == null)
            {
                throw new System.ArgumentException("乘法的两个操作数都不能为空");
            }

            switch (data1.dataType)
            {
                case DataTypes.Int:
                    switch (data2.dataType)
                    {
                        case DataTypes.Int:
                            // When both Ints are null, data1 is checked first and is the one
                            // returned.
                            if (data1.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                if (data2.isNull)
                                {
                                    return data2;
                                }
                                else
                                {
                                    return new IntData(data1.AsInt * data2.AsInt);
                                }
                            }
                        // Int times Currency reads both sides as decimal through AsCurrency, so 3
                        // times 2.50 gives CurrencyData 7.50 without going through floating point.
                        case DataTypes.Currency:
                            if (data1.isNull)
                            {
                                // A null Int on the left is converted to Currency, so the null
                                // result has the Currency type of the product.
                                return data1.convertTo(DataTypes.Currency);
                            }
                            else
                            {
                                if (data2.isNull)
                                {
                                    return data2;
                                }
                                else
                                {
                                    return new CurrencyData(decimal.Multiply(data1.AsCurrency, data2.AsCurrency));
                                }
                            }
                        // Here the right operand is tested first. When both are null, the Float on
                        // the right is returned unchanged rather than a converted left operand.
                        case DataTypes.Float:
                            if (data2.isNull)
                            {
                                return data2;
                            }
                            else
                            {
                                if (data1.isNull)
                                {
                                    return data1.convertTo(DataTypes.Float);
                                }
                                else
                                {
                                    return new FloatData(data1.AsFloat * data2.AsFloat);
                                }
                            }
                    }
                    // A left Int with any other right type drops out of the switch to the
                    // DataTypeError below.
                    break;
                case DataTypes.Currency:
                    switch (data2.dataType)
                    {
                        case DataTypes.Int:
                            if (data1.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                if (data2.isNull)
                                {
                                    // Here the null is on the right and is an Int, so it is
                                    // converted to Currency rather than returned as it is.
                                    return data2.convertTo(DataTypes.Currency);
                                }
                                else
                                {
                                    return new CurrencyData(decimal.Multiply(data1.AsCurrency, data2.AsCurrency));
                                }
                            }
                        case DataTypes.Currency:
                            if (data1.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                if (data2.isNull)
                                {
                                    return data2;
                                }
                                else
                                {
                                    return new CurrencyData(decimal.Multiply(data1.AsCurrency, data2.AsCurrency));
                                }
                            }
                        // Currency times Float is computed from the AsFloat values of both sides
                        // and gives FloatData, not CurrencyData.
                        case DataTypes.Float:
                            if (data2.isNull)
                            {
                                return data2;
                            }
                            else
                            {
                                if (data1.isNull)
                                {
                                    return data1.convertTo(DataTypes.Float);
                                }
                                else
                                {
                                    return new FloatData(data1.AsFloat * data2.AsFloat);
                                }
                            }
                    }
                    break;
                case DataTypes.Float:
                    switch (data2.dataType)
                    {
                        case DataTypes.Int:
                            if (data1.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                if (data2.isNull)
                                {
                                    return data2.convertTo(DataTypes.Float);
                                }
                                else
                                {
                                    return new FloatData(data1.AsFloat * data2.AsFloat);
                                }
                            }
                        // Float times Currency mirrors the Currency-times-Float case: the result
                        // is Float, and a null Currency on the right is converted to Float.
                        case DataTypes.Currency:
                            if (data1.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                if (data2.isNull)
                                {
                                    return data2.convertTo(DataTypes.Float);
                                }
                                else
                                {
                                    return new FloatData(data1.AsFloat * data2.AsFloat);
                                }
                            }
                        case DataTypes.Float:
                            if (data1.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                if (data2.isNull)
                                {
                                    return data2;
                                }
                                else
                                {
                                    return new FloatData(data1.AsFloat * data2.AsFloat);
                                }
                            }
                    }
                    break;
            }
            // Reached only after a break, that is when the left type is not Int, Currency or
            // Float, or the right type fits none of the cases for that left type.
            throw new DataTypeError();
        }

        public override bool canConvertToSQL(int databaseType)
        {
            return true;
        }

        public override bool canConvertToJS()
        {
            return false;
        }

        /// <summary>
        /// Writes the two operand expressions joined by ' * '. No parentheses are added here, so
        /// each operand's own SQL decides its grouping.
        /// </summary>
        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, Node operand1, Node operand2)
        {
            operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(" * ");
            operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
        }

        /// <summary>
        /// Writes a condition that is true when either operand is null, just as getResult gives a
        /// null result when either value is null.
        /// </summary>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2)
        {
            // The parentheses keep the OR together when this condition is combined with others.
            sqlBuffer.Append("(");
            operand1.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(" OR ");
            operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(")");
        }
    }
}
