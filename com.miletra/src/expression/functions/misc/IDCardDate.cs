/*
 * Implements IDCARDDATE, which reads a birth date out of an identity number. The argument is
 * checked with IDCard.isIDCard, converted to its 18-character form, and then parsed at a fixed
 * offset. A null or invalid argument yields a null date.
 */
namespace com.miletra.expression.functions.misc
{
    using com.miletra.expression.data;
    using com.miletra.expression.executors;
    using com.miletra.expression.nodes;
    using com.miletra.text;
    using com.miletra.util;
    using System;

    public sealed class IDCardDate : Function
    {
        public IDCardDate() : base("IDCARDDATE", "取身份证日期", "其它函数")
        {
            this.Description = "根据身份证号码返回个人的出生日期";
            this.appendParameter("idcard", "身份证号码", DataTypes.String);
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            AbstractData data = parameters[0].GetResult(context);
            if (data.isNull)
            {
                return DateData.NULL;
            }
            string dateStr = data.AsString;
            // An invalid number yields a null date rather than an exception.
            if (!IDCard.isIDCard(dateStr))
            {
                return DateData.NULL;
            }
            // Converting to the 18-character form first keeps the date at one position: the eight
            // characters starting at index 6, parsed as yyyyMMdd.
            dateStr = IDCard.IDCard18(dateStr);
            DateTime time = DataConvert.stringToDate(dateStr.Substring(6, 8), "yyyyMMdd");
            return new DateData(time);
        }

        /// <summary>
        /// Static counterpart returning the date as DateTime ticks; 0 stands for null input, an
        /// invalid number, or a parse that gave DateTime.MinValue.
        /// </summary>
        public static long callFunction(string idcard)
        {
            if ((idcard != null) && IDCard.isIDCard(idcard))
            {
                idcard = IDCard.IDCard18(idcard);
                DateTime time = DataConvert.stringToDate(idcard.Substring(6, 8), "yyyyMMdd");
                if (time != DateTime.MinValue)
                {
                    return time.Ticks;
                }
            }
            return 0L;
        }

        public static bool isNullResult(bool idcard)
        {
            return idcard;
        }

        public override int judgeResultType(NodeList parameters)
        {
            return DataTypes.Date;
        }
    }
}
