/*
 * Keeps delimiter strings grouped by their leading character so the tokenizer can find the longest
 * delimiter at a position. Each leading character maps to a DelimiterCharInfo. It holds the
 * single-character delimiter, if one was registered, and a sorted array of longer delimiters
 * sharing that first character. find tries the longer ones from last to first and falls back to
 * the single character.
 */
using System;
using System.Collections.Generic;

namespace com.miletra.expression.token {
    /**
     * 词法分析工具使用到的分割符号查找工具，用于判定是否是为分隔符
     */
    public sealed class TokenDelimiters {
        /**
         * 指定的一组分割符
         */
        private readonly Dictionary<int, DelimiterCharInfo> delimiterChars = new Dictionary<int, DelimiterCharInfo>(64);

        /**
         * 注册分割符，单字符分割符直接记录，多字符分割符按首字符归组
         * 
         * @param delimiter 分割符
         */
        public void register(string delimiter) {
            // The dictionary is keyed by the leading char widened to int; an empty delimiter has
            // no leading char and throws here.
            char leadingChar = delimiter[0];
            DelimiterCharInfo leadingCharInfo;
            if (!delimiterChars.TryGetValue(leadingChar, out leadingCharInfo)) {
                leadingCharInfo = new DelimiterCharInfo();
                delimiterChars[leadingChar] = leadingCharInfo;
            }
            
            // Registering only longer delimiters for a character leaves delimiter null, so
            // mightBeDelimiter is then true while isCharDelimiter stays false.
            if (delimiter.Length == 1) {
                leadingCharInfo.delimiter = delimiter;
            } else {
                leadingCharInfo.addLeadingSeperators(delimiter);
            }
        }

        /**
         * 判断字符是否为单字符分隔符
         * 
         * @param ch 待判定的字符
         * @return 是否为分隔符
         */
        public bool isCharDelimiter(char ch) {
            DelimiterCharInfo delimiterCharInfo;
            delimiterChars.TryGetValue(ch, out delimiterCharInfo);
            return delimiterCharInfo != null && delimiterCharInfo.delimiter != null;
        }

        /**
         * <p>
         * 判断此字符是否可能为分割符的首字符
         * </p>
         * 
         * @param ch 比较字符
         * @return 比较结果
         */
        public bool mightBeDelimiter(char ch) {
            return delimiterChars.ContainsKey(ch);
        }

        /**
         * <p>
         * 查找指定位置的分割符，如果存在，则返回匹配的字符串，否则返回<code>null</code>
         * </p>
         * 
         * @param fromIndex 查找起始处下标
         * @return 如果存在，则返回匹配的字符串，否则返回<code>null</code>
         */
        public string find(string expression, int fromIndex) {
            // fromIndex must lie inside expression.
            char leadChar = expression[fromIndex];
            DelimiterCharInfo delimiterCharInfo;
            if (!delimiterChars.TryGetValue(leadChar, out delimiterCharInfo)) {
                return null;
            }
            // With no longer delimiters the single-character one is the answer, which may be null.
            if (delimiterCharInfo.leadingDelimiters == null) {
                return delimiterCharInfo.delimiter;
            }
            for (int i = delimiterCharInfo.leadingDelimiterCount - 1; i >= 0; i--) {
                string leadingDelimiter = delimiterCharInfo.leadingDelimiters[i];
                if (fromIndex + leadingDelimiter.Length <= expression.Length) {
                    bool find = true;
                    // Position 0 has already matched through the dictionary lookup.
                    for (int j = 1; j < leadingDelimiter.Length; j++) {
                        if (leadingDelimiter[j] != expression[fromIndex + j]) {
                            find = false;
                            break;
                        }
                    }
                    if (find) {
                        return leadingDelimiter; //找到最长的一个匹配
                    }
                }
            }
            // No longer delimiter fits, so fall back to the single character, or null if only
            // longer ones were registered.
            return delimiterCharInfo.delimiter;
        }

    }


    /// <summary>
    /// Only the first leadingDelimiterCount slots of leadingDelimiters are in use; they are kept in
    /// ordinal order without duplicates.
    /// </summary>
    public class DelimiterCharInfo {
        public string delimiter;

        public int leadingDelimiterCount;

        public string[] leadingDelimiters;

        public void addLeadingSeperators(string separator) {
            string[] tmp;
            if (this.leadingDelimiters == null) {
                this.leadingDelimiters = new string[2];
            } else if (this.leadingDelimiterCount >= this.leadingDelimiters.Length) {
                tmp = new string[this.leadingDelimiters.Length * 2];
                Array.Copy(this.leadingDelimiters, 0, tmp, 0, this.leadingDelimiterCount);
                this.leadingDelimiters = tmp;
            }
            int i = this.leadingDelimiterCount;
            for (int k = 0; k < this.leadingDelimiterCount; k++) {
                int res = string.CompareOrdinal(separator, this.leadingDelimiters[k]);
                if (res == 0) {
                    return;
                } else if (res < 0) {
                    i = k;
                    break;
                }
            }
            // Shifts the tail right by one to open slot i.
            for (int j = this.leadingDelimiterCount; j > i; j--) {
                this.leadingDelimiters[j] = this.leadingDelimiters[j - 1];
            }
            this.leadingDelimiters[i] = separator;
            this.leadingDelimiterCount++;
        }
    }
}
