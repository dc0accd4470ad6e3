/*
 * Splits an expression string into a TokenList of word, delimiter and whitespace tokens in a
 * single pass with one character of lookahead, reading EOF past the end. Runs of the same
 * whitespace character become whitespace tokens, and delimiters found by TokenDelimiters.find
 * become delimiter tokens. Other characters accumulate into a word that is flushed when
 * whitespace, a delimiter or the end is reached. Each token takes its stop offset from the cursor
 * and its start from its length. The static helpers print, dump or time tokenization by hand, and
 * Main registers a sample delimiter set and prints several sample expressions.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace com.miletra.expression.token {
    using System;
    using System.IO;
    using System.Text;

    using MemStream = com.miletra.io.MemStream;

    using StringUtils = com.miletra.util.StringUtils;

    public sealed class Tokenizer {
        /**
         * 解析文件的末尾
         */
        public const char EOF = '\0';

        private string expression;

        private int length;

        private int curPos;

        private char curChar;

        private char nextChar;

        /// <summary>
        /// Only the static tokenize creates instances; each one walks one expression.
        /// </summary>
        private Tokenizer(string expression) {
            this.expression = expression;
            this.length = expression.Length;
            reset();
        }

        /**
         * 重设当前游标到起始处
         */
        public void reset() {
            this.curPos = 0;
            this.curChar = this.length > 0 ? this.expression[0] : EOF;
            this.nextChar = this.length > 1 ? this.expression[1] : EOF;
        }

        /// <summary>
        /// Positions the cursor at newPos and reloads both lookahead characters, giving EOF for any
        /// position past the end.
        /// </summary>
        public void moveTo(int newPos) {
            this.curPos = newPos++;
            this.curChar = this.curPos < this.length ? this.expression[this.curPos] : EOF;
            this.nextChar = newPos < this.length ? this.expression[newPos] : EOF;
        }

        /// <summary>
        /// No bound check: past the end both characters become EOF and hasNext turns false.
        /// </summary>
        public void moveNext() {
            this.curChar = this.nextChar;
            int nextPos = ++this.curPos + 1;
            this.nextChar = nextPos < this.length ? this.expression[nextPos] : EOF;
        }

        public bool hasNext() {
            return this.curPos < this.length;
        }

        public void movePrior() {
            this.nextChar = this.curChar;
            this.curPos--;
            this.curChar = this.curPos >= 0 && this.curPos < this.length ? this.expression[this.curPos] : EOF;
        }

        /**
         * 解析输入的表达式，分解为Token链表
         * 
         * @param delimiters 分割符解析工具，用于在解析表达式的时候，分断各部分的内容
         * @return Token链表
         */
        public TokenList tokenize(TokenDelimiters delimiters) {
            Token newToken = null;
            TokenList result = new TokenList();
            StringBuilder lexeme = new StringBuilder(64);
            StringBuilder sb = new StringBuilder(64);
            while (this.hasNext()) {
                // isSpace also counts the EOF character, so a NUL character inside the text is
                // treated as whitespace.
                if (isSpace(this.curChar)) {
                    if (lexeme.Length > 0) {
                        newToken = new Token(lexeme.ToString(), 0, this.curPos);
                        result.append(newToken);
                        lexeme.Length = 0;
                    }
                    sb.Length = 0;
                    sb.Append(this.curChar);
                    // Only identical consecutive characters are grouped, so "  \t" yields a token
                    // "  " followed by a token "\t".
                    while (this.nextChar == this.curChar) { //空白连续处理	
                        moveNext();
                        sb.Append(this.curChar);
                    }
                    // Moves past the run so curPos is the exclusive stop offset of the whitespace
                    // token.
                    moveNext();
                    newToken = new Token(sb.ToString(), 2, this.curPos);
                    result.append(newToken);
                } else {
                    // find returns the longest registered delimiter starting here, or null when
                    // none does.
                    string delimiter = delimiters.find(expression, this.curPos);
                    if (delimiter == null) { //解析普通字符
                        lexeme.Append(this.curChar);
                        moveNext();
                    } else {
                        if (lexeme.Length > 0) { //如果前面有累积性的词汇，那么输出
                            // A pending word ends where the delimiter starts.
                            newToken = new Token(lexeme.ToString(), 0, this.curPos);
                            result.append(newToken);
                            lexeme.Length = 0;
                        }
                        // Jumps over the whole delimiter. For "a<=b" with "<" and "<=" registered,
                        // "a" gets stop 1, the cursor moves to 3, and "<=" gets stop 3 and start
                        // 1.
                        moveTo(curPos + delimiter.Length);
                        newToken = new Token(delimiter.ToString(), 1, this.curPos);
                        result.append(newToken);
                    }
                }
            }

            // Flushes a word that runs to the end of the expression.
            if (lexeme.Length > 0) {
                newToken = new Token(lexeme.ToString(), 0, this.curPos);
                result.append(newToken);
            }
            // Primes the cursor so callers can start with hasNext and moveNext.
            result.moveBeforeFirst();
            return result;
        }

        /// <summary>
        /// Whitespace here is space, tab, line feed, carriage return, the EOF character and code
        /// 12288. Other control characters such as vertical tab and form feed are not, since they
        /// fall between line feed and carriage return and return false.
        /// </summary>
        public static bool isSpace(char ch) {
            if (ch > ' ') {
                return ch == 12288;
            } else {
                if (ch == ' ') {
                    return true;
                }
                if (ch > '\r') {
                    return false;
                } else {
                    if (ch == '\r') { //\r
                        return true;
                    }
                    if (ch > '\n') {
                        return false;
                    } else {
                        if (ch == '\n') { //\n
                            return true;
                        }
                        if (ch == '\t') { //\t
                            return true;
                        }
                        return ch == EOF; //eof
                    }
                }
            }
        }

        public static TokenList tokenize(string expression, TokenDelimiters delimiters) {
            Tokenizer tokenizer = new Tokenizer(expression);
            return tokenizer.tokenize(delimiters);
        }

        /// <summary>
        /// Prints each token's text followed by its start and stop offsets, with tokens separated
        /// by '|'.
        /// </summary>
        public static void testTokenize(TokenDelimiters delimiters, string expression) {
            Console.Out.WriteLine();
            Console.Out.WriteLine(expression);
            TokenList tokens = tokenize(expression, delimiters);
            tokens.moveBeforeFirst();
            while (tokens.hasNext()) {
                Token token = tokens.moveNext();
                Console.Out.Write(token.data);
                Console.Out.Write(':');
                Console.Out.Write(token.startPos);
                Console.Out.Write(',');
                Console.Out.Write(token.stopPos);
                Console.Out.Write('|');
            }
        }

        /// <summary>
        /// Reads the file, detecting its encoding from byte order marks, and writes one token per
        /// line to a fixed output file that it overwrites. Line breaks and tabs inside whitespace
        /// tokens are escaped so each token stays on one line.
        /// </summary>
        public static void testTokenizerFile(TokenDelimiters delimiters, string fileName) {
            string fileContent;
            StreamReader streamReader = new StreamReader(fileName, true);
            try {
                fileContent = streamReader.ReadToEnd();
            } finally {
                streamReader.Close();
            }
            StreamWriter outputStreamWriter = new StreamWriter(@"c:\TokenAnalyze.txt", false);
            try {
                TokenList tokens = tokenize(fileContent, delimiters);
                tokens.moveBeforeFirst();
                while (tokens.hasNext()) {
                    Token token = tokens.moveNext();
                    string data = token.data;
                    if (token.tokenType == 2) {
                        data = StringUtils.replace(data, "\n", "\\n");
                        data = StringUtils.replace(data, "\r", "\\r");
                        data = StringUtils.replace(data, "\t", "\\t");
                    }
                    outputStreamWriter.WriteLine(data);
                }
            } finally {
                outputStreamWriter.Close();
            }
        }

        /// <summary>
        /// Tokenizes the file ten times and prints the elapsed milliseconds; the constant offset
        /// cancels out in the difference of the two readings.
        /// </summary>
        public static void testTokenizeSpeed(TokenDelimiters delimiters, string fileName) {
            MemStream memStream = new MemStream();
            memStream.loadFromFile(fileName);
            string fileContent = new string(SupportClass.ToCharArray(memStream.Bytes));
            long helpDay;
            helpDay = (DateTime.Now.Ticks - 621355968000000000L) / 10000L;
            for (int i = 0; i < 10; i++) {
                tokenize(fileContent, delimiters);
            }
            Console.Out.WriteLine();
            Console.Out.WriteLine();
            Console.Out.WriteLine((System.DateTime.Now.Ticks - 621355968000000000L) / 10000L - helpDay);
        }

        /// <summary>
        /// Registers a sample delimiter set that includes multi-character forms sharing first
        /// characters, then tokenizes and prints several sample expressions.
        /// </summary>
        [STAThread]
        public static void Main(string[] args) {
            string[] delimiters = new string[] { "+", "-", "*", "/", "%",
                "&", "|", "~", "&&", "||", "!", "(", ")", "[", "]", "{", "}",
                ":=", "=", "==", "~=", "!=", "<>", ">", "<", ">=", "<=", "?", ":",
                ";", ",", ".", "@", "'", "\"", "\\\"", "\\'", "///", "//", "/**", "/*", "*/" };
            Console.Out.WriteLine(-1);
            Console.Out.WriteLine(-1);
            TokenDelimiters tokenDelimiters = new TokenDelimiters();
            for (int i = 0; i < delimiters.Length; i++) {
                tokenDelimiters.register(delimiters[i]);
            }
            testTokenize(tokenDelimiters, "IF GETMEANING(YSBM,YSBM)<>\"\" THEN DWMC=YSBM$");
            testTokenize(tokenDelimiters, "IF [SJDM]<>\"\" THEN IDC(L$([SJDM],8))=R$([SJDM],1) AND [SJDM]<>\"000000000\"");
            testTokenize(tokenDelimiters, "IDC(L$(DWDM,8))=R$(DWDM,1) AND DWDM<>\"000000000\"");
            testTokenize(tokenDelimiters, "IF INLIST([BBLX],\"0\",\"1\") AND [DWDM]=[ZGDM] THEN [SJDM]=[DWDM]");
        }
    }
}
