/*
 * Copies sequences into new arrays. The generic overload goes through a List; the non-generic one
 * drops nulls, picks an element type and converts each remaining item to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CaltaFen.Util
{
    /// <summary>
    /// 把序列复制为数组.
    /// </summary>
    public static class EnumerableHelper
    {
        /// <summary>
        /// 序列的元素复制到新数组.
        /// </summary>
        public static T[] ToArray<T>(IEnumerable<T> sequence)
        {
            // The List constructor enumerates the sequence once, so a lazy sequence is evaluated
            // exactly one time.
            return new List<T>(sequence).ToArray();
        }

        /// <summary>
        /// 非泛型序列复制到新数组，跳过 null；元素类型 type 为数组的元素类型，否则取自第一个元素，
        /// 其余元素转换为该类型. 空序列得到 object 的空数组.
        /// </summary>
        public static Array ToArray(IEnumerable sequence, out Type type)
        {
            List<object> items = new List<object>();
            foreach (object item in sequence)
            {
                if (item != null)
                    items.Add(item);
            }
            Array array = sequence as Array;
            // An array's declared element type wins. For object arrays and non-array sequences,
            // the first non-null item decides, so an ArrayList holding 1 and 2 gives an int[] of
            // length 2.
            type = array != null ? array.GetType().GetElementType() : typeof(object);
            if (type == typeof(object) && items.Count > 0)
                type = items[0].GetType();
            Array result = Array.CreateInstance(type, items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                object value = items[i];
                // An item of another type goes through Convert.ChangeType, which throws when it
                // cannot convert, such as "x" after an int.
                result.SetValue(type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type), i);
            }
            return result;
        }
    }
}
