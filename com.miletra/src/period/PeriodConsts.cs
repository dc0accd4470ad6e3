/*
 * Holds the fixed tables of period types 0 to 8 (one-letter code, title, high bound) and builds
 * reverse lookups from them once, in the static constructor. codeToTypeMap is indexed by character
 * code and maps both cases of each code letter to its type; titleToTypeMap maps every title,
 * alternative title and code letter to its type. maxPeriodTypeLength, the longest of those keys,
 * limits how far parsePeriodEndingTail looks back from the end of a period string.
 */
using System;

namespace com.miletra.period
{
    /// <summary>时期功能相关常量。
    /// </summary>
    public class PeriodConsts
    {
        private static readonly int[] codeToTypeMap;
        private static readonly int maxPeriodTypeLength;
        private static readonly char[] PERIOD_TYPE_CODEs = new char[]{' ', 'N', 'H', 'J', 'Y', 'X', 'R', 'Z', 'B'};
        /// <summary>
        /// Indexed by period type, like PERIOD_TYPE_CODEs and PERIOD_TYPE_TITLEs, so the three
        /// arrays must keep the same order.
        /// </summary>
        public static readonly int[] PERIOD_TYPE_HIGH_BOUNDs = new int[]{0, 1, 2, 4, 12, 36, 366, 53, 9999};
        public static readonly int PERIOD_TYPE_MAX = 8;
        public static readonly int PERIOD_TYPE_MIN = 1;
        private static readonly string[] PERIOD_TYPE_TITLE1s;
        private static readonly string[] PERIOD_TYPE_TITLEs = new string[]{"无", "年", "半年", "季", "月", "旬", "日", "周", "期"};
        private static readonly System.Collections.Hashtable titleToTypeMap;
        public const string PERIOD_DIMENSION = "时期";
        public const string DEFAULT_PERIOD = "1900N0001";
        public const int PERIOD_TYPE_DEFAULT = 0;
        public const int PERIOD_TYPE_YEAR = 1;
        public const int PERIOD_TYPE_HALFYEAR = 2;
        public const int PERIOD_TYPE_SEASON = 3;
        public const int PERIOD_TYPE_MONTH = 4;
        public const int PERIOD_TYPE_TENDAY = 5;
        public const int PERIOD_TYPE_DAY = 6;
        public const int PERIOD_TYPE_WEEK = 7;
        public const int PERIOD_TYPE_CUSTOM = 8;
        // The same codes under the names PeriodWrapper uses.
        public const int JQTIME_TYPE_YEAR = PERIOD_TYPE_YEAR;
        public const int JQTIME_TYPE_HALF_YEAR = PERIOD_TYPE_HALFYEAR;
        public const int JQTIME_TYPE_QUARTER = PERIOD_TYPE_SEASON;
        public const int JQTIME_TYPE_MONTH = PERIOD_TYPE_MONTH;
        public const int JQTIME_TYPE_S_TEN_DAYS = PERIOD_TYPE_TENDAY;
        public const int JQTIME_TYPE_DAY = PERIOD_TYPE_DAY;
        public const int JQTIME_TYPE_WEEK = PERIOD_TYPE_WEEK;

        static PeriodConsts()
        {
            int i;
            // Only some types have an alternative title; the others stay null and are skipped
            // below.
            PERIOD_TYPE_TITLE1s = new string[9];
            PERIOD_TYPE_TITLE1s[1] = "年度";
            PERIOD_TYPE_TITLE1s[3] = "季度";
            PERIOD_TYPE_TITLE1s[4] = "月份";
            PERIOD_TYPE_TITLE1s[6] = "天";
            PERIOD_TYPE_TITLE1s[7] = "周次";
            PERIOD_TYPE_TITLE1s[8] = "期间";
            titleToTypeMap = new System.Collections.Hashtable();
            // Sized to reach index 'z', so any ASCII letter can be looked up; characters that are
            // not codes map to type 0, and characters above 'z' are out of range.
            codeToTypeMap = new int[System.Math.Max((int)'z', (int)'Z') + 1];
            for (i = 0; i < PERIOD_TYPE_CODEs.Length; i++)
            {
                codeToTypeMap[(int)System.Char.ToUpper(PERIOD_TYPE_CODEs[i])] = i;
                codeToTypeMap[(int)System.Char.ToLower(PERIOD_TYPE_CODEs[i])] = i;
            }
            for (i = 0; i < PERIOD_TYPE_TITLEs.Length; i++)
            {
                int type = i;
                titleToTypeMap[PERIOD_TYPE_TITLEs[i]] = type;
                if (PERIOD_TYPE_TITLE1s[i] != null)
                {
                    titleToTypeMap[PERIOD_TYPE_TITLE1s[i]] = type;
                }
                // Code letters become keys in both cases; assigning an existing key overwrites it.
                titleToTypeMap[System.Char.ToLower(PERIOD_TYPE_CODEs[i]) + ""] = type;
                titleToTypeMap[System.Char.ToUpper(PERIOD_TYPE_CODEs[i]) + ""] = type;
            }
            // With the keys built above, the longest is two characters, so parsePeriodEndingTail
            // inspects at most the last two characters.
            int maxLen = 0;
            {
                System.Collections.IEnumerator i_0 = titleToTypeMap.Keys.GetEnumerator();
                while (i_0.MoveNext())
                {
                    System.String title = (System.String)i_0.Current;
                    if (maxLen < title.Length)
                    {
                        maxLen = title.Length;
                    }
                }
            }
            maxPeriodTypeLength = maxLen;
        }

        private PeriodConsts()
        {
        }

        public static char typeToCode(int type)
        {
            // type must be 0 to 8; other values index past the array.
            return PERIOD_TYPE_CODEs[type];
        }

        public static int codeToType(int code)
        {
            // code must not exceed 'z'; letters that are not codes give 0.
            return codeToTypeMap[code];
        }

        public static string typeToTitle(int type)
        {
            return PERIOD_TYPE_TITLEs[type];
        }

        public static int titleToType(string title)
        {
            // An unknown title returns 0, the same value as the default type, so callers cannot
            // tell the two apart.
            System.Object t = titleToTypeMap[title];
            if (t == null)
            {
                return 0;
            }
            else
            {
                return (int) t;
            }
        }

        /// <summary>判断是否为时期申明，如果是，返回各字段的相应值。
        /// </summary>
        /// <param name="periodData">时期数据
        /// </param>
        /// <param name="tailStart">输出参数，时期数据中，尾巴的开始位置
        /// </param>
        /// <param name="periodType">输出参数，时期数据中，尾巴的时期类型
        /// </param>
        /// <returns> 如果是变长时期格式，则为true，否则为false
        /// </returns>
        public static bool parsePeriodEndingTail(System.String periodData, com.miletra.types.IntValue tailStart, com.miletra.types.IntValue periodType)
        {
            // Tries suffixes from longest to shortest, starting at most maxPeriodTypeLength
            // characters from the end, and accepts the first that names a type above 0, so a
            // two-character title wins over its last character and type-0 keys never count.
            // Example: "2001年度" (length 6) tests "年度" at 4 and returns type 1 with tailStart 4;
            // "2001N" tests "1N", then "N", giving type 1 at 4. Nothing is written to the holders
            // when false is returned.
            int len = periodData.Length;
            int index = len - maxPeriodTypeLength;
            if (index < 0)
            {
                index = 0;
            }
            for (; index < len; index++)
            {
                int type = titleToType(periodData.Substring(index));
                if (type > 0)
                {
                    periodType.Value = type;
                    tailStart.Value = index;
                    return true;
                }
            }
            return false;
        }
    }
}
