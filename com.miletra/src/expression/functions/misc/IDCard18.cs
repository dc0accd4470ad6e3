/*
 * Implements IDCARD18, which passes its string argument to IDCard.IDCard18 and wraps the result as
 * a string value; a null argument yields a null string without calling the helper.
 */
namespace com.miletra.expression.functions.misc
{
    using com.miletra.expression.data;
    using com.miletra.expression.executors;
    using com.miletra.expression.nodes;
    using com.miletra.util;

    public sealed class IDCard18 : Function
    {
        public IDCard18() : base("IDCARD18", "转换成18位身份证", "其它函数")
        {
            this.Description = "将15位身份证转换成18位身份证";
            this.appendParameter("idcard", "身份证号码", DataTypes.String);
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            AbstractData data = parameters[0].GetResult(context);
            if (data.isNull)
            {
                return StringData.NULL;
            }
            string idcard = data.AsString;
            return new StringData(IDCard.IDCard18(idcard));
        }

        /// <summary>
        /// Static counterpart that forwards the string as given, null included.
        /// </summary>
        public static string callFunction(string idcard)
        {
            return IDCard.IDCard18(idcard);
        }

        /// <summary>
        /// The result is null exactly when the argument is.
        /// </summary>
        public static bool isNullResult(bool idcard)
        {
            return idcard;
        }

        public override int judgeResultType(NodeList parameters)
        {
            return DataTypes.String;
        }
    }
}
