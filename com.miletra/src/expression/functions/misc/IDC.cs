/*
 * Implements IDC, which computes the check character for a unit code by calling a native routine
 * and returns it as a one-character string. Empty input gives an unknown value, and a zero from
 * the native routine gives null.
 */
namespace com.miletra.expression.functions.misc
{
    using com.miletra.expression.data;
    using com.miletra.expression.executors;
    using com.miletra.expression.nodes;
    using System;
    using System.Runtime.InteropServices;

    public sealed class IDC : Function
    {
        private static readonly int[] IDC_WEIGHTs = new int[] { 3, 7, 9, 10, 5, 8, 4, 2 };

        public IDC() : base("IDC", "校验位", "其它函数")
        {
            this.Description = "返回单位法人代码的校验位";
            this.appendParameter("UnitCode", "单位法人代码", DataTypes.String);
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            AbstractData data = parameters[0].GetResult(context);
            string str = data.AsString;
            // Null or empty text yields StringData.UNKNOWN rather than NULL, so the two outcomes
            // stay distinct.
            if (string.IsNullOrEmpty(str))
            {
                return StringData.UNKNOWN;
            }
            // The native routine returns the character as an int; zero means no check character
            // was produced.
            char ch = (char) GetIDCCode(str);
            return ((ch != '\0') ? new StringData(Convert.ToString(ch)) : StringData.NULL);
        }

        /// <summary>
        /// Static counterpart that returns null instead of a null data value when the routine gives
        /// zero.
        /// </summary>
        public static string callFunction(string unitCode)
        {
            char ch = (char) GetIDCCode(unitCode);
            return ((ch != '\0') ? Convert.ToString(ch) : null);
        }

        /// <summary>
        /// Native entry point; the string is marshalled as a BSTR, as TBStr specifies.
        /// </summary>
        [DllImport("RoUtils.dll", EntryPoint="GetIDCCode", CharSet=CharSet.None)]
        public static extern int GetIDCCode([MarshalAs(UnmanagedType.TBStr)] string unitCode);

        public static bool isNullResult(bool unitCode)
        {
            return unitCode;
        }

        public override int judgeResultType(NodeList parameters)
        {
            return DataTypes.String;
        }
    }
}
