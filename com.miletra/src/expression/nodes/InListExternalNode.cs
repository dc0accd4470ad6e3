/*
 * Implements an IN test of one code value against an externally supplied sorted string list, with
 * prefix matching for hierarchical codes. ExtractParameters must run before GetResult: it takes
 * the code node from the first parameter and the sorted list from the second. The second parameter
 * must implement IExternalListProvider. Each evaluation does one binary search and at most one
 * prefix check.
 */
using System;
using System.Collections.Generic;

using com.miletra.expression.token;
using com.miletra.expression.functions;
using com.miletra.expression.data;
using com.miletra.expression.executors;

namespace com.miletra.expression.nodes {
    /**
     * 外部列表参集的 IN 操作函数结点
     * 
     * @since 5.0.6
     */
    public class InListExternalNode : FunctionNode
    {
        /**
         * 参数1: 账务代码
         */
        private Node _codeParam = null;
        /**
         * 参数2: 列表参集
         */
        private List<String> _sortedList = null;

        public InListExternalNode(Token token, Function function)
            : base(token, function)
        {

        }

        public void ExtractParameters()
        {
            // The cast throws InvalidCastException if the second parameter is not an
            // IExternalListProvider. Until this runs, both fields stay null.
            _codeParam = Parameters[0];
            _sortedList = ((IExternalListProvider)Parameters[1]).GetSortedList();
        }

        public override int GetResultType() {
            return DataTypes.DATATYPE_BOOLEAN;
        }

        public override AbstractData GetResult(ExprExecContext expExecContext)
        {
            string data = _codeParam.GetResult(expExecContext).AsString;
            // A null or empty code is never considered a member, even if the list contains an
            // empty string.
            if (string.IsNullOrEmpty(data))
            {
                return BoolData.FALSE;
            }
            // 二分查找法
            int index = _sortedList.BinarySearch(data);
            // BinarySearch uses the default string comparer, so the list must already be sorted
            // with that same comparer, or the lookup is unreliable.
            if (index >= 0)
            {
                return BoolData.TRUE;
            }
            // 寻找最接近的字符串 - 用于处理层级编码的情形
            index = ~index;
            // Only the entry at the insertion point is checked. For example, with list ["1001",
            // "100201"] and code "1002", the insertion point is 1, and "100201" starts with
            // "1002", so the result is TRUE.
            if (index < _sortedList.Count && _sortedList[index] != null)
            {
                if (_sortedList[index].StartsWith(data))
                {
                    return BoolData.TRUE;
                }
            }
            return BoolData.FALSE;
        }
    }
}
