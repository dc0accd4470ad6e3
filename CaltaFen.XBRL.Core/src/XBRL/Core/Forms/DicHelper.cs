/*
 * Searches a two-language word list by prefix. Init splits an English text and a Chinese text into
 * lines, which are paired by position, and derives an uppercase index key from each line. English
 * keys have characters stripped; Chinese keys get one letter per character from GetSpell.
 * FindMatch aborts any running search and starts a new thread. That thread reports each distinct
 * matching key through the static OnMatch callback and stops when the callback returns false. All
 * state is static and shared, and Init must run before any search.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace CaltaFen.XBRL.Core.Forms
{
    /// <summary>
    /// 字典的辅助类。这个类算法比较复杂。
    /// </summary>
    public class DicHelper
    {
        /// <summary>
        /// _engList and _cnList hold the trimmed lines. _engIndexList and _cnIndexList hold their
        /// keys at the same positions, so entry i in all four lists describes one dictionary pair.
        /// </summary>
        private static readonly List<string> _engList = new List<string>();
        private static readonly List<string> _cnList = new List<string>();

        private static readonly List<string> _engIndexList = new List<string>();
        private static readonly List<string> _cnIndexList = new List<string>();

        /// <summary>
        /// The class excludes ASCII letters, digits and the literal '^', so GetKey removes every
        /// other character. For example, "Net-Income 2" becomes "NETINCOME2".
        /// </summary>
        private const string _textRegx = "[^a-z^A-Z^0-9]";
        /// <summary>
        /// Once _inited is set, later Init calls do nothing, even when given different texts.
        /// </summary>
        private static bool _inited;


        private static Thread _curThread;

        /// <summary>
        /// _resultFinder only records keys already reported during the current search, so that each
        /// key is reported once. It is cleared when each search starts.
        /// </summary>
        private static Dictionary<string, string> _resultFinder = new Dictionary<string, string>();

        private static Regex _regx = new Regex(_textRegx);

        public static OnFindMatch OnMatch;

        /// <summary>
        /// 初始化。必须先初始化，后使用。
        /// </summary>
        /// <param name="fileNameEn"></param>
        /// <param name="fileNameCn"></param>
        public static void Init(string fileNameEn, string fileNameCn)
        {
            if (!_inited)
            {
                _engList.Clear();
                _cnList.Clear();
                _engIndexList.Clear();
                _cnIndexList.Clear();
                _resultFinder.Clear();

                InitDic(0, fileNameEn, _engList, _engIndexList);
                InitDic(1, fileNameCn, _cnList, _cnIndexList);

                _inited = true;
            }
        }

        private static void InitDic(int type, string fileName, List<string> meanList, List<string> indexList)
        {
            // The string passed in is split on '\n' and empty lines are skipped. Both texts
            // therefore need their non-empty lines in the same order, or the pairs shift.
            string[] lines = fileName.Split('\n');
            foreach (string line in lines)
            {
                if (!string.IsNullOrEmpty(line))
                {
                    meanList.Add(line.Trim());

                    // The key is built from the untrimmed line, then uppercased.
                    string key = GetKey(type, line);
                    indexList.Add(key.ToUpper());
                }
            }
        }

        /// <summary>
        /// 获取汉字的拼音，如果是非汉字。则保留
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public static String GetChineseSpell(String strText)
        {
            int len = strText.Length;
            String myStr = "";
            for (int i = 0; i < len; i++)
            {
                myStr += GetSpell(strText.Substring(i, 1));
            }

            return myStr;
        }

        public static String GetSpell(String cnChar)
        {
            // A character that encodes to one byte in the system default code page is returned
            // unchanged. Otherwise the first two bytes form a big-endian code. Example: bytes 0xB0
            // and 0xA1 give 45217, which lies in [45217, 45253), so i is 0 and the result is "A".
            byte[] arrCN = Encoding.Default.GetBytes(cnChar);
            if (arrCN.Length > 1)
            {
                int area = arrCN[0];
                int pos = arrCN[1];
                int code = (area << 8) + pos;
                int[] areacode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 
                                     48119, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 
                                     50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980, 
                                     53689, 54481 };
                // Range i runs from areacode[i] up to, but not including, the next entry. Two
                // equal neighbouring entries make an empty range, so that letter is never
                // returned. A code outside every range gives "*".
                for (int i = 0; i < 26; i++)
                {
                    // 55290 is the exclusive upper bound of the last range.
                    int max = 55290;
                    if (i != 25) max = areacode[i + 1];
                    if (areacode[i] <= code && code < max)
                    {
                        return Encoding.Default.GetString(new byte[] { (byte)(65 + i) });
                    }
                }
                return "*";
            }
            else return cnChar;
        }

        /// <summary>
        /// 搜索匹配
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="type"></param>
        /// <param name="inputValue"></param>
        public static void FindMatch(string guid, int type, string inputValue)
        {
            if (_curThread != null)
            {
                _curThread.Abort();
            }

            _curThread = new Thread(DoFindMatch);
            // The three arguments are packed into one object array because a parameterized thread
            // start accepts a single object.
            _curThread.Start(new object[] { guid, type, inputValue });
        }

        private static void DoFindMatch(object wrapper)
        {
            try
            {
                _resultFinder.Clear();

                var items = wrapper as object[];

                string guid = (string)items[0];
                int type = (int)items[1];
                // The query is uppercased because the index keys were uppercased in InitDic.
                string inputValue = ((string)items[2]).ToUpper();

                if (string.IsNullOrEmpty(inputValue))
                {
                    return;
                }

                if (type == 0)
                {
                    // English queries lose only spaces. Other punctuation stays in the query, even
                    // though it was stripped from the index keys.
                    inputValue = inputValue.Replace(" ", "");
                    for (int i = 0; i < _engIndexList.Count; i++)
                    {

                        string index = _engIndexList[i];
                        if (index.StartsWith(inputValue))
                        {
                            // The search stops if the text lists are shorter than the index list,
                            // so a list index is never read out of range.
                            if (_engList.Count <= i || _cnList.Count <= i)
                            {
                                break;
                            }

                            if (!_resultFinder.ContainsKey(index))
                            {
                                _resultFinder.Add(index, null);

                                // OnMatch receives the search id, then the text in the searched
                                // language, then the paired text. Returning false ends the search.
                                if (!OnMatch(guid, _engList[i], _cnList[i]))
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A query of any non-zero type is turned into letters the same way the Chinese
                    // keys were built.
                    inputValue = GetKey(type, inputValue);
                    for (int i = 0; i < _cnIndexList.Count; i++)
                    {
                        string index = _cnIndexList[i];
                        if (index.StartsWith(inputValue))
                        {
                            if (_engList.Count <= i || _cnList.Count <= i)
                            {
                                break;
                            }

                            if (!_resultFinder.ContainsKey(index))
                            {
                                _resultFinder.Add(index, null);

                                if (!OnMatch(guid, _cnList[i], _engList[i]))
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// For type 0, GetKey strips characters and uppercases. For any other type it produces
        /// GetChineseSpell letters.
        /// </summary>
        private static string GetKey(int type, string inputValue)
        {
            if (type == 0)
            {
                return _regx.Replace(inputValue, "").ToUpper();
            }
            else
            {
                return GetChineseSpell(inputValue);
            }
        }
    }
}
