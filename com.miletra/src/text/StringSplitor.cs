using System;
using System.Collections.Generic;
using System.Text;

namespace com.miletra.text
{
    /// <summary>
    /// 逐个读取字符串中的有效字符（跳过指定的无效字符，如空格），可以回退
    /// </summary>
    public class StringSplitor
    {
        private readonly string value;
        private readonly char[] invalidChars;
        private int position;
        /// <summary>Position before each read, so rollBack can undo reads one by one.</summary>
        private readonly Stack<int> history = new Stack<int>();

        /// <param name="value">要读取的字符串</param>
        /// <param name="invalidChars">读取时跳过的字符</param>
        public StringSplitor(string value, char[] invalidChars)
        {
            // A null value reads as an empty string, so NextValidChar throws. Null invalidChars
            // makes every char valid.
            this.value = value ?? "";
            this.invalidChars = invalidChars ?? new char[0];
        }

        private bool isValid(char c)
        {
            return Array.IndexOf(invalidChars, c) < 0;
        }

        private int nextValidIndex(int from)
        {
            while (from < value.Length && !isValid(value[from]))
            {
                from++;
            }
            return from;
        }

        /// <summary>
        /// 下一个有效字符；读完时为'\0'，字符串没有任何有效字符时抛出NoValidCharException
        /// </summary>
        public char NextValidChar
        {
            get
            {
                // This check starts from 0, not from position. A string with no valid char at all
                // throws on every read, while a string that has only been read to its end returns
                // '\0'.
                if (nextValidIndex(0) >= value.Length)
                {
                    throw new NoValidCharException("字符串\"" + value + "\"中没有有效字符！");
                }
                // The position is pushed before moving, even for the '\0' read at the end, so each
                // rollBack undoes exactly one read.
                history.Push(position);
                int i = nextValidIndex(position);
                if (i >= value.Length)
                {
                    position = value.Length;
                    return '\0';
                }
                position = i + 1;
                return value[i];
            }
        }

        /// <summary>
        /// 是否还有有效字符
        /// </summary>
        public bool hasValidChar()
        {
            return nextValidIndex(position) < value.Length;
        }

        /// <summary>
        /// 退回最近一次读取的字符
        /// </summary>
        public void rollBack()
        {
            // Rolling back when no reads are left does nothing.
            if (history.Count > 0)
            {
                position = history.Pop();
            }
        }

        /// <summary>
        /// 尚未读取的有效字符
        /// </summary>
        public string Left
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                for (int i = position; i < value.Length; i++)
                {
                    if (isValid(value[i]))
                    {
                        sb.Append(value[i]);
                    }
                }
                return sb.ToString();
            }
        }
    }

    /// <summary>
    /// 字符串中没有有效字符
    /// </summary>
    [Serializable]
    public class NoValidCharException : Exception
    {
        public NoValidCharException() : base()
        { }

        public NoValidCharException(string message) : base(message)
        { }
    }
}
