/*
 * Orders values by their GB2312 byte sequence. Each value is encoded to GB2312, and the bytes are
 * turned into characters one-for-one through ISO-8859-1, so an ordinal comparison of those strings
 * compares the bytes. Because GB2312 lists its first-level Chinese characters in pinyin order,
 * this gives an approximate pinyin sort.
 */
namespace com.miletra.text {

    using System;
    using System.Collections;


    /**
       可以自动转换为拼音
       实现Comparator
    */

    public class PinYinComparator : System.Collections.IComparer
        {
            private const String CS_GB2312 = "GB2312";
            private const String CS_ISO_8859_1 = "ISO-8859-1";

            /**
             * to sort the hanyu  auto way
             * @param object : first
             * @param object : second
             */
            public int Compare(Object o1, Object o2)
            {
                // Works on the ToString text of both arguments, so non-string items are ordered by
                // their text.
                String hzStr1 = System.Text.Encoding.GetEncoding(CS_ISO_8859_1).GetString(System.Text.Encoding.GetEncoding(CS_GB2312).GetBytes(o1.ToString()));
                String hzStr2 = System.Text.Encoding.GetEncoding(CS_ISO_8859_1).GetString(System.Text.Encoding.GetEncoding(CS_GB2312).GetBytes(o2.ToString()));
                return String.CompareOrdinal(hzStr1, hzStr2);
            }

            /**
             * to compare the hanyu auto way
             * @param String : first
             * @param String : second
             */
            public static int compareStr(String os1, String os2)
            {
                // Nulls sort first: both null gives 0, only os1 null gives -1, and only os2 null
                // gives a positive result from CompareOrdinal.
                if (os1 == null || os2 == null)
                {
                    if (os1 != null)
                    {
                        return String.CompareOrdinal(os1, os2);
                    }
                    else if (os2 != null)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                String hzStr1 = System.Text.Encoding.GetEncoding(CS_ISO_8859_1).GetString(System.Text.Encoding.GetEncoding(CS_GB2312).GetBytes(os1));
                String hzStr2 = System.Text.Encoding.GetEncoding(CS_ISO_8859_1).GetString(System.Text.Encoding.GetEncoding(CS_GB2312).GetBytes(os2));
                return String.CompareOrdinal(hzStr1, hzStr2);
            }
        }
}
