/*
 * Keeps the contexts of a primary item as a string array that round-trips through one '|'-joined
 * string. Deserialize must run first, since Serialize and GetSortedIndexList read the array
 * directly.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.XBRL.InstanceViewer
{
    /// <summary>
    /// 实体buffer
    /// </summary>
    class ContextBuffer
    {
        /// <summary>
        /// 缓存实体数据
        /// </summary>
        private string[] _contextBuffer;

        public int Count
        {
            get { return _contextBuffer == null ? 0 : _contextBuffer.Length; }
        }

        /// <summary>
        ///序列化
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            return string.Join("|", _contextBuffer);
        }

        public void Deserialize(string dataStr)
        {
            _contextBuffer = dataStr.Split('|');
        }

        internal int[] GetSortedIndexList(string[] contexts)
        {
            var result = new List<int>();
            int idx = 0;
            foreach (var item in _contextBuffer)
            {
                // Collects the positions of entries missing from contexts, so the result is
                // ascending; e.g. buffer {a,b,c} with contexts {b} gives [0,2].
                if (Array.IndexOf(contexts, item) == -1) result.Add(idx);
                idx++;
            }
            return result.ToArray();
        }
    }
}
