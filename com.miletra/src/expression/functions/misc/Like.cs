/*
 * Compares two values loosely and returns a boolean. callFunction evaluates both parameters, then
 * the first operand's data type picks the rule family and the second operand's type decides
 * whether that pair is accepted. Numbers use a one-percent relative tolerance, strings use a
 * two-way prefix test, booleans must be equal, and dates must be less than a day apart. The static
 * overloads apply the same numeric, date and string rules to plain values. judgeResultType accepts
 * fewer pairs than callFunction does at run time.
 */
namespace com.miletra.expression.functions.misc
{
    using com.miletra.expression.data;
    using com.miletra.expression.executors;
    using com.miletra.expression.nodes;
    using com.miletra.text;
    using com.miletra.util;
    using System;

    /// <summary>
    /// A loose equality test. The pair of data types picks the rule, and any unsupported pair gives
    /// ERROR.
    /// </summary>
    public class Like : Function
    {
        public Like() : base("LIKE", "是否相似", "其它函数")
        {
            this.Description = "检查两个数值、日期或者字符串的值是否相似";
            // callFunction reads parameters[0] as the first value and parameters[1] as the second,
            // so this registration order fixes which operand picks the rule.
            this.appendParameter("Value1", "比较值1", 0);
            this.appendParameter("Value2", "比较值2", 0);
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            // Both operands are evaluated before any type check, even when the pair then turns out
            // to be unsupported and ERROR is returned.
            AbstractData data = parameters[0].GetResult(context);
            AbstractData data2 = parameters[1].GetResult(context);
            // The outer switch picks on the first operand and the inner one on the second, so
            // order matters: a number then a string is compared numerically through AsFloat, while
            // a string then a number is compared as strings through AsString.
            int dataType = data2.dataType;
            switch (data.dataType)
            {
                case DataTypes.Float:
                case DataTypes.Int:
                case DataTypes.Currency:
                    switch (dataType)
                    {
                        case DataTypes.Float:
                        case DataTypes.String:
                        case DataTypes.Int:
                        case DataTypes.Currency:
                        {
                            // Math.Max(1.0, ...) keeps the divisor at least 1, so a zero operand
                            // cannot divide by zero. For example, 0 and 0.005 give 0.005 / 1 =
                            // 0.005, which is similar, and -100 and 100 give 200 / 100 = 2, which
                            // is not.
                            double number = data.AsFloat;
                            double number2 = data2.AsFloat;
                            // The relative difference is taken against the smaller absolute value,
                            // never less than 1. For example, 100 and 100.5 give 0.5 / 100 =
                            // 0.005, which is similar.
                            double relativeDiff = Math.Abs(number - number2) / Math.Max(1.0, Math.Min(Math.Abs(number), Math.Abs(number2)));
                            // The cutoff is 1 percent. Values near zero are compared by absolute
                            // difference below 0.01.
                            return ((relativeDiff < 0.01) ? BoolData.TRUE : BoolData.FALSE);
                        }
                    }
                    // Reached when a number meets a Bool, Date or DateTime, which falls through to
                    // the ERROR return.
                    break;

                // A string first accepts every listed second type, so the second value is turned
                // into text before the prefix test.
                case DataTypes.String:
                {
                    switch (dataType)
                    {
                        case DataTypes.Float:
                        case DataTypes.Int:
                        case DataTypes.Currency:
                        case DataTypes.String:
                        case DataTypes.Bool:
                        case DataTypes.Date:
                        case DataTypes.DateTime:
                        {
                            string data1 = data.AsString;
                            string b = data2.AsString;
                            // Two empty strings are similar, but one empty and one not are not.
                            if (StringHelper.isEmpty(data1) && StringHelper.isEmpty(b))
                            {
                                return BoolData.TRUE;
                            }
                            if (StringHelper.isEmpty(data1) || StringHelper.isEmpty(b))
                            {
                                return BoolData.FALSE;
                            }
                            // Similar when either string is a prefix of the other, with
                            // culture-sensitive case handling. For example, "abc" and "ab" are
                            // similar.
                            return data1.StartsWith(b) || b.StartsWith(data1) ? BoolData.TRUE : BoolData.FALSE;
                        }
                    }
                    break;
                }
                // A Bool first accepts only a String or a Bool second, so a Bool with a number
                // gives ERROR.
                case DataTypes.Bool:
                {
                    switch (dataType)
                    {
                        case DataTypes.String:
                        case DataTypes.Bool:
                        {
                            // Type 4 values must be exactly equal; there is no tolerance.
                            return (data.compareTo(data2) == 0) ? BoolData.TRUE : BoolData.FALSE;
                        }
                    }
                    break;
                }
                case DataTypes.Date:
                case DataTypes.DateTime:
                {
                    switch (dataType)
                    {
                        case DataTypes.String:
                        case DataTypes.Date:
                        case DataTypes.DateTime:
                        {
                            // Dates and times are similar when they are less than 24 hours apart;
                            // 864000000000 ticks is one day.
                            long ticks = Math.Abs(data.AsDateTime.Ticks - data2.AsDateTime.Ticks);
                            // The test is strict, so two values exactly 24 hours apart are not
                            // similar. Ticks carry no DateTimeKind, so values are compared as raw
                            // clock readings.
                            return ((ticks < 864000000000L) ? BoolData.TRUE : BoolData.FALSE);
                        }
                    }
                    break;
                }
            }
            // Every inner break lands here, so each pair missing from the inner switches gives the
            // shared error value.
            return ErrorData.ERROR;
        }

        /// <summary>
        /// Same rule as the numeric branch. For example, 1 and 1.009 give 0.009 / 1 = 0.009, which
        /// is below 0.01 and therefore similar.
        /// </summary>
        public static bool callFunction(double number1, double number2)
        {
            double relativeDiff = Math.Abs(number1 - number2) / Math.Max(1.0, Math.Min(Math.Abs(number1), Math.Abs(number2)));
            return (relativeDiff < 0.01);
        }

        /// <summary>
        /// The decimal is converted to double before the comparison, so any precision beyond
        /// double's is lost first.
        /// </summary>
        public static bool callFunction(double number1, decimal number2)
        {
            double dd = decimal.ToDouble(number2);
            double relativeDiff = Math.Abs(number1 - dd) / Math.Max(1.0, Math.Min(Math.Abs(number1), Math.Abs(dd)));
            return (relativeDiff < 0.01);
        }

        public static bool callFunction(decimal number1, double number2)
        {
            double dd = decimal.ToDouble(number1);
            double relativeDiff = Math.Abs(dd - number2) / Math.Max(1.0, Math.Min(Math.Abs(dd), Math.Abs(number2)));
            return (relativeDiff < 0.01);
        }

        public static bool callFunction(decimal number1, decimal number2)
        {
            double dd = decimal.ToDouble(number1);
            double dd2 = decimal.ToDouble(number2);
            double relativeDiff = Math.Abs(dd - dd2) / Math.Max(1.0, Math.Min(Math.Abs(dd), Math.Abs(dd2)));
            return (relativeDiff < 0.01);
        }

        public static bool callFunction(DateTime data1, DateTime data2)
        {
            long ticks = Math.Abs(data1.Ticks - data2.Ticks);
            return (ticks < 864000000000L);
        }

        /// <summary>
        /// The prefix test runs in both directions, so swapping the arguments never changes the
        /// result.
        /// </summary>
        public static bool callFunction(string data1, string data2)
        {
            if (StringUtils.isEmpty(data1) && StringUtils.isEmpty(data2))
            {
                return true;
            }
            if (StringUtils.isEmpty(data1) || StringUtils.isEmpty(data2))
            {
                return false;
            }
            return data1.StartsWith(data2) || data2.StartsWith(data1);
        }

        /// <summary>
        /// Null only when both arguments are null.
        /// </summary>
        public static bool isNullResult(bool data1, bool data2)
        {
            // The conditional is the logical AND of the two flags: true and true give true, and
            // any false gives false.
            return (data1 ? data2 : false);
        }

        /// <summary>
        /// Only matching type families give boolean at compile time. Mixed pairs that still work at
        /// run time, such as a string with a number, give 0x7f here.
        /// </summary>
        public override int judgeResultType(NodeList parameters)
        {
            // Bool is missing from the outer switch, so two Bool operands give Error here even
            // though callFunction compares them at run time.
            int resultType = parameters[0].GetResultType();
            int resultType2 = parameters[1].GetResultType();
            switch (resultType)
            {
                case DataTypes.Float:
                case DataTypes.Int:
                case DataTypes.Currency:
                    switch (resultType2)
                    {
                        case DataTypes.Float:
                        case DataTypes.Int:
                        case DataTypes.Currency:
                            return DataTypes.Bool;
                    }
                    break;

                case DataTypes.String:
                    // Only String with String passes here. A string with a number or a date gives
                    // Error at compile time, although callFunction accepts those pairs.
                    if (resultType2 == DataTypes.String)
                    {
                        return DataTypes.Bool;
                    }
                    break;

                case DataTypes.Date:
                case DataTypes.DateTime:
                    switch (resultType2)
                    {
                        case DataTypes.Date:
                        case DataTypes.DateTime:
                            return DataTypes.Bool;
                    }
                    break;
            }
            return DataTypes.Error;
        }
    }
}
