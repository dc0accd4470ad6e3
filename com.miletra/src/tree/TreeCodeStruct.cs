/*
 * Parses a dotted list of level widths into the start offset of each level and the total code
 * length. longCode pads a code with '0' to that length, and parentCode works on the padded code,
 * zeroing the deepest level that holds a non-zero digit.
 */
namespace com.miletra.tree
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 分级代码结构，如"2.2.3"：第一级2位，第二级2位，第三级3位.
    /// 代码不足全长时右补'0'（longCode），父代码是把最后一个非零级置为'0'（parentCode），
    /// 因此"01"与"010000"是同一个节点，"010203"的父节点是"010200".
    /// </summary>
    public sealed class TreeCodeStruct
    {
        /// <summary>Start position of each level in the full-length code.</summary>
        private readonly int[] starts;
        /// <summary>
        /// Sum of all level widths; shorter codes are padded to it, and longer codes are kept as
        /// they are.
        /// </summary>
        private readonly int length;

        /// <param name="structure">结构字符串，如"2.2.2.2"</param>
        public TreeCodeStruct(String structure)
        {
            List<int> list = new List<int>();
            int pos = 0;
            foreach (String part in (structure ?? "").Split('.'))
            {
                // Blank parts are skipped. A null structure therefore gives no levels and length
                // 0, and parentCode then returns the code unchanged.
                if (part.Trim().Length == 0)
                    continue;
                int size = Int32.Parse(part.Trim());
                if (size <= 0)
                    throw new ArgumentException("代码结构无效：" + structure);
                list.Add(pos);
                pos += size;
            }
            starts = list.ToArray();
            length = pos;
        }

        /// <summary>
        /// 补足全长的代码
        /// </summary>
        public String longCode(String code)
        {
            code = code ?? "";
            return code.Length < length ? code.PadRight(length, '0') : code;
        }

        /// <summary>
        /// 父节点的代码；第一级节点的父代码为全'0'
        /// </summary>
        public String parentCode(String code)
        {
            char[] chars = longCode(code).ToCharArray();
            for (int level = starts.Length - 1; level >= 0; level--)
            {
                // The last level runs to the end of the array, so extra trailing digits belong to
                // it. With "2.2.2", "010203" finds level 2 ("03") non-zero and yields "010200". An
                // all-zero code is returned unchanged.
                int end = level + 1 < starts.Length ? starts[level + 1] : chars.Length;
                bool zero = true;
                for (int i = starts[level]; i < end; i++)
                    zero &= chars[i] == '0';
                if (!zero)
                {
                    for (int i = starts[level]; i < end; i++)
                        chars[i] = '0';
                    break;
                }
            }
            return new String(chars);
        }
    }
}
