/*
 * Uppercases the first character with the current culture and keeps the rest unchanged; null or
 * empty gives an empty string.
 */
namespace CaltaFen.XBRL.Core.Common
{
    public static class Function
    {
        public static string ConvertFirtWordToUpper(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            string strFirst = str.Substring(0, 1).ToUpper();
            return strFirst + str.Substring(1, str.Length - 1);
        }
    }
}
