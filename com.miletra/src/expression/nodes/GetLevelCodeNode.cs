/*
 * Evaluates the level-code functions, where a hierarchical code is split into levels of fixed
 * widths. ExtractParameters must run once after Parameters is set: it picks out the code, level
 * and fixed-width nodes and turns the constant structure into cumulative end positions. GetResult
 * then uses GetUpperLevelCode when there is no level node and GetLevelCode otherwise. When the
 * flag is true, results are padded with '0' to the full code length.
 */
using System;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.functions;
using com.miletra.expression.token;
using System.Collections.Generic;

namespace com.miletra.expression.nodes {
	public class GetLevelCodeNode : FunctionNode {

		private Node _codeParam;
		private int _codeLength;
		/// <summary>
		/// Cumulative end offsets of each level. For structure "2,2,2,2" this is [2,4,6,8], and
		/// _codeLength is 8.
		/// </summary>
		private int[] _levelLengths;
		private Node _levelParam;
        private Node _sameWidth;

		public GetLevelCodeNode(Token token, Function function) : base(token, function) {
		}
		
		public void ExtractParameters(bool isUpperLevel) {
			_codeParam = parameters[0];
            Node structure = parameters[1];
            _levelParam = isUpperLevel ? null : parameters[2];
            // In level mode the flag follows the level; in upper-level mode it follows the
            // structure. An omitted flag is replaced by a constant TRUE.
            _sameWidth = parameters[2 + (isUpperLevel ? 0 : 1)];
            if (object.ReferenceEquals(_sameWidth, VoidNode.VOID))
            {
                _sameWidth = new com.miletra.expression.nodes.StaticDataNode(
                    com.miletra.expression.token.Token.Empty,
                    com.miletra.expression.data.BoolData.TRUE);
            }

			// The structure is evaluated once here with a null context, so it must be a constant.
			if (structure.ContainsDynamicData) {
				throw new com.miletra.expression.ExpressionException(
					structure.Token, "编码结构参数不支持变量");
			}
			_codeLength = 0;
			string strCodingRule = structure.GetResult(null).AsString;
			if (!string.IsNullOrEmpty(strCodingRule)) {
				System.Collections.Generic.List<int> lens = new System.Collections.Generic.List<int>();
                // 解析编码规则
                try
                {
                    // Widths may be separated by commas or semicolons. A non-numeric entry, or a
                    // width of zero or less, is rethrown as an ExpressionException on the
                    // structure token.
                    foreach (string strLen in strCodingRule.Split(',', ';'))
                    {
                        lens.Add(System.Convert.ToInt32(strLen));
                    }
                    _levelLengths = new int[lens.Count];
                    for (int i = 0, len = lens.Count; i < len; i++)
                    {
                        int tempLen = lens[i];
                        if (tempLen <= 0)
                        {
                            throw new Exception("编码宽度应大于0");
                        }
                        _codeLength += tempLen;
                        _levelLengths[i] = _codeLength;
                    }
                }
                catch (Exception ex)
                {
                    throw new com.miletra.expression.ExpressionException(
                        structure.Token, "编码结构无效：" + ex.Message);
                }
			}
			
			// An empty structure leaves _levelLengths null. A single width is refused as well,
			// since at least two levels are required.
			if (_levelLengths == null || _levelLengths.Length < 2) {
                throw new com.miletra.expression.ExpressionException(
					structure.Token, "编码结构无效，应该为逗号分隔的宽度列表，形如“2,2,2”");
			}
		}

		public override int GetResultType() {
			return DataTypes.DATA_TYPE_STRING;
		}

		public override AbstractData GetResult(ExprExecContext expExecContext) {
			AbstractData code = _codeParam.GetResult(expExecContext);
			string codeData = code.AsString;
			// A null or empty code is returned as the original data object.
			if (string.IsNullOrEmpty(codeData)) {
				return code;
			}

            bool sameWidth = _sameWidth.GetResult(expExecContext).AsBool;
			if (_levelParam == null) {
                return new StringData(GetUpperLevelCode(codeData, sameWidth));
			} else {
                return new StringData(GetLevelCode(codeData, _levelParam.GetResult(expExecContext).AsInt, sameWidth));
			}
		}

        /// <summary>
        /// 补全到定长
        /// </summary>
        private string GetWidthCode(string codeData, int len) {
            char[] ch = new char[_codeLength];
            for (int i = 0; i < len; i++) {
                ch[i] = codeData[i];
            }
            for (int i = len; i < _codeLength; i++) {
                ch[i] = '0';
            }
            return new string(ch);
        }

		/// <summary>
		/// Scans backward from the last level, skipping trailing '0's. The first non-zero character
		/// found beyond a level's end makes that level the parent. For "00020001" with [2,4,6,8],
		/// index 7 is '1', past end 6, which gives "000200", or "00020000" when fixed-width. An
		/// all-zero code returns an empty string.
		/// </summary>
		public string GetUpperLevelCode(string codeData, bool sameWidth) {
			int _codeLen = codeData.Length;
			for (int i = _levelLengths.Length - 1; i >= 0; i--) {
				int lLen = _levelLengths[i];
				while (_codeLen > lLen) {
					char lChar = codeData[--_codeLen];
					if (lChar != '0') {
						if (!sameWidth) {
                            return codeData.Substring(0, lLen);
						} else {
                            return GetWidthCode( codeData, lLen);
						}
					}
				}
			}
			return string.Empty;
		}

        public string GetLevelCode(string codeData, int level, bool sameWidth)
        {
            // Levels are 1-based. With [2,4,6,8], level 2 takes the first 4 characters, "0002", or
            // "00020000" when fixed-width. Level 0 or less gives an empty string. A level past the
            // last, or a code shorter than that level's end, returns the code unchanged.
            level--;
            if (level < 0)
            {
                return string.Empty;
            }
            if (level >= _levelLengths.Length)
            {
                return codeData;
            }
            int _codeLen = codeData.Length;
            int lLen = _levelLengths[level];
            if (_codeLen < lLen)
            {
                return codeData;
            }
            if (!sameWidth)
            {
                return codeData.Substring(0, lLen);
            }
            else
            {
                return GetWidthCode(codeData, lLen);
            }
        }
	}
}
