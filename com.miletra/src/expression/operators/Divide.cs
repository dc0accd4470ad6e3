/*
 * Divides INT, FLOAT and CURRENCY values and writes the division as SQL. getResultType fixes the
 * result type for each operand pair, and getResult computes the quotient, passing null operands
 * through and turning impossible quotients into nulls. The SQL form guards the divisor with a CASE
 * expression. A STRING or other operand type is rejected with NOTSUPPORT at typing time and with
 * DataTypeError at evaluation.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.operators {
	/// <summary>
	/// “除以”运算符。数值运算。
	/// </summary>
    public sealed class Divide : Operator {
        /// <summary>设置符号和优先级。</summary>
        public Divide() {
            sign = "/";
            title = "除以";
            // Priority 70 ranks division above And at 41 and the assignments at 30.
            priority = 70;
        }

        /// <summary>
        /// A null in either operand gives a null result, so the Java null flags are joined with ||.
        /// </summary>
        public override string JavaIsNullSign => "||";

        [JsConstruct( 0, ParamType.Name, true )]
        public override string JsType  => "Divide";

        public override void GenerateJavaScriptObj( System.Text.StringBuilder objStringBuilder, string varName, System.Collections.Generic.List<ConstructParamValue> constructParams, JsObjNameGenerator objName ) {
            // Delegates JavaScript object generation to the shared ConvertToJs helper, passing
            // this operator along.
            ConvertToJs.GenerateJavaScriptObj( this, objStringBuilder , varName, constructParams, objName );
        }

        /// <summary> 判断结果的数据类型 </summary>
        public override int getResultType(int data1Type, int data2Type) {
            // INT/INT gives FLOAT, so 7/2 is 3.5. INT or CURRENCY divided by CURRENCY gives
            // CURRENCY, CURRENCY divided by INT stays CURRENCY, and any pair with a FLOAT gives
            // FLOAT. Pairs not listed, including any STRING operand, fall through to NOTSUPPORT.
            switch (data1Type) {
                case DataType.INT:
                    switch (data2Type) {
                        case DataType.STRING:
                            return DataType.NOTSUPPORT;
                        case DataType.INT:
                            return DataType.FLOAT;
                        case DataType.FLOAT:
                        case DataType.CURRENCY:
                            return data2Type;
                    }
                    break;
                case DataType.CURRENCY:
                    switch (data2Type) {
                        case DataType.STRING:
                            return DataType.NOTSUPPORT;
                        case DataType.INT:
                            return DataType.CURRENCY;
                        case DataType.FLOAT:
                        case DataType.CURRENCY:
                            return data2Type;
                    }
                    break;
                case DataType.FLOAT:
                    switch (data2Type) {
                        case DataType.FLOAT:
                        case DataType.INT:
                        case DataType.CURRENCY:
                            return DataType.FLOAT;
                    }
                    break;
                case DataType.STRING:
                    break;
            }
            return DataType.NOTSUPPORT;
        }

        public static FloatData GetFloat( double value ) {
            // Marks NaN and infinite quotients as null while keeping the raw double. For example,
            // 1.0/0 yields positive infinity and 0.0/0 yields NaN, and both produce a null
            // FloatData.
            bool isNull = double.IsNaN( value ) || double.IsInfinity( value );
            return new FloatData( value , isNull );
        }

        /// <summary> 进行运算获得结果 </summary>
        /// <param name="data1">第一个操作数</param>
        /// <param name="data2">第二个操作数</param>
        /// <returns>运算的结果</returns>
        public override AbstractData getResult(AbstractData data1, AbstractData data2) {
            // A null reference is rejected before any type dispatch; a data value whose isNull is
            // set is a different case and is passed through below.
            if (data1 == null || data2 == null) {
                throw new ArgumentException("除法的两个操作数都不能为空");
            }
            AbstractData returnResult;
            try {
                // Dispatch is on data1's type, then on data2's. In each numeric pair a null
                // operand becomes the result, either as is or after convertTo, and only two
                // non-null operands are divided.
                switch (data1.dataType) {
                    case DataType.INT:
                        switch (data2.dataType) {
                            case DataType.STRING:
                                throw new DataTypeError();
                            case DataType.INT:
                                if (data1.isNull) {
                                    returnResult = data1;
                                } else if (data2.isNull) {
                                    returnResult = data2;
                                } else {
                                    // Dividing by a float avoids integer truncation, and a zero
                                    // divisor gives a null result.
                                    returnResult = GetFloat( data1.AsFloat / data2.AsInt );
                                }
                                break;
                            case DataType.CURRENCY:
                                if (data1.isNull) {
                                    // A null INT dividend is converted to CURRENCY, so the null
                                    // result carries the CURRENCY type of this pair.
                                    returnResult = data1.convertTo( DataType.CURRENCY );
                                } else if (data2.isNull) {
                                    returnResult = data2;
                                } else {
                                    // Both operands are read as currency amounts before dividing,
                                    // so the INT dividend is widened to CURRENCY first.
                                    returnResult = new CurrencyData( data1.AsCurrency / data2.AsCurrency );
                                }
                                break;
                            case DataType.FLOAT:
                                // With a FLOAT divisor the divisor's nullness is tested first, so
                                // when both are null the FLOAT null data2 is returned.
                                if (data2.isNull) {
                                    returnResult = data2;
                                } else if (data1.isNull) {
                                    returnResult = data1.convertTo( DataType.FLOAT );
                                }else {                                    
                                    returnResult = GetFloat( data1.AsFloat / data2.AsFloat );
                                }
                                break;
                            default:
                                throw new DataTypeError();
                        }
                        break;
                    case DataType.CURRENCY:
                        switch (data2.dataType) {
                            case DataType.STRING:
                                throw new DataTypeError();
                            case DataType.INT:
                                if (data1.isNull) {
                                    returnResult = data1;
                                } else if (data2.isNull) {
                                    // A null INT divisor is converted to CURRENCY, the result type
                                    // of CURRENCY divided by INT.
                                    returnResult = data2.convertTo( DataType.CURRENCY );
                                } else {
                                    // This division goes through AsCurrency rather than GetFloat,
                                    // so a zero divisor is not mapped to NaN or infinity here. Any
                                    // ArithmeticException it raises is caught below.
                                    returnResult = new CurrencyData( data1.AsCurrency / data2.AsCurrency );
                                }
                                break;
                            case DataType.CURRENCY:
                                if (data1.isNull) {
                                    returnResult = data1;
                                } else if (data2.isNull) {
                                    returnResult = data2;
                                } else {
                                    returnResult = new CurrencyData( data1.AsCurrency / data2.AsCurrency );
                                }
                                break;
                            case DataType.FLOAT:
                                if (data2.isNull) {
                                    returnResult = data2;
                                } else if (data1.isNull) {
                                    returnResult = data1.convertTo( DataType.FLOAT );
                                }else {                                    
                                    returnResult = GetFloat( data1.AsFloat / data2.AsFloat );
                                }
                                break;
                            default:
                                throw new DataTypeError();
                        }
                        break;
                    case DataType.FLOAT:
                        switch (data2.dataType) {
                            case DataType.STRING:
                                throw new DataTypeError();
                            case DataType.INT:
                                if (data1.isNull) {
                                    returnResult = data1;
                                } else if (data2.isNull) {
                                    // The null INT divisor is converted to FLOAT to match the
                                    // FLOAT result of this pair.
                                    returnResult = data2.convertTo( DataType.FLOAT );
                                }else {                                    
                                    returnResult = GetFloat( data1.AsFloat / data2.AsFloat );
                                }
                                break;
                            case DataType.CURRENCY:
                                if (data1.isNull) {
                                    returnResult = data1;
                                } else if (data2.isNull) {
                                    returnResult = data2.convertTo( DataType.FLOAT );
                                }else {                                    
                                    returnResult = GetFloat( data1.AsFloat / data2.AsFloat );
                                }
                                break;
                            case DataType.FLOAT:
                                if (data1.isNull) {
                                    returnResult = data1;
                                } else if (data2.isNull) {
                                    returnResult = data2;
                                }else {                                    
                                    returnResult = GetFloat( data1.AsFloat / data2.AsFloat );
                                }
                                break;
                            default:
                                throw new DataTypeError();
                        } 
                        break;
                    case DataType.STRING:
                        throw new DataTypeError();
                    default:
                        throw new DataTypeError();
                }
            } catch (ArithmeticException) {
                // An ArithmeticException from any branch yields the null value of the type
                // getResultType gives for the pair, such as a null CURRENCY for CURRENCY/CURRENCY.
                returnResult = AbstractData.getNullValue(this.getResultType(data1.dataType, data2.dataType));
            }
            return returnResult;
        }

        public override bool canConvertToSQL(int databaseType) {
            return true;
        }

        public override bool canConvertToJS() {
            return false;
        }

        public override void generateSQLExpression(int databaseType, System.Text.StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, Node operand1, Node operand2) {
            // Builds (CASE WHEN (b) = 0 THEN 0 ELSE (a / b) END) for a / b, so a zero divisor
            // gives 0 in SQL. The divisor in the test is generated with useNvlCalc true and the
            // one in the quotient with false, while the dividend uses the caller's setting.
            sqlBuffer.Append("(CASE WHEN (");
            operand2.generateSQLExpression(databaseType, sqlBuffer, true, isAssign);
            sqlBuffer.Append(") = 0 THEN 0 ELSE (");
            operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(" / ");
            operand2.generateSQLExpression(databaseType, sqlBuffer, false, isAssign);
            sqlBuffer.Append(") END)");
        }

        public override void generateSQLIsNull(int databaseType, System.Text.StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2) {
            // The SQL null test is true when either operand's null test is true, the same rule
            // that JavaIsNullSign expresses for Java.
            sqlBuffer.Append('(');
            operand1.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(" OR ");
            operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            sqlBuffer.Append(')');
        }
    }
}
