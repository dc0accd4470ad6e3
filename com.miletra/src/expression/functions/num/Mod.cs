/*
 * Computes the remainder of dividing one number by another. judgeResultType and callFunction both
 * pass their work to getResultType and getResult, which share one type table. The result is DOUBLE
 * if either operand is DOUBLE, otherwise DECIMAL if either is DECIMAL, and INT only for two INTs.
 * getResult returns an empty value of that type when an operand is empty and turns arithmetic
 * exceptions into an empty value too. The SQL methods emit a % operator for SQL Server and
 * MOD(...) for other databases.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using System.Text;
using com.miletra.expression.executors;
using com.miletra.expression.operators;
using com.miletra.expression.tosql;

namespace com.miletra.expression.functions.num
{
	/// <summary> 求模
	/// </summary>
	public sealed class Mod:Function
	{
        /// <summary>
        /// Works from the nodes' declared types, not from evaluated values.
        /// </summary>
        override public int judgeResultType(NodeList parameters)
        {
            return getResultType(parameters[0].GetResultType(), parameters[1].GetResultType());
        }
        /// <summary>
        /// The dividend is registered before the divisor, so parameters[0] is the dividend and
        /// parameters[1] is the divisor in every method below.
        /// </summary>
        public Mod()
            : base("MOD", "求模", "数值函数")
        {
            Description = "返回两数相除的余数";
            appendParameter("dividend", "被除数", 0);
            appendParameter("divisor", "除数", 0);
        }

        /// <summary>
        /// Both arguments are evaluated before getResult runs, even when the first one turns out
        /// empty.
        /// </summary>
        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            AbstractData data1 = parameters[0].GetResult(context);
            AbstractData data2 = parameters[1].GetResult(context);
            return getResult(data1, data2);
        }
        /// <summary>
        /// Maps the two operand types to the result type, e.g. INT with DECIMAL gives DECIMAL and
        /// DECIMAL with DOUBLE gives DOUBLE. A non-numeric first type returns ERROR at once. A
        /// non-numeric second type breaks out of the inner switch and reaches the final ERROR.
        /// </summary>
        public int getResultType(int data1Type, int data2Type)
        {
            switch (data1Type)
            {

                case DataTypes.INT:
                    switch (data2Type)
                    {

                        case DataTypes.INT: return DataTypes.INT;

                        case DataTypes.DOUBLE: return DataTypes.DOUBLE;

                        case DataTypes.DECIMAL: return DataTypes.DECIMAL;
                    }
                    break;
                case DataTypes.DECIMAL:
                    switch (data2Type)
                    {

                        case DataTypes.INT: return DataTypes.DECIMAL;

                        case DataTypes.DOUBLE: return DataTypes.DOUBLE;

                        case DataTypes.DECIMAL: return DataTypes.DECIMAL;
                    }
                    break;
                case DataTypes.DOUBLE:
                    switch (data2Type)
                    {

                        case DataTypes.INT: return DataTypes.DOUBLE;

                        case DataTypes.DOUBLE: return DataTypes.DOUBLE;

                        case DataTypes.DECIMAL: return DataTypes.DOUBLE;
                    }
                    break;
                default: return DataTypes.ERROR;

            }
            return DataTypes.ERROR;
        }

        public AbstractData getResult(AbstractData data1, AbstractData data2)
        {
            // A null reference means an operand is missing and throws. An operand that holds an
            // empty value is handled below and yields an empty result.
            if (data1 == null || data2 == null)
            {
                throw new ArgumentException("除法的两个操作数都不能为空");
            }
            AbstractData result;

            // In each branch, if either side is empty the method returns an empty value of the
            // result type. It uses the operand that already has that type or converts the other
            // one to it.
            try
            {
                switch (data1.dataType)
                {

                    case DataTypes.INT:
                        switch (data2.dataType)
                        {

                            case DataTypes.INT: 
                                if (data1.isNull)
                                {
                                    result = data1;
                                }
                                else if (data2.isNull)
                                {
                                    result = data2;
                                }
                                else
                                {
                                    // C# % keeps the sign of the dividend: 7 % 3 is 1, -7 % 3 is
                                    // -1 and 7 % -3 is 1. A zero divisor throws
                                    // DivideByZeroException, and int.MinValue % -1 throws
                                    // OverflowException; the catch below handles both.
                                    result = new IntData(data1.AsInt % data2.AsInt);
                                }
                                break;
                            case DataTypes.DECIMAL: 
                                if (data1.isNull)
                                {
                                    result = data1.convertTo(DataTypes.DECIMAL);
                                }
                                else if (data2.isNull)
                                {
                                    result = data2;
                                }
                                else
                                {
                                    // With a DECIMAL side, both operands are read as decimals, so
                                    // 7 % 2.5 gives exactly 2.0. A zero divisor throws
                                    // DivideByZeroException.
                                    result = new CurrencyData(data1.AsCurrency % data2.AsCurrency);
                                }
                                break;
                            case DataTypes.DOUBLE: 
                                // Here the DOUBLE operand is checked first. Either order gives an
                                // empty DOUBLE, because an empty INT dividend is converted to
                                // DOUBLE.
                                if (data2.isNull)
                                {
                                    result = data2;
                                }
                                else if (data1.isNull)
                                {
                                    result = data1.convertTo(DataTypes.DOUBLE);
                                }
                                else
                                {
                                    // Once a DOUBLE is involved, both values are read as doubles,
                                    // e.g. 5.5 % 2 is 1.5. A zero divisor gives NaN here instead
                                    // of an exception.
                                    result = Divide.GetFloat(data1.AsFloat % data2.AsFloat);
                                }
                                break;
                            default:
                                throw new DataTypeError();
                        }
                        break;

                    // A DECIMAL dividend keeps decimal arithmetic with an INT or DECIMAL divisor
                    // and switches to double only with a DOUBLE divisor.
                    case DataTypes.DECIMAL:
                        switch (data2.dataType)
                        {

                            case DataTypes.INT: 
                                if (data1.isNull)
                                {
                                    result = data1;
                                }
                                else if (data2.isNull)
                                {
                                    result = data2.convertTo(DataTypes.DECIMAL);
                                }
                                else
                                {
                                    result = new CurrencyData(data1.AsCurrency % data2.AsCurrency);
                                }
                                break;
                            case DataTypes.DECIMAL: 
                                if (data1.isNull)
                                {
                                    result = data1;
                                }
                                else if (data2.isNull)
                                {
                                    result = data2;
                                }
                                else
                                {
                                    result = new CurrencyData(data1.AsCurrency % data2.AsCurrency);
                                }
                                break;
                            case DataTypes.DOUBLE: 
                                if (data2.isNull)
                                {
                                    result = data2;
                                }
                                else if (data1.isNull)
                                {
                                    result = data1.convertTo(DataTypes.DOUBLE);
                                }
                                else
                                {
                                    result = Divide.GetFloat(data1.AsFloat % data2.AsFloat);
                                }
                                break;
                            default:
                                throw new DataTypeError();
                        }
                        break;

                    // A DOUBLE dividend forces double arithmetic whatever the divisor's type,
                    // which matches getResultType.
                    case DataTypes.DOUBLE:
                        switch (data2.dataType)
                        {

                            case DataTypes.INT: 
                                if (data1.isNull)
                                {
                                    result = data1;
                                }
                                else if (data2.isNull)
                                {
                                    result = data2.convertTo(DataTypes.DOUBLE);
                                }
                                else
                                {
                                    result = Divide.GetFloat(data1.AsFloat % data2.AsFloat);
                                }
                                break;
                            case DataTypes.DECIMAL: 
                                if (data1.isNull)
                                {
                                    result = data1;
                                }
                                else if (data2.isNull)
                                {
                                    result = data2.convertTo(DataTypes.DOUBLE);
                                }
                                else
                                {
                                    result = Divide.GetFloat(data1.AsFloat % data2.AsFloat);
                                }
                                break;
                            case DataTypes.DOUBLE: 
                                if (data1.isNull)
                                {
                                    result = data1;
                                }
                                else if (data2.isNull)
                                {
                                    result = data2;
                                }
                                else
                                {
                                    result = Divide.GetFloat(data1.AsFloat % data2.AsFloat);
                                }
                                break;
                            default:
                                throw new DataTypeError();
                        }
                        break;
                    default:
                        // Operand types other than INT, DECIMAL and DOUBLE throw DataTypeError
                        // instead of producing a value.
                        throw new DataTypeError();

                }
            }
            catch (ArithmeticException)
            {
                // DivideByZeroException and OverflowException both derive from
                // ArithmeticException. For example, INT 7 MOD 0 ends here and becomes the empty
                // value for getResultType(INT, INT), which is INT.
                result = AbstractData.getNullValue(getResultType(data1.dataType, data2.dataType));
            }
            return result;
        }
		
		/// <summary>
		/// A mixed pair of operands is computed in double. Two decimals stay decimal and throw
		/// DivideByZeroException when the divisor is zero.
		/// </summary>
		public static double callFunction(double number1, double number2)
		{
			return (number1 % number2);
		}

		public static double callFunction(double number1, Decimal number2)
		{
			return (number1 % (double) number2);
		}
		
		public static double callFunction(Decimal number1, double number2)
		{
			return ((double) number1 % number2);
		}
		
		public static Decimal callFunction(Decimal number1, Decimal number2)
		{
			return (number1 % number2);
		}
		
		/// <summary>
		/// The remainder is empty when either operand is empty.
		/// </summary>
		public static bool isNullResult(bool number1, bool number2)
		{
			return number1 || number2;
		}
		
		public override bool canConvertToSQL(int databaseType, NodeList parameters)
		{
			return parameters.canConvertToSQL(databaseType);
		}
		
		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
		{
			Node dividentNode = parameters[0];
			Node divisorNode = parameters[1];
			
			// SQL Server writes the remainder with the % operator; other databases get the
			// two-argument MOD function.
			if (databaseType == DatabaseType.SQLSERVER)
			{
				dividentNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(" % ");
				divisorNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
			}
			else
			{
				sqlBuffer.Append("MOD(");
				dividentNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(", ");
				divisorNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
				sqlBuffer.Append(")");
			}
		}
		
		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
		{
			// A null in either operand makes the whole remainder null. The parentheses keep this
			// OR grouped inside a larger condition.
			sqlBuffer.Append("(");
			parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
			sqlBuffer.Append(" OR ");
			parameters[1].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
			sqlBuffer.Append(")");
		}
	}
}
