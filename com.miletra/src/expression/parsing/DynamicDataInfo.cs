/*
 * Holds one dynamic-data reference, addressed either by an item name or by row and column
 * coordinates inside a named group, together with its argument nodes. It can also walk from one
 * such reference to another as a range. setInfo fills one of the two addressing modes and marks
 * the reference valid, and clearInfo marks it invalid and drops its arguments. isSequentialDynamic
 * decides whether this reference and a later one can bound a range. nextSequentialDynamic then
 * moves this same object one step toward the later one, overwriting its itemName or coordinates
 * and using saveRowCoord to remember the starting row across calls.
 */
namespace com.miletra.expression.parsing {

    using Node = com.miletra.expression.nodes.Node;
    using NodeList = com.miletra.expression.nodes.NodeList;

    internal class DynamicDataInfo {
        // 是否坐标格式动态数组
        public bool isCoord;
        // 动态数组名称
        public string itemName;
        // 行坐标
        public int rowCoord;
        // 列坐标
        public int colCoord;
        // 参数列表
        public readonly NodeList specifications = new NodeList();

        // 保存上一个行坐标
        private int saveRowCoord = -1;

        // 是否有效
        public bool isValid;
        // 任务标识
        public int taskTag;
        // 动态数组分组名称
        public string groupName;

        /// <summary>
        /// Only the validity flag, the arguments and the saved start row are reset; names,
        /// coordinates and group stay as they are until setInfo overwrites them on reuse.
        /// </summary>
        public void clearInfo() {
            isValid = false;
            specifications.clear();
            saveRowCoord = -1;
        }

        /// <summary>
        /// Switches to name mode; any old coordinates stay in their fields but are ignored while
        /// isCoord is false.
        /// </summary>
        public void setInfo(int taskTag, string groupName, string itemName) {
            isValid = true;
            this.taskTag = taskTag;
            this.groupName = groupName;
            this.itemName = itemName;
            this.isCoord = false;
            saveRowCoord = -1;
        }

        public void setInfo(int taskTag, string groupName, int rowCoord, int colCoord) {
            isValid = true;
            this.taskTag = taskTag;
            this.groupName = groupName;
            this.rowCoord = rowCoord;
            this.colCoord = colCoord;
            this.isCoord = true;
            // In both overloads, resetting saveRowCoord makes the next coordinate walk record this
            // reference's row as its fresh starting row.
            saveRowCoord = -1;
        }

        /// <summary>
        /// True only when both are valid, use the same mode and share a group name, where two null
        /// names count as the same. In coordinate mode this reference must not lie after next in
        /// either row or column. In name mode the names must pass isSequentialString, e.g. "A01"
        /// then "A05" qualifies, "A05" then "A01" does not.
        /// </summary>
        public bool isSequentialDynamic(DynamicDataInfo next) {
            return isValid && next.isValid && isCoord == next.isCoord
                    && sameString(groupName, next.groupName)
                    && ((isCoord && colCoord <= next.colCoord && rowCoord <= next.rowCoord)
                    || (!isCoord && isSequentialString(itemName, next.itemName)));
        }

        /// <summary>
        /// Advances this reference by one step and returns true while the new position still lies
        /// before next; the step that lands on next returns false. In name mode the numeric tail is
        /// increased, so "A01" toward "A03" gives "A02" with true, then "A03" with false.
        /// </summary>
        public bool nextSequentialDynamic(DynamicDataInfo next) {
            if (!isCoord) {
                itemName = increaseString(itemName);
                return itemName.CompareTo(next.itemName) < 0;
            }
            // The first coordinate step records the start row, so each new column restarts from it
            // rather than from row 0 or the end row.
            if (saveRowCoord < 0) {
                saveRowCoord = rowCoord;
            }
            // Rows are walked first within a column. Tracing (row 1, col 1) toward (row 2, col 2):
            // row 2 with true, then col 2 back at row 1 with true, then row 2 with false.
            if (colCoord < next.colCoord) {
                if (rowCoord < next.rowCoord) {
                    rowCoord++;
                    return true;
                } else {
                    colCoord++;
                    rowCoord = saveRowCoord;
                    return (colCoord < next.colCoord || rowCoord < next.rowCoord);
                }
            } else {
                // In the last column only rows advance; once the row reaches next.rowCoord nothing
                // moves and false is returned.
                if (rowCoord < next.rowCoord) {
                    rowCoord++;
                    return rowCoord < next.rowCoord;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Compares argument lists position by position, so order matters. Any argument on either
        /// side that contains dynamic data makes the result false, so only fully constant lists can
        /// match. Their values are computed with GetResult(null) and compared as strings with
        /// ordinal equality.
        /// </summary>
        public bool EqualsSpecifications(NodeList anotherSpecifications) {
            if (this.specifications.Count != anotherSpecifications.Count) {
                return false;
            }
            for (int i = 0, size = this.specifications.Count; i < size; i++) {
                Node specification = this.specifications[i];
                Node anotherSpecification = anotherSpecifications[i];
                if (specification.ContainsDynamicData || anotherSpecification.ContainsDynamicData) {
                    return false;
                }
                if (specification.GetResult(null).AsString != anotherSpecification.GetResult(null).AsString) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Null-aware equality: two nulls match, a null and a non-null do not.
        /// </summary>
        private static bool sameString(string s1, string s2) {
            return (s1 == null && s2 == null) || (s1 != null && s1.Equals(s2));
        }

        /// <summary>
        /// Accepts two names of equal length that agree up to some position and, from there to the
        /// end, consist only of ASCII digits in both, with the first differing digit of s1 lower
        /// than that of s2. "K09" and "K10" pass; "K10" and "K09", "AB1" and "AC1", and identical
        /// names all fail.
        /// </summary>
        private static bool isSequentialString(string s1, string s2) {
            if (s1 == null || s2 == null) return false;
            int n1 = s1.Length, n2 = s2.Length;
            if (n1 != n2) return false;
            for (int i = 0; i < n1; i++) {
                if (s1[i] != s2[i]) {
                    bool higher = false;
                    for (int j = i; j < n1; j++) {
                        char v1 = s1[j];
                        if (!(v1 >= '0' && v1 <= '9')) {
                            return false;
                        }
                        char v2 = s2[j];
                        if (!(v2 >= '0' && v2 <= '9')) {
                            return false;
                        }
                        // Only the first differing position decides the order; later digits may be
                        // anything, which is what lets "K09" precede "K10".
                        if (!higher) {
                            if (v1 > v2) {
                                return false;
                            } else {
                                higher = true;
                            }
                        }
                    }
                    return higher;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds one to the trailing decimal digits with carry, working from the last character:
        /// "A19" becomes "A20" and "99" wraps to "00" without growing. If the last character is not
        /// a digit, or the carry reaches a non-digit, the fixed marker string is returned instead
        /// of a name.
        /// </summary>
        private static string increaseString(string s1) {
            char[] chars = s1.ToCharArray();
            for (int i = chars.Length - 1; i >= 0; i--) {
                char c1 = chars[i];
                if (c1 < '0' || c1 > '9') {
                    return "\0xff";
                }
                if (c1 < '9') {
                    chars[i] = (char)(c1 + 1);
                    break;
                } else {
                    chars[i] = '0';
                }
            }
            return new string(chars);
        }
    }
}
