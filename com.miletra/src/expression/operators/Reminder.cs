/*
 * Computes the remainder of two numeric values, both in memory and as SQL text. getResultType
 * holds the type table, and getResult follows the same table pair by pair. In getResult, a null
 * operand ends the calculation, and where the result type is wider its null is converted to that
 * type. An ArithmeticException from the calculation is turned into a null whose type is again
 * taken from getResultType, so the two methods must stay in step. generateSQLExpression chooses
 * between an infix "%" and a MOD call by database type, and generateSQLIsNull writes an OR of the
 * two operands' null tests.
 */
using System;
using com.miletra.expression.parsing;
using com.miletra.expression.nodes;
using com.miletra.expression.data;
using com.miletra.expression.tosql;
using System.Text;

namespace com.miletra.expression.operators
{
    /// <summary> 取余运算符。对数值进行取余运算。
    /// </summary>
    public sealed class Reminder : Operator
    {
        /// <summary>
        /// Same priority as Multiply (70), so "%" and "*" share a level.
        /// </summary>
        public Reminder()
        {
            // The sign "%" is the text the parser matches for this infix operator, which needs
            // operands on both sides.
            this.sign = "%";
            this.title = "取余";
            this.priority = 70;
        }
        /// <summary>
        /// The null tests of the two operands are joined with "||": the remainder is null when
        /// either side is null, the same rule as generateSQLIsNull.
        /// </summary>
        public override string JavaIsNullSign
        {
            get { return "||"; }
        }
        /// <summary>
        /// The same type table as Multiply: 14 wins over 3, 1 wins over both, and other pairs give
        /// 127.
        /// </summary>
        public override int getResultType(int data1Type, int data2Type)
        {
            // Starts as DataTypes.Error, so any pair not matched below falls through to it.
            int result = DataTypes.Error;
            switch (data1Type)
            {
                // With an int on the left, the right operand's type is the result type: 3 % 1.5
                // gives Float, and 3 % 2.00 gives Currency.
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
                // A currency on the left stays currency unless the right side is float, in which
                // case float wins.
                case DataTypes.Currency:
                    switch (data2Type)
                    {
                        case DataTypes.Currency:
                            result = data2Type;
                            break;
                        // This returns early instead of setting result, but the value is the same
                        // Currency that the Currency/Currency branch gives.
                        case DataTypes.Int:
                            return DataTypes.Currency;

                        case DataTypes.Float:
                            return data2Type;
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
        /// Null propagation follows Multiply. In addition, an ArithmeticException from the
        /// remainder, such as int or decimal modulo by zero, gives a null value of the result type
        /// instead of an error.
        /// </summary>
        public override AbstractData getResult(AbstractData data1, AbstractData data2)
        {
            // Both references must be non-null, even when they carry a null value. This check sits
            // outside the try, so its ArgumentException is never turned into a null result.
            if (data1 == null || data2 == null)
            {
                throw new System.ArgumentException("除法的两个操作数都不能为空");
            }

            // Only the calculation is guarded: a remainder that throws, such as 5 % 0 on ints, is
            // caught below and gives a null instead of an error.
            try
            {
                switch (data1.dataType)
                {
                    case DataTypes.Int:
                        switch (data2.dataType)
                        {
                            // Int % Int: if the left side is null it is returned as it is, and
                            // otherwise a null right side is returned. A zero divisor throws
                            // DivideByZeroException, which is an ArithmeticException, so 5 % 0
                            // gives a null of type Int.
                            case DataTypes.Int:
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
                                        // Integer remainder takes the sign of the dividend.
                                        // Example: -7 % 3 gives -1.
                                        return new IntData(data1.AsInt % data2.AsInt);
                                    }
                                }
                            // Int % Currency: a null int on the left is converted so that the null
                            // result has type Currency, as getResultType(Int, Currency) says.
                            case DataTypes.Currency:
                                if (data1.isNull)
                                {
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
                                        // Decimal remainder. Example: 7.50 % 2 gives 1.50.
                                        return new CurrencyData(data1.AsCurrency % data2.AsCurrency);
                                    }
                                }
                            // When the right side is float, the right operand is tested for null
                            // first. Either way the result is a null of type Float.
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
                                        // The double remainder does not throw on zero. Its result
                                        // goes through Divide.GetFloat instead of a plain
                                        // FloatData.
                                        return Divide.GetFloat(data1.AsFloat % data2.AsFloat);
                                    }
                                }
                        }
                        // Any other right type leaves the switch and reaches the DataTypeError
                        // below.
                        break;
                    case DataTypes.Currency:
                        switch (data2.dataType)
                        {
                            // Currency % Int: a null int on the right is converted to Currency so
                            // that the null matches getResultType(Currency, Int).
                            case DataTypes.Int:
                                if (data1.isNull)
                                {
                                    return data1;
                                }
                                else
                                {
                                    if (data2.isNull)
                                    {
                                        return data2.convertTo(DataTypes.Currency);
                                    }
                                    else
                                    {
                                        // Both sides are read as decimal, so 10 % 3 here gives the
                                        // currency value 1. A zero divisor throws
                                        // DivideByZeroException and so gives a null Currency.
                                        return new CurrencyData(data1.AsCurrency % data2.AsCurrency);
                                    }
                                }
                            // Currency % Currency keeps whichever operand is null, and it already
                            // has the result type.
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
                                        return new CurrencyData(data1.AsCurrency % data2.AsCurrency);
                                    }
                                }
                            // Currency % Float returns a Float, and a null currency on the left is
                            // converted so the null matches that type.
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
                                        // The double remainder never throws, so a zero divisor
                                        // does not reach the catch: 7.5 % 0 yields NaN, and that
                                        // value is passed to Divide.GetFloat.
                                        return Divide.GetFloat(data1.AsFloat % data2.AsFloat);
                                    }
                                }
                        }
                        break;
                    // A float on the left: the left operand is already of the result type, so a
                    // null left side is returned unchanged.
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
                                        // A null int on the right is converted to Float because a
                                        // float left side makes the result Float.
                                        return data2.convertTo(DataTypes.Float);
                                    }
                                    else
                                    {
                                        // Example: 7.5 % 2 is worked out as double and gives 1.5
                                        // before going through Divide.GetFloat.
                                        return Divide.GetFloat(data1.AsFloat % data2.AsFloat);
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
                                        // A null currency on the right is converted to Float for
                                        // the same reason.
                                        return data2.convertTo(DataTypes.Float);
                                    }
                                    else
                                    {
                                        return Divide.GetFloat(data1.AsFloat % data2.AsFloat);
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
                                        // Float % Float: -7.5 % 2 gives -1.5, because the double
                                        // remainder takes the sign of the dividend.
                                        return Divide.GetFloat(data1.AsFloat % data2.AsFloat);
                                    }
                                }
                        }
                        // A right type that is not numeric leaves the try and reaches the
                        // DataTypeError below, which is outside the catch.
                        break;
                }
            }
            catch (System.ArithmeticException)
            {
                // getResultType gives the type of the null value, so a failed 3 % 14 gives a null
                // of type 14.
                return AbstractData.getNullValue(this.getResultType(data1.dataType, data2.dataType));
            }
            // Reached for type pairs the switch does not handle.
            throw new DataTypeError();
        }

        /// <summary>
        /// A SQL form is offered for every database type, because generateSQLExpression has a
        /// fallback branch.
        /// </summary>
        public override bool canConvertToSQL(int databaseType)
        {
            return true;
        }
        /// <summary>
        /// There is no JavaScript form, although the type table and getResult are complete.
        /// </summary>
        public override bool canConvertToJS()
        {
            return false;
        }
        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, Node operand1, Node operand2)
        {
            // For SQL Server the infix "%" is written, and the divisor is generated with
            // useNvlCalc false. The other databases get the MOD(a, b) function form.
            if (databaseType == DatabaseType.SQLServer)
            {
                // The left operand still gets the caller's useNvlCalc. Only the divisor is given
                // false.
                operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append(" % ");
                operand2.generateSQLExpression(databaseType, sqlBuffer, false, isAssign);
            }
            else
            {
                // For operands a and b this writes "MOD(a, b)", with both operands using the
                // caller's useNvlCalc.
                sqlBuffer.Append("MOD(");
                operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append(", ");
                operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append(")");
            }
        }

        /// <summary>
        /// Null if either operand is null, in the same parenthesised form as Multiply.
        /// </summary>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2)
        {
            // The parentheses keep the OR together when an outer operator adds its own AND or OR
            // around this test.
            sqlBuffer.Append("(");
            operand1.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(" OR ");
            operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(")");
        }
    }
}
