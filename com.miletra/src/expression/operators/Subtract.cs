/*
 * Subtracts two numbers, or counts the days between two date values, both in memory and as SQL
 * text. getResultType decides the result type for each pair, and getResult produces a value of
 * that type. A null subtrahend leaves the minuend, converted to the result type where that is
 * wider. In the currency branches a null minuend counts as zero. Date and date-time pairs give
 * IntData.NULL if either side is null, and otherwise a DateDif day count. The SQL side writes a
 * plain infix minus, and its null test is true only when both operands are null.
 */
using System;
using com.miletra.expression.parsing;
using com.miletra.expression.data;
using com.miletra.expression.functions.date;
using com.miletra.expression.nodes;
using System.Text;
using System.Collections.Generic;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.operators
{
    /// <summary> 减法运算符。实现数值的减法运算以及日期相减。
    /// </summary>
    public sealed class Subtract : Operator
    {
        /// <summary>
        /// A shared instance that other code can use without allocating a new one.
        /// </summary>
        public static readonly Subtract Default = new Subtract();

        /// <summary>
        /// Each instance sets only the sign, title and priority, so the shared Default and new
        /// instances behave the same.
        /// </summary>
        public Subtract()
        {
            // Shares the sign "-" with Negate. This instance is the form that needs a left
            // operand.
            this.sign = "-";
            this.title = "减去";
            // Priority 60 equals Priorities.Plus. Negate uses the same sign "-" at 80.
            this.priority = 60;
        }

        /// <summary>
        /// JsType carries the same JsConstruct marking as Multiply's.
        /// </summary>
        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType
        {
            get { return "Subtract"; }
        }
        /// <summary>
        /// The JavaScript object text is built by ConvertToJs, which is passed this instance and
        /// the caller's buffer, variable name, parameters and name generator.
        /// </summary>
        public override void GenerateJavaScriptObj(StringBuilder objStringBuilder, string varName, List<ConstructParamValue> constructParams,JsObjNameGenerator objName)
        {
            ConvertToJs.GenerateJavaScriptObj(this, objStringBuilder, varName, constructParams,objName);
        }

        /// <summary>
        /// The null tests are joined with "&amp;&amp;", so a difference is null only when both
        /// sides are null.
        /// </summary>
        public override string JavaIsNullSign
        {
            get { return "&&"; }
        }

        public override int getResultType(int data1Type, int data2Type)
        {
            // Starts as DataTypes.Error, so a pair not listed, such as Date - Int, gives Error.
            int result = DataTypes.Error;
            switch (data1Type)
            {
                // With an int on the left, the right operand's type wins: 5 - 1.5 gives Float.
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
                case DataTypes.Currency:
                    switch (data2Type)
                    {
                        case DataTypes.Currency:
                            result = data2Type;
                            break;
                        // Returns early with Currency, the same value the Currency/Currency branch
                        // sets.
                        case DataTypes.Int:
                            return DataTypes.Currency;

                        // Currency minus float is Float.
                        case DataTypes.Float:
                            return data2Type;
                    }
                    break;
                // Types 5 and 6 can be subtracted in any mix, and the result is type 3, a day
                // count.
                case DataTypes.Date:
                // Date and DateTime on the left share one branch.
                case DataTypes.DateTime:
                    switch (data2Type)
                    {
                        case DataTypes.Date:
                        case DataTypes.DateTime:
                            result = DataTypes.Int;
                            break;
                    }
                    break;
                // A float on the left makes every numeric pair Float.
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
        /// A null subtrahend leaves the minuend as the result, converted where the result type is
        /// wider. Example: 10 - null gives 10.
        /// </summary>
        public override AbstractData getResult(AbstractData data1, AbstractData data2)
        {
            // Both references must be non-null, even when they carry a null value.
            if (data1 == null || data2 == null)
            {
                throw new System.ArgumentException("减法的两个操作数都不能为空");
            }

            switch (data1.dataType)
            {
                case DataTypes.Int:
                    switch (data2.dataType)
                    {
                        // Int - Int tests only the right side for null. A null right side returns
                        // the left operand as it is, so null - null gives the left null.
                        case DataTypes.Int:
                            if (data2.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                // Example: 10 - 3 gives IntData 7.
                                return new IntData(data1.AsInt - data2.AsInt);
                            }
                        // For 3 - 14 the result is a value of type 14. A null left side with a
                        // non-null right side gives the negated right side: null - 5.00 gives
                        // -5.00.
                        case DataTypes.Currency:
                            if (data2.isNull)
                            {
                                // The left operand is converted so that 10 - null gives the
                                // currency value 10, matching getResultType(Int, Currency).
                                return data1.convertTo(DataTypes.Currency);
                            }
                            else
                            {
                                if (data1.isNull)
                                {
                                    // A null minuend counts as zero, so only the negated
                                    // subtrahend is left.
                                    return new CurrencyData(decimal.Negate(data2.AsCurrency));
                                }
                                else
                                {
                                    return new CurrencyData(decimal.Subtract(data1.AsCurrency, data2.AsCurrency));
                                }
                            }
                        case DataTypes.Float:
                            if (data2.isNull)
                            {
                                // The left operand is converted to 1 so the result type matches
                                // getResultType(3, 1).
                                return data1.convertTo(DataTypes.Float);
                            }
                            else
                            {
                                // Both sides are read as double: 2 - 0.5 gives FloatData 1.5.
                                return new FloatData(data1.AsFloat - data2.AsFloat);
                            }
                    }
                    break;
                case DataTypes.Currency:
                    switch (data2.dataType)
                    {
                        // Currency - Int: the left operand already has the result type, so it is
                        // returned without conversion when the right side is null.
                        case DataTypes.Int:
                            if (data2.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                if (data1.isNull)
                                {
                                    // Example: null - 3 gives the currency value -3.
                                    return new CurrencyData(decimal.Negate(data2.AsCurrency));
                                }
                                else
                                {
                                    return new CurrencyData(decimal.Subtract(data1.AsCurrency, data2.AsCurrency));
                                }
                            }
                        // Currency - Currency follows the same rules: 5.00 - null gives 5.00, and
                        // null - 2.00 gives -2.00.
                        case DataTypes.Currency:
                            if (data2.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                if (data1.isNull)
                                {
                                    return new CurrencyData(decimal.Negate(data2.AsCurrency));
                                }
                                else
                                {
                                    return new CurrencyData(decimal.Subtract(data1.AsCurrency, data2.AsCurrency));
                                }
                            }
                        case DataTypes.Float:
                            if (data2.isNull)
                            {
                                // Converts the left currency to Float so the result type matches
                                // getResultType(Currency, Float).
                                return data1.convertTo(DataTypes.Float);
                            }
                            else
                            {
                                return new FloatData(data1.AsFloat - data2.AsFloat);
                            }
                    }
                    break;
                case DataTypes.Float:
                    switch (data2.dataType)
                    {
                        case DataTypes.Int:
                            // A float minuend already has the result type Float, so it is returned
                            // unchanged when the right side is null.
                            if (data2.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                return new FloatData(data1.AsFloat - data2.AsFloat);
                            }
                        case DataTypes.Currency:
                            if (data2.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                return new FloatData(data1.AsFloat - data2.AsFloat);
                            }
                        case DataTypes.Float:
                            if (data2.isNull)
                            {
                                return data1;
                            }
                            else
                            {
                                return new FloatData(data1.AsFloat - data2.AsFloat);
                            }
                    }
                    break;
                // Date difference: either side null gives IntData.NULL. Otherwise DateDif counts
                // the days between the two dates with the unit "天".
                case DataTypes.Date:
                case DataTypes.DateTime:
                    switch (data2.dataType)
                    {
                        case DataTypes.Date:
                        case DataTypes.DateTime:
                            // Unlike the numeric branches, a null on either side gives a null day
                            // count.
                            if (data1.isNull || data2.isNull)
                            {
                                return IntData.NULL;
                            }
                            else
                            {
                                // DateDif.callFunction gets the left date first, and its count is
                                // wrapped as IntData so the result type is Int, as getResultType
                                // says.
                                return new IntData(DateDif.callFunction(data1.AsDate, data2.AsDate, "天"));
                            }
                    }
                    // A date minus a non-date leaves the switch and reaches the DataTypeError.
                    break;
            }
            // Reached for any type pair not handled above.
            throw new DataTypeError();
        }

        /// <summary>
        /// A SQL form is offered for every database type.
        /// </summary>
        public override bool canConvertToSQL(int databaseType)
        {
            return true;
        }
        /// <summary>
        /// There is no JavaScript form, even though JsType and GenerateJavaScriptObj are defined.
        /// </summary>
        public override bool canConvertToJS()
        {
            return false;
        }
        /// <summary>
        /// No parentheses are added around the right operand's SQL.
        /// </summary>
        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, Node operand1, Node operand2)
        {
            // Operands a and b give "a - b", written in left-then-right order.
            operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(" - ");
            operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
        }

        /// <summary>
        /// "a IS NULL AND b IS NULL" matches the in-memory rule, where only two nulls give a null
        /// difference.
        /// </summary>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2)
        {
            // Unlike Multiply, no parentheses are written around this AND, so the outer text
            // decides how it groups.
            operand1.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(" AND ");
            operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }
    }
}
