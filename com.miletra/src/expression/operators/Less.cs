/*
 * Evaluates the less-than comparison and turns it into SQL. The structure mirrors Greater:
 * getResult switches on the left data type and then the right, and each handled pair yields TRUE
 * or FALSE. Pairs that are not handled yield ErrorData.ERROR. A FLOAT left side uses the
 * range-tolerant Equal.DoubleCompare, and the other types use compareTo. OBJECT operands are
 * refused in getResultType. The SQL text is a plain infix "<", and its null test comes from
 * Equal.GenerateCompareIsNullSQL.
 */
using System;
using System.Text;
using com.miletra.expression.data;
using com.miletra.expression.nodes;

namespace com.miletra.expression.operators
{
    /// <summary>
    /// “小于”操作符的实现（<![CDATA[ e1 < e2 ]]>）.
    /// </summary>
    public sealed class Less : CompareOperator
    {
        /// <summary>
        /// 构造方法.
        /// </summary>
        public Less()
        {
            // Only the symbol and display name differ from Greater. The fields themselves are
            // inherited.
            this.sign = "<";
            this.title = "小于";
        }

        /// <summary>
        /// 返回运算结果的类型，根据参数确定.
        /// </summary>
        /// <param name="data1Type">数据1的类型.</param>
        /// <param name="data2Type">数据2的类型.</param>
        /// <returns>返回运算结果的类型.</returns>
        public override int getResultType(int data1Type, int data2Type)
        {

            // Ordering is undefined for object values, so 127 is returned, as in Greater.
            if (data1Type == DataType.OBJECT || data2Type == DataType.OBJECT)
            {
                return DataType.NOTSUPPORT;
            }

            // Pairs without an OBJECT operand are typed by the CompareOperator base rules.
            return base.getResultType(data1Type, data2Type);
        }

        /// <summary>
        /// “小于”计算.
        /// </summary>
        /// <param name="data1">“小于”左端的数据.</param>
        /// <param name="data2">“小于”右端的数据.</param>
        /// <param name="maxRange">对浮点数进行比较是需要使用的参数，一般为表达式的范围.</param>
        /// <returns>运算的结果.</returns>
        public override AbstractData getResult(AbstractData data1, AbstractData data2, 
            double maxRange)
        {
            // Null references throw. Null values are expected as data with isNull set.
            if (data1 == null || data2 == null)
            {
                throw new ArgumentException("小于比较的两个操作数都不能为空");
            }
            int dataType2 = data2.dataType;
            int dataType1 = data1.dataType;
            // A type pair not listed in the inner switches drops out to ErrorData.ERROR at the
            // end.
            switch (dataType1)
            {
                case DataType.BOOL:
                    {
                        switch (dataType2)
                        {
                            case DataType.STRING:
                            case DataType.BOOL:
                                // A compareTo result of zero or more means not less, so equal
                                // bools give FALSE.
                                if (data1.compareTo(data2) >= 0)
                                {
                                    return BoolData.FALSE;
                                }
                                return BoolData.TRUE;
                            default:
                                break;
                        }
                        break;
                    }

                case DataType.INT:
                case DataType.CURRENCY:
                    {
                        switch (dataType2)
                        {
                            // As in Greater, a FLOAT right side still goes through exact compareTo
                            // when the left side is INT or CURRENCY.
                            case DataType.FLOAT:
                            case DataType.STRING:
                            case DataType.INT:
                            case DataType.CURRENCY:
                                // With null-as-zero, null < 0 is false because both read as 0.
                                if (CompareOptions.CompareNullAsZero &&
                                    data1.isNull && data2.AsCurrency == 0)
                                {
                                    return BoolData.FALSE;
                                }
                                // When the left side is not null, or the right is nonzero, the
                                // ordering comes from compareTo. So 0 < null still depends on how
                                // compareTo treats null.
                                if (data1.compareTo(data2) >= 0)
                                {
                                    return BoolData.FALSE;
                                }
                                return BoolData.TRUE;
                            default:
                                break;
                        }
                        break;
                    }
                case DataType.FLOAT:
                    {
                        switch (dataType2)
                        {
                            case DataType.FLOAT:
                            case DataType.STRING:
                            case DataType.INT:
                            case DataType.CURRENCY:
                                // This is the float counterpart of the rule above. It uses the range
                                // tolerance, so values that count as equal are not less.
                                if (CompareOptions.CompareNullAsZero &&
                                    data1.isNull && data2.AsFloat == 0)
                                {
                                    return BoolData.FALSE;
                                }
                                // Without null-as-zero, DoubleCompare ranks null lowest, so null <
                                // 2.5 is TRUE and 2.5 < null is FALSE. With maxRange = 500 the
                                // tolerance is 4.5e-11. Then 2.0 < 2.0 + 1e-11 yields 0, and the
                                // result is FALSE.
                                if (Equal.DoubleCompare(data1, data2, maxRange) >= 0)
                                {
                                    return BoolData.FALSE;
                                }
                                return BoolData.TRUE;
                            default:
                                break;
                        }
                        break;
                    }
                case DataType.DATE:
                case DataType.DATETIME:
                    {
                        switch (dataType2)
                        {
                            case DataType.STRING:
                            case DataType.DATE:
                            case DataType.DATETIME:
                                if (data1.compareTo(data2) >= 0)
                                {
                                    return BoolData.FALSE;
                                }
                                return BoolData.TRUE;
                            default:
                                break;
                        }
                        break;
                    }
                case DataType.STRING:
                    {
                        switch (dataType2)
                        {
                            case DataType.FLOAT:
                            case DataType.STRING:
                            case DataType.INT:
                            case DataType.BOOL:
                            case DataType.DATE:
                            case DataType.DATETIME:
                            case DataType.CURRENCY:
                                // Any listed right type is ordered by the string's compareTo, with
                                // no numeric tolerance.
                                if (data1.compareTo(data2) >= 0)
                                {
                                    return BoolData.FALSE;
                                }
                                return BoolData.TRUE;
                            default:
                                break;
                        }
                        break;
                    }
            }
            // Unsupported pairs give callers an error value, not an exception.
            return ErrorData.ERROR;
        }

        /// <summary>
        /// 判断运算符目前是否能够转换为SQL.
        /// </summary>
        /// <param name="databaseType">欲转换成的SQL语句类型.</param>
        /// <returns>如果可以转换为SQL返回真，否则返回假.</returns>
        public override bool canConvertToSQL(int databaseType)
        {
            return true;
        }

        /// <summary>
        /// 判断运算符目前是否能够转换为等效的JS脚本.
        /// </summary>
        /// <returns>如果可以转换为JS返回真，否则返回假.</returns>
        public override bool canConvertToJS()
        {
            // No JavaScript form exists, so an expression that uses < stays out of JS conversion.
            return false;
        }

        /// <summary>
        /// 生成<see cref="operand1"/>比较运算符<see cref="operand2"/>的SQL表达式，并写入缓冲区.
        /// </summary>
        /// <param name="databaseType">数据库类型.</param>
        /// <param name="sqlBuffer">字符串缓冲区.</param>
        /// <param name="useNvlCalc">是否是用NVL运算判断null值的判定结果</param>
        /// <param name="operand1">左端子表达式.</param>
        /// <param name="operand2">右端子表达式.</param>
        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, Node operand1, Node operand2)
        {
            // No IS NULL rewrite is made for a constant null or empty operand, unlike Equal. Both
            // sides get the same useNvlCalc and isAssign.
            operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(" < ");
            operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
        }

        /// <summary>
        /// 生成表达式判空的SQL表达式，并写入缓冲区.
        /// </summary>
        /// <param name="databaseType">数据库类型.</param>
        /// <param name="sqlBuffer">存储生成的SQL表达式的字符串缓冲区.</param>
        /// <param name="fixNvlCalcNull">修复Nvl判空的问题.</param>
        /// <param name="operand1">表达式左操作数.</param>
        /// <param name="operand2">表达式右操作数.</param>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2)
        {
            // The null-result rule is shared with Equal, Greater and LessEqual through this single
            // routine.
            Equal.GenerateCompareIsNullSQL(databaseType, sqlBuffer, fixNvlCalcNull, operand1, operand2);
        }
    }

  

}
