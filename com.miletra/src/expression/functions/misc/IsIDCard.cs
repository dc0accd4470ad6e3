/*
 * Provides the ISIDCARD formula function, which checks an ID number with IDCard.isIDCard and gives
 * a boolean. The instance callFunction reads its one string parameter from the execution context,
 * and the static callFunction takes a plain string.
 */
namespace com.miletra.expression.functions.misc
{
    using com.miletra.expression.data;
    using com.miletra.expression.executors;
    using com.miletra.expression.nodes;
    using com.miletra.util;

    /// <summary>
    /// Returns a boolean and never null.
    /// </summary>
    public sealed class IsIDCard : Function
    {
        public IsIDCard() : base("ISIDCARD", "是合法身份证", "其它函数")
        {
            this.Description = "判断个人身份证是否合法";
            this.appendParameter("idcard", "身份证号码", DataTypes.String);
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            AbstractData data = parameters[0].GetResult(context);
            if (data.isNull)
            {
                // Null input counts as not valid and gives FALSE rather than null.
                return BoolData.FALSE;
            }
            string idcard = data.AsString;
            return (IDCard.isIDCard(idcard) ? BoolData.TRUE : BoolData.FALSE);
        }

        public static bool callFunction(string idcard)
        {
            // A null string returns false before it reaches the validator, matching the FALSE that
            // the instance form gives for null input.
            return ((idcard != null) && IDCard.isIDCard(idcard));
        }

        public static bool isNullResult(bool idcard)
        {
            return idcard;
        }

        /// <summary>
        /// The declared type is boolean, whatever the argument's type.
        /// </summary>
        public override int judgeResultType(NodeList parameters)
        {
            return DataTypes.Bool;
        }
    }
}
