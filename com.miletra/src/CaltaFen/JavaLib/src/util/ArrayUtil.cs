/*
 * Converts integer arrays and lists to string form, and writes values into a one-dimensional Array
 * by index. It can write one value into every cell, or lay out a sequence of values in two
 * patterns that mirror each other: repeating the whole sequence, or repeating each value in a run.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.JavaLib.src.util
{
    /// <summary>
    /// Class ArrayUtil
    /// 数组的常用操作
    /// </summary>
    public class ArrayUtil
    {
        /// <summary>
        /// Int数组转String数组
        /// </summary>
        /// <param name="inputArray">数组</param>
        /// <returns>转换好的String类型数组</returns>
        public static string[] Int2String(int[] inputArray)
        {
            // The method group resolves to the private Int2String(int) overload, which acts as the
            // per-element converter; the result is a new array of the same length.
            return Array.ConvertAll<int, String>(inputArray, Int2String);
        }

        /// <summary>
        /// 整型数组转换为字符串数组
        /// </summary>
        /// <param name="inputList">整数列表</param>
        /// <returns>转换后的字符串列表</returns>
        public static List<string> Int2String(List<int> inputList)
        {
            // Capacity is preset to the input count, so the list does not have to grow while the
            // values are added.
            List<String> stringList = new List<string>(inputList.Count);
            foreach (int inputValue in inputList)
            {
                stringList.Add(inputValue.ToString());
            }
            return stringList;
        }

        /// <summary>
        /// 用arrayValue填充array的每个元素
        /// </summary>
        /// <param name="array">待填充的数组</param>
        /// <param name="arrayValue">填充值</param>
        public static Array FillArray(Array array, object arrayValue)
        {
            // Every index is overwritten with the same object, and the same array is returned so
            // the call can be chained; SetValue(object, int) needs a one-dimensional array.
            for (int i = 0; i < array.Length; i++)
            {
                int pos = i;
                array.SetValue(arrayValue, pos);
            }
            return array;
        }

        /// <summary>
        /// 将arrayValue中的各值放置于array的不同位置
        /// </summary>
        /// <seealso>如果array中arrayValue各值连续分布,可调用FillArrayByElement(...)方法来实现</seealso>
        /// <param name="array">待填充的数组</param>
        /// <param name="arrayValue">数组数据分组值</param>
        /// <param name="repeatCount">arrayValue中的一个值重复的次数</param>
        public static void FillArrayByGroup(Array array, Array arrayValue, int repeatCount)
        {
            for (int i = 0; i < repeatCount; i++)
            {
                for (int j = 0; j < arrayValue.Length; j++)
                {
                    // Block i holds a full copy of arrayValue, so {a,b} with repeatCount 3 gives
                    // a,b,a,b,a,b; array must hold at least repeatCount times arrayValue.Length
                    // elements, and cells past that are left as they were.
                    int pos = i * arrayValue.Length + j;
                    array.SetValue(arrayValue.GetValue(j), pos);
                }
            }
        }

        /// <summary>
        /// 将arrayValue中的各值放置于array的不同位置
        /// </summary>
        /// <seealso>如果array中arrayValue各值不连续且均匀分布,可调用FillArrayByGroup(...)方法来实现</seealso>
        /// <param name="array">待填充的数组</param>
        /// <param name="arrayValue">数组数据分组值</param>
        public static void FillArrayByElement(Array array, Array arrayValue, int repeatCount)
        {
            for (int i = 0; i < arrayValue.Length; i++)
            {
                for (int j = 0; j < repeatCount; j++)
                {
                    // Each value fills repeatCount adjacent cells before the next value starts, so
                    // {a,b} with repeatCount 3 gives a,a,a,b,b,b; a repeatCount of 0 writes
                    // nothing.
                    int pos = i * repeatCount + j;
                    array.SetValue(arrayValue.GetValue(i), pos);
                }
            }
        }

        /// <summary>
        /// 单int值装String
        /// </summary>
        /// <param name="intputValue"></param>
        /// <returns></returns>
        private static String Int2String(int intputValue)
        {
            return intputValue.ToString();
        }
    }
}
