/*
 * Represents one lexical unit of an expression: its text, its kind, and its start and stop offsets
 * in the source, with stop exclusive. Constructors build a token for a whole expression, a copy, a
 * merged span, or text that ends at a known offset. union widens a token in place, and
 * retrieveData recovers the text of a widened span from the source string.
 */
using System;
using System.Linq;

namespace com.miletra.expression.token {
    /**
     * 词法分析后的单词单元，从英文直译“令牌/标记”
     */
    public class Token {
        /**
         * 词法分析得到的单词字符串
         */
        public string data { get; private set; }

        /**
         * 词法类型
         * <ul>
                 * <li>0：表达式词汇
                 * <li>1：分隔符
                 * <li>2：空白
         * </ul>
         */
        public int tokenType { get; private set; }

        /**
         * 词汇起始，在表达式中的偏移量
         */
        public int startPos { get; private set; }

        /**
         * 词汇完结，在表达式中的偏移量
         */
        public int stopPos { get; private set; }

        /**
         * 返回这个单词在表达式中的位置，从1开始
         * 
         * @return startPos + 1 + "~" + stopPos
         */
        public string Position {
            // Start is shown 1-based while stop stays as stored, which turns the exclusive 0-based
            // range into an inclusive 1-based one: start 4, stop 7 shows "5~7".
            get {
                return Convert.ToString(startPos + 1) + "~" + Convert.ToString(stopPos);
            }
        }

        /// <summary>
        /// 空单词
        /// </summary>
        public static readonly Token Empty = new Token("");

        /**
         * 构造一个表达式单词
         * <p>
         * 用于对整个表达式的单词构造，解析这一个单词会得到一个具体的表达式节点
         * </p>
         * 
         * @param expression 表达式单元
         */
        public Token(string expression) {
            data = expression;
            tokenType = 0;
            startPos = 0;
            stopPos = expression.Length;
        }

        /**
         * 构造一个词法分析单词
         * 
         * @param token 整个词汇
         * @param tokenType 词汇类型
         */
        public Token(string token, int tokenType) {
            // Offsets stay 0 with this constructor.
            data = token;
            this.tokenType = tokenType;
        }

        /**
         * 使用另外的Token拷贝出一个Token
         * 
         * @param another 另外的Token，一般用于拷贝
         */
        public Token(Token another) {
            data = another.data;
            tokenType = another.tokenType;
            startPos = another.startPos;
            stopPos = another.stopPos;
        }

        /**
         * 合并两个Token成为一个Token，比如常量表达式阶段需要合并好几个Token，或者一段表达式
         * 
         * @param one 一个Token
         * @param other 另外一个Token
         */
        public Token(Token one, Token other) {
            // retrieveData must be called with the source text to get the merged text back.
            data = null; //不再计算出来
            tokenType = 0;
            startPos = Math.Min(one.startPos, other.startPos);
            stopPos = Math.Max(one.stopPos, other.stopPos);
        }

        public Token(string token, int tokenType, int stopPos) {
            this.data = token;
            this.tokenType = tokenType;
            // Start is derived from the text length, so "abc" ending at 10 starts at 7.
            this.startPos = stopPos - token.Length;
            this.stopPos = stopPos;
        }

        /// <summary>
        /// A null argument changes nothing; otherwise the text is cleared because it no longer
        /// matches the widened span.
        /// </summary>
        public void union(Token another) {
            if (another != null) {
                data = null;
                startPos = Math.Min(startPos, another.startPos);
                stopPos = Math.Max(stopPos, another.stopPos);
            }
        }

        public void retrieveData(string initial) {
            // initial must be the same source the offsets were taken from, or Substring reads the
            // wrong range or throws.
            data = initial.Substring(startPos, stopPos - startPos);
        }

        public void ReplaceData(string newData) {
            this.data = newData;
        }
    }
}
