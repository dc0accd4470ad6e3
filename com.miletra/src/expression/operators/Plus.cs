/*
 * Implements the "+" operator of the expression engine. It predicts the result type of a pair of
 * operand types, computes the sum or concatenation of two runtime values, and writes SQL for it.
 * getResultType and getResult follow the same type table, so an evaluated value has the type that
 * was predicted. In getResult a value whose isNull flag is set is skipped in favour of the other
 * operand. generateSQLExpression and generateSQLIsNull build SQL text by calling back into the
 * operand nodes, and both write into a caller-supplied StringBuilder.
 */
using System;
using System.Collections.Generic;
using System.Text;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.functions.str;
using CaltaFen.JavaLib.Util;
using com.miletra.expression.tosql;

namespace com.miletra.expression.operators {
    /**
     * 加法运算
     *
     * @since 2005-3-4
     */
    public class Plus : Operator {
        /// <summary>
        /// Sets the inherited fields that give the operator its symbol, its display title and its
        /// precedence value of 60.
        /// </summary>
        public Plus() {
            sign = "+";
            title = "加上";
            priority = 60;
        }

        /// <summary>
        /// "&amp;&amp;" joins the operands' null checks, so the whole expression counts as null
        /// only when both sides are null, as in getResult.
        /// </summary>
        public override string JavaIsNullSign {
            get { return "&&"; }
        }

        /// <summary>
        /// The JavaScript object name is the fixed text "Plus", and this property carries the
        /// JsConstruct attribute with the arguments shown.
        /// </summary>
        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType {
            get { return "Plus";}
        }

    	/// <summary>
    	/// Hands this operator instance and all arguments to ConvertToJs.GenerateJavaScriptObj and
    	/// adds nothing of its own.
    	/// </summary>
    	public override void GenerateJavaScriptObj(StringBuilder objStringBuilder, String varName, List<ConstructParamValue> constructParams, JsObjNameGenerator objName)
        {
            ConvertToJs.GenerateJavaScriptObj(this, objStringBuilder, varName, constructParams, objName);
        }

        /// <summary>
        /// Numbers widen in the order int, decimal, float, and a string on either side turns the
        /// result into a string. For example, decimal+int gives decimal, float+decimal gives float
        /// and int+string gives string. Date and time combine only with a string. Any pair not
        /// matched, such as int+date, date+int or anything with boolean, falls through to
        /// DATATYPE_ERROR.
        /// </summary>
        public override int getResultType(int data1Type , int data2Type){
            switch (data1Type){
                case DataTypes.DATATYPE_INT:
                    switch (data2Type){
                        case DataTypes.DATATYPE_INT:
                        case DataTypes.DATATYPE_DECIMAL:
                        case DataTypes.DATATYPE_FLOAT:
                            // int with another number takes the other type, so int+decimal is
                            // decimal and int+float is float.
                            return data2Type;
                        case DataTypes.DATATYPE_STRING:
                            return data2Type;
                    }
                    // Int with date, time, boolean, binary or error leaves the inner switch and
                    // ends at the ERROR return.
                    break;
                case DataTypes.DATATYPE_DECIMAL:
                    switch (data2Type){
                        case DataTypes.DATATYPE_INT:
                            // The left decimal is wider than int, so the result stays decimal
                            // rather than taking the right side's type.
                            return DataTypes.DATATYPE_DECIMAL;
                        case DataTypes.DATATYPE_DECIMAL:
                        case DataTypes.DATATYPE_FLOAT:
                            return data2Type;
                        case DataTypes.DATATYPE_STRING:
                            return data2Type;
                    }
                    break;
                case DataTypes.DATATYPE_FLOAT:
                    switch (data2Type){
                        case DataTypes.DATATYPE_INT:
                        case DataTypes.DATATYPE_DECIMAL:
                        case DataTypes.DATATYPE_FLOAT:
                            return DataTypes.DATATYPE_FLOAT;
                        case DataTypes.DATATYPE_STRING:
                            return data2Type;
                    }
                    break;
                // A date or time is only valid with a string on the right; the result is the
                // string form, e.g. date+int is ERROR.
                case DataTypes.DATATYPE_DATE:
                case DataTypes.DATATYPE_TIME:
                    if (data2Type == DataTypes.DATATYPE_STRING) {
                        return DataTypes.DATATYPE_STRING;
                    }
                    break;
                case DataTypes.DATATYPE_STRING:
                    switch (data2Type) {
                        case DataTypes.DATATYPE_INT:
                        case DataTypes.DATATYPE_DECIMAL:
                        case DataTypes.DATATYPE_FLOAT:
                        case DataTypes.DATATYPE_STRING:
                        case DataTypes.DATATYPE_DATE:
                        case DataTypes.DATATYPE_TIME:
                            // Any string side makes the result a string, except string with
                            // boolean or binary.
                            return data1Type;
                    }
                    break;
                // Listed explicitly, but these reach the same ERROR return as codes that match no
                // case.
                case DataTypes.DATATYPE_ERROR:
                case DataTypes.DATATYPE_BOOLEAN:
                case DataTypes.DATATYPE_BINARY:
                    break;
            }
            return DataTypes.DATATYPE_ERROR;
        }

        /// <summary>
        /// A null reference throws ArgumentException, while a data object whose isNull is set is a
        /// null value handled case by case below. In each branch, when exactly one side is null,
        /// the other side is returned and converted to the type getResultType predicts. When both
        /// are null, the side that is checked last is returned, and the order of checks makes it
        /// the one already of the result type.
        /// </summary>
        public sealed override AbstractData getResult(AbstractData data1, AbstractData data2){
            if (data1 == null || data2 == null){
                throw new ArgumentException("加法的两个操作数都不能为空");
            }
            switch (data1.dataType){
                case DataTypes.DATATYPE_INT:
                    switch (data2.dataType){
                        case DataTypes.DATATYPE_INT:
                            // A null operand is ignored rather than propagating: null + 5 gives 5,
                            // and the surviving side is converted to the wider type where needed.
                            if(data1.isNull){
                                return data2;
                            }
                            // Reached only when data1 is not null, so a null right side returns
                            // the left int unchanged.
                            if(data2.isNull){
                                return data1;
                            } 
                            return new IntData(data1.AsInt + data2.AsInt);
                        case DataTypes.DATATYPE_DECIMAL:
                            if(data1.isNull){
                            	return data2;
                            }
                            if(data2.isNull){
                            	// A non-null int is converted to decimal, so the returned type
                            	// still matches getResultType's decimal for int+decimal.
                            	return data1.convertTo(DataTypes.DATATYPE_DECIMAL);
                            }
                            // int+decimal is summed as currency, so the int is carried as a
                            // currency value.
                            return new CurrencyData(data1.AsCurrency + data2.AsCurrency);
                        case DataTypes.DATATYPE_FLOAT:
                            if(data1.isNull){
                            	return data2;
                            }
                            if(data2.isNull){
                            	return data1.convertTo(DataTypes.DATATYPE_FLOAT);
                            }
                            // Both sides are read as floats before adding, so the int is promoted.
                            return new FloatData(data1.AsFloat + data2.AsFloat);
                        case DataTypes.DATATYPE_STRING:
                            if(data1.isNull){
                            	return data2;
                            }
                            // If data1 is also null, the data1 check above has already returned
                            // the null string data2, so the result is still a string.
                            if(data2.isNull){
                            	// With a null right side a non-string left is still turned into
                            	// its string form, so the result type stays string.
                            	return new StringData(data1.AsString);
                            }
                            // Concatenates the AsString form of the int with the string's text, so
                            // the number's text comes first.
                            return new StringData(data1.AsString + data2.AsString);
                    }
                    break;
                case DataTypes.DATATYPE_DECIMAL:
                    switch (data2.dataType) {
                        case DataTypes.DATATYPE_INT:
                            // data2 is checked first here, so when both are null the result is
                            // data1, the null decimal, rather than the narrower int.
                            if(data2.isNull){
                            	return data1;
                            }
                            if(data1.isNull){
                            	// Only data1 is null, so the int must be widened to decimal to
                            	// keep the predicted type.
                            	return data2.convertTo(DataTypes.DATATYPE_DECIMAL);
                            }
                            return new CurrencyData(data1.AsCurrency + data2.AsCurrency);
                        case DataTypes.DATATYPE_DECIMAL:
                            if(data1.isNull){
                            	return data2;
                            }
                            if(data2.isNull){
                            	return data1;
                            }
                            return new CurrencyData(data1.AsCurrency + data2.AsCurrency);
                        case DataTypes.DATATYPE_FLOAT:
                            if(data1.isNull){
                            	return data2;
                            }
                            if(data2.isNull){
                            	// A non-null decimal with a null float is converted so the result
                            	// is a float.
                            	return data1.convertTo(DataTypes.DATATYPE_FLOAT);
                            }
                            return new FloatData(data1.AsFloat + data2.AsFloat);
                        case DataTypes.DATATYPE_STRING:
                            if(data1.isNull){
                            	return data2;
                            }
                            if(data2.isNull) {
                            	return new StringData(data1.AsString);
                            }
                            return new StringData(data1.AsString + data2.AsString);
                    }
                    break;
                case DataTypes.DATATYPE_FLOAT:
                    switch (data2.dataType){
                        case DataTypes.DATATYPE_INT:
                            // Checking data2 first means both null returns the float side, e.g.
                            // null float + null int gives the null float.
                            if(data2.isNull){
                            	return data1;
                            }
                            if(data1.isNull){
                            	return data2.convertTo(DataTypes.DATATYPE_FLOAT);
                            }
                            return new FloatData(data1.AsFloat + data2.AsFloat);
                        case DataTypes.DATATYPE_DECIMAL:
                            if(data2.isNull){
                            	return data1;
                            }
                            if(data1.isNull){
                            	// The decimal is converted to float when the float side is null.
                            	return data2.convertTo(DataTypes.DATATYPE_FLOAT);
                            }
                            return new FloatData(data1.AsFloat + data2.AsFloat);
                        case DataTypes.DATATYPE_FLOAT:
                            if(data2.isNull){
                            	return data1;
                            }
                            if(data1.isNull){
                            	return data2;
                            }
                            return new FloatData(data1.AsFloat + data2.AsFloat);
                        case DataTypes.DATATYPE_STRING:
                            if(data1.isNull){
                            	return data2;
                            }
                            if(data2.isNull){
                            	return new StringData(data1.AsString);
                            }
                            return new StringData(data1.AsString + data2.AsString);
                    }
                    break;
                case DataTypes.DATATYPE_DATE:
                case DataTypes.DATATYPE_TIME:
                    // The left date or time is turned into its AsString text and joined with the
                    // string; a null string returns that text alone.
                    if (data2.dataType == DataTypes.DATATYPE_STRING) {
                        if(data1.isNull){
                            return data2;
                        }
                        if(data2.isNull){
                            return new StringData(data1.AsString);
                        }
                        return new StringData(data1.AsString + data2.AsString);
                    }
                    break;
                case DataTypes.DATATYPE_STRING:
                    switch (data2.dataType) {
                        case DataTypes.DATATYPE_INT:
                        case DataTypes.DATATYPE_DECIMAL:
                        case DataTypes.DATATYPE_FLOAT:
                        case DataTypes.DATATYPE_STRING:
                        case DataTypes.DATATYPE_DATE:
                        case DataTypes.DATATYPE_TIME:
                            // Checking data2 first means both null returns data1, which is already
                            // a string.
                            if(data2.isNull){
                                return data1;
                            }
                            if(data1.isNull){
                                // A non-string right side is wrapped in StringData, so a null
                                // string plus 5 gives a string, not an int.
                                return data2.dataType == DataTypes.DATATYPE_STRING ? data2 : new StringData(data2.AsString);
                            }
                            // Every listed right-hand type is joined by its AsString text, e.g. a
                            // string followed by the text of a date.
                            return new StringData(data1.AsString + data2.AsString);
                    }
                    break;
                case DataTypes.DATATYPE_ERROR:
                case DataTypes.DATATYPE_BOOLEAN:
                case DataTypes.DATATYPE_BINARY:
                    break;
            }
            // Any pair not handled above, including booleans, binaries and error values, throws
            // rather than returning an error value.
            throw new DataTypeError();
        }
        
        /// <summary>
        /// Returns true for any databaseType without inspecting it.
        /// </summary>
        public override Boolean canConvertToSQL(int databaseType)
        {
            return true;
        }

        /// <summary>
        /// Reports that this operator does not convert to JavaScript, regardless of
        /// GenerateJavaScriptObj above.
        /// </summary>
        public override Boolean canConvertToJS()
        {
            return false;
        }

        /// <summary>
        /// The choice of form rests on each operand's GetResultType, not on runtime values. For
        /// example, on Oracle an int operand a plus a string operand b is written as the Str form
        /// of a, then " || ", then the SQL of b. Operands are written in order into sqlBuffer with
        /// useNvlCalc and isAssign passed through unchanged.
        /// </summary>
        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, Boolean useNvlCalc, Boolean isAssign, Node operand1, Node operand2)
        {
            // Two non-string operands emit a plain numeric "+"; any string operand switches to
            // dialect-specific concatenation.
            if (operand1.GetResultType()!=DataTypes.DATATYPE_STRING&&operand2.GetResultType()!=DataTypes.DATATYPE_STRING){
                // The numeric path adds no parentheses of its own around either operand.
                operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                sqlBuffer.Append(" + ");
                operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            }
            else {
                // MySQL joins with CONCAT(a, b) while SQL Server uses + and Oracle and DM use ||.
                if (databaseType == DbType.DB_MYSQL)
                {
                    // Opened before the first operand and closed after the second, so both sit
                    // inside one CONCAT call.
                    sqlBuffer.Append("CONCAT(");
                }
                // A non-string side is first wrapped through Str so it is cast to text before
                // joining.
                if (operand1.GetResultType() != DataTypes.DATATYPE_STRING)
                {
                    // Str.generateSTRExpression writes its own conversion of the operand, so
                    // operand1's SQL is not written separately here.
                    Str.generateSTRExpression(databaseType, sqlBuffer, useNvlCalc, isAssign, operand1);
                }
                else {
                    operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                }
                // The separator is chosen after the first operand is written, so the buffer
                // already holds that operand's text when the default case throws.
                switch (databaseType)
                {
                    case DbType.DB_SQLSERVER:
                        // SQL Server's "+" is written without spaces, unlike the numeric path's "
                        // + ".
                        sqlBuffer.Append("+");
                        break;
                    case DbType.DB_ORACLE:
                        sqlBuffer.Append(" || ");
                        break;
                    case DbType.DB_DM:
                        sqlBuffer.Append(" || ");
                        break;
                    case DbType.DB_MYSQL:
                        // For MySQL this comma separates the two CONCAT arguments rather than
                        // acting as an operator.
                        sqlBuffer.Append(", ");
                        break;
                    // Any other database type throws, even though canConvertToSQL returned true
                    // for it.
                    default:
                        throw new InvalidOperationException("常量类型不能转换成SQL");
                }
                // The right side gets the same conversion to text as the left, checked on its own
                // result type.
                if (operand2.GetResultType() != DataTypes.DATATYPE_STRING)
                {
                    Str.generateSTRExpression(databaseType, sqlBuffer, useNvlCalc, isAssign, operand2);
                }
                else {
                    operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                }
                // Closes the CONCAT opened before the first operand; the other dialects need no
                // closing text.
                if (databaseType == DbType.DB_MYSQL)
                {
                    sqlBuffer.Append(")");
                }
            }
        }

        /// <summary>
        /// Writes operand1's null test, then " AND ", then operand2's null test, with
        /// fixNvlCalcNull passed to both and no parentheses added around the pair.
        /// </summary>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, Boolean fixNvlCalcNull, Node operand1, Node operand2)
        {
            operand1.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
            // In SQL, as in generated code, the sum is null only when both operands are null.
            sqlBuffer.Append(" AND ");
            operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }
    }
    // end Plus
}
