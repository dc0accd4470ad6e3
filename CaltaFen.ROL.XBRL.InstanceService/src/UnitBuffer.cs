/*
 * Holds a list of unit identifiers in one "|"-joined string, restores that list from such a
 * string, and reports the positions of stored units absent from a given list.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.XBRL.InstanceService
{
    class UnitBuffer
    {
        private string[] _unitBuffer;

        public string Serialize()
        {
            return string.Join("|", _unitBuffer);
        }

        public void Deserialize(string dataStr)
        {
            _unitBuffer = dataStr.Split('|');
        }

        /// <summary>
        /// Collects from the end, then sorts ascending. For example, buffer [u1,u2,u3] with units
        /// [u1,u3] gives [1].
        /// </summary>
        internal int[] GetSortedIndexList(string[] units)
        {
            var result = new List<int>();
            var iIndex = _unitBuffer.Length - 1;
            while (iIndex >= 0)
            {
                if(Array.IndexOf(units, _unitBuffer[iIndex]) == -1)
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
