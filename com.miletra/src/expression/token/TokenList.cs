/*
 * Holds the tokens produced by the tokenizer, with a cursor that parsers move forward and back
 * over them. _currentIndex marks the current token, and _curToken and _nextToken cache the tokens
 * at that index and the one after. _nextNonSpace caches the text of the next non-whitespace token,
 * and each cursor move resets that cache. moveBeforeFirst must run after the last append and
 * before walking, since it captures the token count and primes the cursor; Tokenizer.tokenize does
 * this.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.miletra.expression.token {
    /**
     * 词法分析的结果构成的是一个链表的模型，使用“移动”的方式，从头开始获取连续型的TOKEN
     */
    public class TokenList {

        /**
         * 分析得到的词汇链表
         */
        private readonly List<Token> _tokens = new List<Token>(64);

        /**
         * 当前操作游标，指向已经完成识别过程的部分Token
         */
        private int _currentIndex = Int32.MaxValue;

        /**
         * Token数量
         */
        private int _tokenCount;

        /**
         * 当前Token，即上一个识别成功的Token
         */
        private Token _curToken;

        private const string Unknown = "";
        private string _nextNonSpace = Unknown;
        
        /**
         * 下一个Token
         */
        private Token _nextToken;

        public Token Current {
            get {
                return this._curToken;
            }
        }

        public Token Next {
            get {
                return this._nextToken;
            }
        }

        public string NextNonSpace {
            get {
                // The cache is recomputed only after a move has reset it to the marker; a cached
                // null means there is no further non-space token.
                if (Object.ReferenceEquals(_nextNonSpace, Unknown)) {
                    _nextNonSpace = null;
                    if (_nextToken != null && _nextToken.tokenType != 2) {
                        _nextNonSpace = _nextToken.data;
                    } else {
                        // Index _currentIndex + 1 is _nextToken, already known to be whitespace or
                        // absent, so the scan starts one further on.
                        for (int i = _currentIndex + 2; i < _tokens.Count; i++) {
                            Token token = this._tokens[i];
                            if (token.tokenType != 2) {
                                _nextNonSpace = token.data;
                                break;
                            }
                        }
                    }
                }
                return _nextNonSpace;
            }
        }

        public string PreviousNonSpace {
            get {
                string previousNonSpace = null;
                // Not cached: scans back from the token before the current one on every call.
                for (int i = _currentIndex - 1; i >= 0; i--) {
                    Token token = this._tokens[i];
                    if (token.tokenType != 2) {
                        previousNonSpace = token.data;
                        break;
                    }
                }
                return previousNonSpace;
            }
        }

        public void append(Token token) {
            this._tokens.Add(token);
        }

        /// <summary>
        /// The token count is captured here, so tokens appended later are not reached by moveNext
        /// or hasNext until this runs again.
        /// </summary>
        public void moveBeforeFirst() {
            this._currentIndex = -1;
            this._tokenCount = this._tokens.Count;
            this._curToken = null;
            this._nextToken = this._tokenCount > 0 ? this._tokens[0] : null;
            this._nextNonSpace = Unknown;
        }

        public bool hasNext() {
            return this._currentIndex + 1 < this._tokenCount;
        }

        /// <summary>
        /// Stepping off the last token sets the index to the count and Current to null; further
        /// calls return null without moving.
        /// </summary>
        public Token moveNext() {
            if (this._currentIndex < this._tokenCount) {
                this._curToken = this._nextToken;
                int nextIndex = ++this._currentIndex + 1;
                this._nextToken = nextIndex < this._tokenCount ? this._tokens[nextIndex] : null;
                this._nextNonSpace = Unknown;
                return _curToken;
            } else {
                return null;
            }
        }

        public Token moveLast() {
            if (this._tokenCount > 0) {
                this._currentIndex = _tokenCount - 1;
                this._curToken = this._tokens[this._currentIndex];
                this._nextToken = null;
                // Nothing follows the last token, so the cache is set to its known result, null,
                // rather than to the marker.
                this._nextNonSpace = null;
                return _curToken;
            }
            return null;
        }

        public Token moveNextAndSkipSpaces() {
            moveNext();
            while (this._curToken != null && this._curToken.tokenType == 2) {
                moveNext();
            }
            return this._curToken;
        }

        /// <summary>
        /// From index 0 it steps to before the first token, with Current null and Next the first
        /// token; from -1 it does nothing.
        /// </summary>
        public Token movePrevious() {
            if (this._currentIndex >= 0) {
                this._nextToken = this._curToken;
                this._currentIndex--;
                if (this._currentIndex >= 0 && this._currentIndex < this._tokenCount) {
                    this._curToken = this._tokens[this._currentIndex];
                } else {
                    this._curToken = null;
                }
                this._nextNonSpace = Unknown;
                return _curToken;
            }
            return _curToken;
        }

        public Token movePreviousAndSkipSpaces() {
            movePrevious();
            while (this._curToken != null && this._curToken.tokenType == 2) {
                movePrevious();
            }
            return this._curToken;
        }

        /// <summary>
        /// Paired with RestoreCurrent so a parser can try a path and rewind; the returned index is
        /// all the state needed.
        /// </summary>
        public int BackupCurrent() {
            return this._currentIndex;
        }

        /// <summary>
        /// Rebuilds the cached tokens from an index: a negative index means before the first token,
        /// and an index at or past the count means after the last.
        /// </summary>
        public void RestoreCurrent(int curIndex) {
            if (curIndex < 0) {
                this.moveBeforeFirst();
            } else if (curIndex >= this._tokenCount) {
                this._currentIndex = this._tokenCount;
                this._curToken = null;
                this._nextToken = null;
                this._nextNonSpace = Unknown;
            } else {
                this._currentIndex = curIndex;
                this._curToken = this._tokens[curIndex];
                int nextIndex = this._currentIndex + 1;
                this._nextToken = nextIndex < this._tokenCount ? this._tokens[nextIndex] : null;
                this._nextNonSpace = Unknown;
            }
        }

        public int CurIndex {
            get { return this._currentIndex; }
        }

        public int TokenCount {
            get { return this._tokens.Count; }
        }

        public Token this[int index] {
            get { return this._tokens[index]; }
        }

        /// <summary>
        /// Works apart from the cursor: index is advanced by reference to the found token, or to
        /// the token count when none is left. From index 2, with token 3 whitespace and token 4
        /// "x", it returns "x" and leaves index at 4.
        /// </summary>
        public string GetNextNonSpace(ref int index){
            while ((index = index + 1) < _tokens.Count) {
                Token token = this._tokens[index];
                if (token.tokenType != 2) {
                    return token.data;
                }
            }
            return null;
        }
    }    
}
