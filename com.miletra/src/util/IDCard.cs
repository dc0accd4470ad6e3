/*
 * Validates 15- and 18-character identity numbers, extracts the birth date they carry, and
 * computes the 18th check character from the first 17 digits. Private helpers check the length and
 * characters and read a date starting at index 6, returning DateTime.MinValue to mark failure.
 * isIDCard combines them, and IDCard18 and getIDCardDate build on those results. Upper-case 'X'
 * passes the character check, but an 18-character number is accepted only if its first 17
 * characters are digits.
 */
namespace com.miletra.util
{
    using System;
    using System.Text;

    /// <summary>
    /// <p>功能：身份证号码校验 </p>
    /// <P>Create Time: 2003-03-21</P>
    /// </summary>
    /// <seealso cref="com.miletra.util.IDCard" />
    public class IDCard
    {

        /// <summary>
        /// WEIGHS gives one multiplier per position of the 17-digit prefix; IDCS maps the weighted
        /// sum modulo 11 (0 to 10) to the expected check character.
        /// </summary>
        private static readonly int[] WEIGHS = new int[] { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2, 1 };
        private static readonly char[] IDCS = new char[] { '1', '0', 'X', '9', '8', '7', '6', '5', '4', '3', '2' };

        private static bool isNumber(string s)
        {
            if (s != null && s.Length > 0)
            {
                char c;
                for (int i = 0; i < s.Length; i++)
                {
                    c = s[i];
                    if (c < '0' || c > '9')
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断输入字符串是否全部为数字或"X"
        /// </summary>
        /// <param name="s">检验字符串</param>
        /// <returns></returns>
        private static bool isIDCardChar(string s)
        {
            // Only lengths 15 and 18 pass. Lower-case 'x' fails, and where an 'X' stands is not
            // checked here.
            if (s != null && (s.Length == 15 || s.Length == 18))
            {
                char c;
                for (int i = 0; i < s.Length; i++)
                {
                    c = s[i];
                    if (c < '0' || c > '9')
                    {
                        if (c != 'X')
                            return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 取得15位身份证号码中的出生日期
        /// </summary>
        /// <param name="s">15位身份证号码</param>
        /// <returns></returns>
        private static System.DateTime IdCard15Date(string s)
        {
            if (s != null && s.Length == 15)
            {
                // Six digits from index 6 are read as yyMMdd, and the year is always taken as
                // 19yy: 850312 gives 12 March 1985.
                string dates = s.Substring(6, 6);
                if (isNumber(dates))
                {
                    int year = 1900 + int.Parse(dates.Substring(0, 2));
                    int month = int.Parse(dates.Substring(2, 2));
                    int day = int.Parse(dates.Substring(4, 2));
                    if ((year < 1900) || (year >= 2000) || (month < 1) || (month > 12) || (day < 1) || (day > 31))
                        return DateTime.MinValue;
                    // Rejects days the month does not have, such as 31 April or 29 February in a
                    // non-leap year, which the 1–31 range test lets through.
                    if (day > System.DateTime.DaysInMonth(year, month))
                        return DateTime.MinValue;
                    return new DateTime(year, month, day);
                }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// 取得18位身份证号码中的出生日期
        /// </summary>
        /// <param name="s">18位身份证号码</param>
        /// <returns></returns>
        private static System.DateTime IdCard18Date(string s)
        {
            if (s != null && s.Length == 18)
            {
                // Eight digits from index 6 are read as yyyyMMdd, and years 1900 to 2999 are
                // accepted.
                string dates = s.Substring(6, 8);
                if (isNumber(dates))
                {
                    int year = int.Parse(dates.Substring(0, 4));
                    int month = int.Parse(dates.Substring(4, 2));
                    int day = int.Parse(dates.Substring(6, 2));
                    if ((year < 1900) || (year >= 3000) || (month < 1) || (month > 12) || (day < 1) || (day > 31))
                        return DateTime.MinValue;
                    if (day > System.DateTime.DaysInMonth(year, month))
                        return DateTime.MinValue;
                    return new DateTime(year, month, day);
                }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// 取得18位身份证号码最后的校验码
        /// </summary>
        /// <param name="s">17位身份证号码</param>
        /// <returns></returns>
        public static char IDCardC(string s)
        {
            int i;
            int weightedSum = 0;
            char iDCardC = '\0';
            // Any input that is not exactly 17 characters long returns the null character, which
            // equals no IDCS entry.
            if (s == null || s.Length != 17)
                return iDCardC;

            for (i = 0; i < s.Length; i++)
            {
                // Subtracting 48, the code of '0', turns each digit character into its value. The
                // caller must pass digits only, as isIDCard does by testing isNumber before this
                // call.
                weightedSum += (((int)s[i]) - 48) * WEIGHS[i];
            }
            // The remainder, 0 to 10, indexes IDCS; for seventeen zeros the sum is 0 and the check
            // character is IDCS[0], '1'.
            weightedSum %= 11;
            iDCardC = IDCS[weightedSum];
            return iDCardC;
        }

        /// <summary>
        /// 检验身份证号码是否正确
        /// </summary>
        /// <param name="s">身份证号码</param>
        /// <returns></returns>
        public static bool isIDCard(string s)
        {
            bool isIDCard = false;
            if (s != null && isIDCardChar(s))
            {
                if (s.Length == 18)
                {
                    // The length, the characters, the birth date and the check digit of an
                    // 18-digit number are checked; 'X' is allowed only in the last position.
                    isIDCard = IdCard18Date(s) != DateTime.MinValue && isNumber(s.Substring(0, 17)) && IDCardC(s.Substring(0, 17)) == s[17];
                }
                else if (s.Length == 15)
                {
                    // 15-character numbers have no check character, so only the birth date is
                    // validated.
                    isIDCard = IdCard15Date(s) != DateTime.MinValue;
                }
            }
            return isIDCard;
        }

        /// <summary>
        /// 将身份证号码转换成18位身份证号码
        /// </summary>
        /// <param name="s">身份证号码</param>
        /// <returns></returns>
        public static string IDCard18(string s)
        {
            if (isIDCard(s))
            {
                if (s.Length == 15)
                {
                    StringBuilder idCard18 = new StringBuilder(s);
                    // Inserting "19" after the six leading digits widens the two-digit year and
                    // gives exactly the 17 characters IDCardC needs; appending the computed check
                    // character then makes 18.
                    idCard18.Insert(6, "19");
                    idCard18.Append(IDCardC(idCard18.ToString()));
                    return idCard18.ToString();
                }
                // Valid 18-character input is returned unchanged; invalid input of either length
                // returns null.
                return s;
            }
            return null;
        }

        /// <summary>
        /// 取得身份证号码中的出生日期
        /// </summary>
        /// <param name="s">身份证号码</param>
        /// <returns></returns>
        public static System.DateTime getIDCardDate(string s)
        {
            DateTime idDate = DateTime.MinValue;
            // Unlike isIDCard, this verifies no check character, so an 18-character number with a
            // wrong last character still yields its date; on failure the result is
            // DateTime.MinValue.
            if (s != null && isIDCardChar(s))
            {
                if (s.Length == 18)
                {
                    idDate = IdCard18Date(s);
                }
                else if (s.Length == 15)
                {
                    idDate = IdCard15Date(s);
                }
            }
            return idDate;
        }

        /// <summary>
        /// Console entry point that prints the dates read from one sample number of each length.
        /// </summary>
        [STAThread]
        public static void Main(System.String[] args)
        {
            System.Console.Out.WriteLine(getIDCardDate("110105850312021"));
            System.Console.Out.WriteLine(getIDCardDate("110105199003120216"));
        }
    }
}
