/*
 * Implements equality for the expression language in two ways: it evaluates typed data values at
 * run time, and it writes an equivalent SQL fragment. getResult dispatches on the left data type
 * and then the right one. Numeric pairs that involve FLOAT go to the tolerance-based DoubleEqual,
 * most other pairs go to compareTo, and any unlisted pairing returns ErrorData.ERROR. The
 * tolerance helpers share the AllowDiffers table, and the global CompareOptions.CompareNullAsZero
 * switch decides whether null status is settled before numbers are compared. SQL generation turns
 * comparisons with a constant null or empty string into IS NULL tests, and
 * GenerateCompareIsNullSQL writes the condition under which the comparison itself is null. Equal1
 * is the same operator spelled "=".
 */
using System;
using System.Text;
using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.util;
using CaltaFen.JavaLib.Util;
using com.miletra.expression.tosql;

namespace com.miletra.expression.operators
{
    /// <summary>
    /// “等于”操作符的实现（e1 == e2）.
    /// </summary>
    public class Equal : CompareOperator
    {

        /// <summary>
        /// 构造方法.
        /// </summary>
        public Equal()
        {
            this.sign = "==";
            this.title = "等于";
        }

        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType { get { return "Equal"; } }

        /// <summary>
        /// Equal1 does not override this, so both spellings report "==" here.
        /// </summary>
        public override string JavaSign
        {
            get { return "=="; }
        }

        /// <summary>
        /// 根据给出的容忍度进行浮点数相等的比较.
        /// </summary>
        /// <param name="d1">用于比较的第一个浮点数.</param>
        /// <param name="d2">用于比较的第二个浮点数.</param>
        /// <param name="maxRange">d1和d2的最大范围.</param>
        /// <returns>相等返回真，不相等返回假.</returns>
        public static BoolData DoubleEqual(AbstractData d1, AbstractData d2, double maxRange)
        {
            // When nulls are not treated as zero, null status decides first: one null side gives
            // FALSE, and two null sides give TRUE without reading any number. When the switch is
            // on, these checks are skipped and the AsFloat values are compared directly.
            if (!CompareOptions.CompareNullAsZero)
            {
                //比较前需要判断可否进行null比较
                if (d1.isNull != d2.isNull)
                {
                    return BoolData.FALSE;
                }
                if (d1.isNull)
                {
                    return BoolData.TRUE;
                }
            }

            // 最大范围和d1、d2不一样，绝对比较可能出现判断问题，这种情况，计算误差会被放大
            // 对于大范围的判断需要引入浮点数相对误差，而不是单一绝对误差
            if (!DoubleEqual(d1.AsFloat, d2.AsFloat, maxRange))
            {
                // Reached when the difference is not below the tolerance, which the range-based
                // overload picks from maxRange rather than from the size of d1 and d2.
                return BoolData.FALSE;
            }
            return BoolData.TRUE;
        }

        /// <summary>
        /// Tolerance table indexed by exp = (int)(4 + log10(magnitude)). Entries 0 to 16 are 4.5 ×
        /// 10^(i−17), index 17 is 5.0, and indices 18 to 21 are 4.5 × 10^(i−16). A magnitude
        /// between 1 and 10 lands on index 4 (4.5e-14), and a magnitude around 1000 lands on index
        /// 7 (4.5e-10). Exponents outside 0..21 never read the table; callers fall back to
        /// 10^(exp−14).
        /// </summary>
        private static readonly double[] AllowDiffers = new double[] {
            0.000000000000000045,  // 10^-17
            0.00000000000000045,  // 10^-16
            0.0000000000000045, // 10^-15
            0.000000000000045, // 10^-14
            0.00000000000045, // 10^-13
            0.0000000000045, // 10^-12
            0.000000000045, // 10^-11
            0.00000000045, // 10^-10
            0.0000000045, // 10^-9
            0.000000045, // 10^-8
            0.00000045, // 10^-7
            0.0000045, // 10^-6
            0.000045,
            0.00045,
            0.0045,
            0.045,
            0.45,
            5.0, //10e0
            450.0,  //10e1
            4500.0,  //10e2
            45000,  //10e3
            450000 }; //10e4


        /// <summary>
        /// 根据给出的容忍度进行浮点数相等的比较.
        /// </summary>
        /// <param name="d1">用于比较的第一个浮点数.</param>
        /// <param name="d2">用于比较的第二个浮点数.</param>
        /// <returns>相等返回真，不相等返回假.</returns>
        public static bool DoubleEqual(double d1, double d2)
        {
            double diff = Math.Abs(d1 - d2);
            // The exponent comes from the larger absolute operand, so the tolerance scales with
            // the values themselves, and the int cast truncates toward zero. Example: 123.4 and
            // 123.40000000001 give 4 + log10(123.4) ≈ 6.09, so exp is 6 and the tolerance is
            // 4.5e-11; a difference near 1e-11 counts as equal. A magnitude of 2e-5 gives −0.699,
            // which truncates to 0 and uses index 0.
            int exp = (int)(4 + Math.Log10(Math.Max(Math.Abs(d1), Math.Abs(d2))));
            // Outside the table the tolerance is 10^(exp−14). For example, exp −2 (magnitude near
            // 1e-6) gives 1e-16, and exp 25 (magnitude near 1e21) gives 1e11.
            double allowDelta = (exp >= 0 && exp < AllowDiffers.Length) ? AllowDiffers[exp] : Math.Pow(10, (exp - 14));

            // The test is strict less-than, so a difference exactly equal to the tolerance counts
            // as unequal.
            return diff < allowDelta;
        }

        /// <summary>
        /// 根据给出的容忍度进行浮点数相等的比较.
        /// </summary>
        /// <param name="d1">用于比较的第一个浮点数.</param>
        /// <param name="d2">用于比较的第二个浮点数.</param>
        /// <param name="maxRange">表达式的范围.</param>
        /// <returns>相等返回真，不相等返回假.</returns>
        public static bool DoubleEqual(double d1, double d2, double maxRange)
        {
            double diff = Math.Abs(d1 - d2);
            // Unlike the two-argument overload, the exponent comes from maxRange, so every pair
            // compared under the same range shares one tolerance. For example, maxRange 1000 gives
            // exp 7 and a tolerance of 4.5e-10 even for operands near 1.
            int exp = (int)(4 + Math.Log10(maxRange));
            double allowDelta = (exp >= 0 && exp < AllowDiffers.Length) ? AllowDiffers[exp] : Math.Pow(10, (exp - 14));
            return diff < allowDelta;
        }

        /// <summary>
        /// 根据给出的容忍度对两个浮点数进行比较.
        /// </summary>
        /// <param name="d1">用于比较的第一个浮点数.</param>
        /// <param name="d2">用于比较的第二个浮点数.</param>
        /// <param name="maxRange">表达式的范围.</param>
        /// <returns>如果相等返回0，如果d1大于d2返回正数，否则返回负数.</returns>
        public static int DoubleCompare(AbstractData d1, AbstractData d2, double maxRange)
        {
            // Only an unequal null status short-circuits, and the null side orders lower. Two
            // nulls, or any nulls when CompareNullAsZero is on, fall through to a numeric
            // comparison of AsFloat. DoubleEqual, by contrast, returns TRUE for two nulls.
            if (!CompareOptions.CompareNullAsZero && d1.isNull != d2.isNull)
            {
                //比较前需要判断可否进行null比较
                return d1.isNull ? -1 : 1;
            }

            return DoubleCompare(d1.AsFloat, d2.AsFloat, maxRange);
        }

        /// <summary>
        /// 根据给出的容忍度对两个浮点数进行比较.
        /// </summary>
        /// <param name="d1">用于比较的第一个浮点数.</param>
        /// <param name="d2">用于比较的第二个浮点数.</param>
        /// <param name="maxRange">表达式的范围.</param>
        /// <returns>如果相等返回0，如果d1大于d2返回正数，否则返回负数.</returns>
        public static int DoubleCompare(double d1, double d2, double maxRange)
        {
            // The sign of the difference is kept so that, once it fails the tolerance test, it can
            // order the operands.
            double diff = d1 - d2;
            int exp = (int)(4 + Math.Log10(maxRange));
            double allowDelta = (exp >= 0 && exp < AllowDiffers.Length) ? AllowDiffers[exp] : Math.Pow(10, (exp - 14));
            // Example: maxRange 1000 gives a tolerance of 4.5e-10. d1 5 and d2 5.0000000001 differ
            // by about −1e-10 and return 0, while d1 5 and d2 5.001 return −1.
            if (Math.Abs(diff) < allowDelta)
            {
                return 0;
            }
            return diff > 0 ? 1 : -1;
        }

        /// <summary>
        /// “等于”计算.
        /// </summary>
        /// <param name="data1">“等于”左端的数据.</param>
        /// <param name="data2">“等于”右端的数据.</param>
        /// <param name="maxRange">对浮点数进行比较是需要使用的参数，一般为表达式的范围.</param>
        /// <returns>运算的结果.</returns>
        public override AbstractData getResult(AbstractData data1, AbstractData data2, 
            double maxRange)
        {
            // Only missing references throw; data objects whose isNull is set go through the type
            // dispatch below.
            if (data1 == null || data2 == null)
            {
                throw new ArgumentException("相等比较的两个操作数都不能为空");
            }

            int dataType2 = data2.dataType;
            int dataType1 = data1.dataType;
            // Dispatch is by left type first, so pairs are not treated symmetrically. FLOAT ==
            // STRING goes through DoubleEqual with AsFloat, while STRING == FLOAT goes through
            // compareTo. Pairings such as INT with BOOL or DATE are not listed and fall out to
            // ErrorData.ERROR.
            switch (dataType1)
            {
                case DataType.BOOL:
                    {
                        switch (dataType2)
                        {
                            case DataType.STRING:
                            case DataType.BOOL:
                                if (data1.compareTo(data2) != 0)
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
                    {
                        switch (dataType2)
                        {
                            case DataType.FLOAT:
                                // Integer against float uses the tolerance comparison under
                                // maxRange, so both sides are read with AsFloat.
                                return DoubleEqual(data1, data2, maxRange);
                            case DataType.STRING:
                            case DataType.INT:
                            case DataType.CURRENCY:
                                // When nulls count as zero and the left side reads 0 as an
                                // integer, compareTo is skipped. The answer then depends only on
                                // whether the right side's AsInt is 0.
                                if (CompareOptions.CompareNullAsZero && data1.AsInt == 0)
                                {
                                    if (data2.AsInt != 0)
                                    {
                                        return BoolData.FALSE;
                                    }
                                    return BoolData.TRUE;
                                }
                                if (data1.compareTo(data2) != 0)
                                {
                                    return BoolData.FALSE;
                                }
                                return BoolData.TRUE;
                            default:
                                break;
                        }
                        break;
                    }
                case DataType.CURRENCY:
                    {
                        switch (dataType2)
                        {
                            case DataType.FLOAT:
                                return DoubleEqual(data1, data2, maxRange);
                            case DataType.STRING:
                            case DataType.INT:
                            case DataType.CURRENCY:
                                // This applies the INT branch's zero rule, but reads both sides
                                // through AsCurrency.
                                if (CompareOptions.CompareNullAsZero && data1.AsCurrency == 0)
                                {
                                    if (data2.AsCurrency != 0)
                                    {
                                        return BoolData.FALSE;
                                    }
                                    return BoolData.TRUE;
                                }
                                if (data1.compareTo(data2) != 0)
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
                                // A float on the left takes the tolerance path against every
                                // listed right type, including STRING, which is then read with
                                // AsFloat.
                                return DoubleEqual(data1, data2, maxRange);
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
                                // DATE and DATETIME are accepted in either combination, and also
                                // with STRING; how they match is left to compareTo.
                                if (data1.compareTo(data2) != 0)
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
                                // A string on the left is compared with compareTo against every
                                // listed type; OBJECT on the right is not listed and yields ERROR.
                                if (data1.compareTo(data2) != 0)
                                {
                                    return BoolData.FALSE;
                                }
                                return BoolData.TRUE;
                            default:
                                break;
                        }
                        break;
                    }

                case DataType.OBJECT:
                    {
                        switch (dataType2)
                        {
                            case DataType.OBJECT:
                                {
                                    object o1 = data1.AsObject;
                                    object o2 = data2.AsObject;
                                    // This is the static object.Equals: two null objects are
                                    // equal, one null object is unequal, and otherwise the left
                                    // object's Equals decides.
                                    if (!Equals(o1, o2))
                                        return BoolData.FALSE;
                                    return BoolData.TRUE;
                                }
                        }
                        break;
                    }
            }
            // Every type pairing not listed above ends here, so the caller receives an error value
            // rather than an exception.
            return ErrorData.ERROR;
        }

        /// <summary>
        /// 是否是“==”.
        /// </summary>
        /// <returns>“==”true,其他false.</returns>
        public override bool isEqual()
        {
            // Equal1 inherits this, so both spellings answer true.
            return true;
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
            return true;
        }

        /// <summary>
        /// 生成<see cref="operand1"/>比较运算符<see cref="operand2"/>的SQL表达式，并写入缓冲区.
        /// </summary>
        /// <param name="databaseType">数据库类型.</param>
        /// <param name="sqlBuffer">字符串缓冲区.</param>
        /// <param name="useNvlCalc">是否是用NVL运算判断null值的判定结果</param>
        /// <param name="isAssign">能否将空字符串视为Null</param>
        /// <param name="operand1">左端子表达式.</param>
        /// <param name="operand2">右端子表达式.</param>
        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, Node operand1, Node operand2)
        {
            // Comparing with NULL in SQL never yields true, so a constant null or empty-string
            // operand becomes an IS NULL test on the other operand. Operand1 is checked first, so
            // if both operands are such constants, only this branch runs.
            if (operand1 is StaticDataNode)
            {
                if (operand1.GetResult(null).isNull || operand1.GetResult(null).Equals(StringData.EMPTY))
                {

                    // Oracle stores the empty string as NULL, so IS NULL alone suffices there.
                    // Other databases also need an = '' test, which gives "(x IS NULL OR x = '')"
                    // for "" == x.
                    bool isEmptyString = operand1.GetResult(null).Equals(StringData.EMPTY);
                    if (isEmptyString)
                    {
                        if (databaseType != DatabaseType.TYPE_ORACLE)
                        {
                            sqlBuffer.Append("(");
                        }
                    }

                    // The IS NULL operand is always written with useNvlCalc false, while the = ''
                    // operand below passes on the caller's flag.
                    operand2.generateSQLExpression(databaseType, sqlBuffer, false, isAssign);
                    sqlBuffer.Append(" IS NULL");
                    if (isEmptyString)
                    {
                        if (databaseType != DatabaseType.TYPE_ORACLE)
                        {
                            sqlBuffer.Append(" OR ");
                            operand2.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                            sqlBuffer.Append(" = '')");
                        }
                    }
                    return;
                }
            }
            if (operand2 is StaticDataNode)
            {
                if (operand2.GetResult(null).isNull || operand2.GetResult(null).Equals(StringData.EMPTY))
                {

                    // This mirrors the operand1 branch with the roles swapped; x == "" on a
                    // non-Oracle database writes "(x IS NULL OR x = '')".
                    bool isEmptyString = operand2.GetResult(null).Equals(StringData.EMPTY);
                    if (isEmptyString)
                    {
                        if (databaseType != DatabaseType.TYPE_ORACLE)
                        {
                            sqlBuffer.Append("(");
                        }
                    }
                    operand1.generateSQLExpression(databaseType, sqlBuffer, false, isAssign);
                    sqlBuffer.Append(" IS NULL");
                    if (isEmptyString)
                    {
                        if (databaseType != DatabaseType.TYPE_ORACLE)
                        {
                            sqlBuffer.Append(" OR ");
                            operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                            sqlBuffer.Append(" = '')");
                        }
                    }
                    return;
                }
            }

            // In the general case both sides are written with the caller's flags and joined by
            // plain SQL equality.
            operand1.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
            sqlBuffer.Append(" = ");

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
            GenerateCompareIsNullSQL(databaseType, sqlBuffer, fixNvlCalcNull, operand1, operand2);
        }

        /// <summary>
        /// Writes the SQL condition under which the comparison result is null. An operand with no
        /// dynamic data is evaluated here with GetResult(null), and a null or empty-string value
        /// counts as null.
        /// </summary>
        public static void GenerateCompareIsNullSQL(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, Node operand1, Node operand2)
        {
            bool canOperand1Null = !operand1.ContainsDynamicData;
            bool canOperand2Null = !operand2.ContainsDynamicData;

            bool operand1Null = false;
            if (canOperand1Null)
            {
                AbstractData op1 = operand1.GetResult(null);
                operand1Null = (op1.isNull || op1.Equals(StringData.EMPTY));
            }

            bool operand2Null = false;
            if (canOperand2Null)
            {
                AbstractData op2 = operand2.GetResult(null);
                operand2Null = (op2.isNull || op2.Equals(StringData.EMPTY));
            }

            if (canOperand1Null)
            {
                if (canOperand2Null)
                {
                    // With both operands constant the answer is known now: TRUE when exactly one
                    // side is null-like. So 5 == null writes TRUE, and null == "" writes FALSE.
                    StaticDataNode.WriteSQLConstValue(databaseType, sqlBuffer, (operand1Null != operand2Null) ? BoolData.TRUE : BoolData.FALSE);
                    return;
                }
                else
                {
                    // With one constant side, a null-like constant makes the result null when the
                    // other side is not null, hence NOT(other IS NULL). A constant that holds a
                    // value makes the result null exactly when the other side is null.
                    if (operand1Null)
                        sqlBuffer.Append("NOT (");
                    operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
                    if (operand1Null)
                        sqlBuffer.Append(")");
                    return;
                }
            }
            else if (canOperand2Null)
            {
                if (operand2Null)
                    sqlBuffer.Append("NOT (");
                // This mirrors the branch above with operand2 as the constant side.
                operand1.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
                if (operand2Null)
                    sqlBuffer.Append(")");
                return;
            }

            // This form counts the non-null operands with CASE expressions and yields null when
            // that count is 1, meaning exactly one side is null. It follows the one-side rule
            // used in the constant branches above.
            if (fixNvlCalcNull)
            {
                sqlBuffer.Append("(");

                sqlBuffer.Append("(CASE WHEN");
                operand1.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
                sqlBuffer.Append(" THEN 0 ELSE 1 END)");
                sqlBuffer.Append(" + ");
                sqlBuffer.Append("(CASE WHEN");
                operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
                sqlBuffer.Append(" THEN 0 ELSE 1 END)");

                sqlBuffer.Append("=1)");
            }
            else
            {
                // Without fixNvlCalcNull, the comparison is treated as null when either side is
                // null.
                sqlBuffer.Append("(");
                operand1.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
                sqlBuffer.Append(" OR ");
                operand2.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
                sqlBuffer.Append(")");
            }
        }

    }

    /// <summary>
    /// “等于”操作符的实现（<![CDATA[ e1 = e2 ]]>.
    /// </summary>
    public sealed class Equal1 : Equal
    {
        /// <summary>
        /// 构造方法.
        /// </summary>
        public Equal1()
        {
            // This runs after the Equal constructor and replaces its sign, and JsType differs as
            // well. Evaluation, SQL generation and JavaSign are inherited unchanged.
            this.sign = "=";
            this.title = "等于";
        }

        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType { get { return "Equal1"; } }
    }
}
