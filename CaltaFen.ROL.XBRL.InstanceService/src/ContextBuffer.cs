/*
 * Holds a list of context identifiers in one "|"-joined string, restores that list from such a
 * string, and reports the positions of stored contexts that are absent from a given list.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.XBRL.InstanceService
{
    class ContextBuffer
    {
        private string[] _contextBuffer;

        public string Serialize()
        {
            return string.Join("|", _contextBuffer);
        }
        
        public void Deserialize(string dataStr)
        {
            _contextBuffer = dataStr.Split('|');
        }

        /// <summary>
        /// Walks the buffer from the end and then sorts ascending, so the order of `contexts` does
        /// not matter. For example, buffer [a,b,c] with contexts [b] gives [0,2].
        /// </summary>
        internal int[] GetSortedIndexList(string[] contexts)
        {
            var result = new List<int>();
            var iIndex = _contextBuffer.Length -1;
            while(iIndex >= 0)
            {
                if(Array.IndexOf(contexts, _contextBuffer[iIndex]) == -1)
                {
                    result.Add(iIndex);
                }
                iIndex--;
            }
            result.Sort();
            return result.ToArray();
        }
    }
}
