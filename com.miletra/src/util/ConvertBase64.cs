/*
 * Converts text, character arrays or bytes to Base64 strings and back, using the encoding named in
 * code_type for every step between text and bytes. code_type is a public static field read on each
 * call, so changing it affects every later call. The encoders map null or empty input to an empty
 * string. The decoders pass their input straight to Convert.FromBase64String, so null or malformed
 * input raises an exception there. Two helpers also turn unsigned bytes into signed ones with the
 * same bit pattern.
 */
namespace com.miletra.util
{
    using System;
    using System.Text;

    /// <summary>
    /// <p>功能：BASE64编码算法 </p>
    /// </summary>
    /// <version>2009/08/20</version>
    /// <seealso cref="com.miletra.util.ConvertBase64" />
    public class ConvertBase64
    {
        /// <summary>
        /// BASE64编/解码采用的字符集名称
        /// </summary>
        public static string code_type = "UTF-8";

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="code">待编码字符串,为Null或""时返回""</param>
        /// <returns></returns>
        public static string EncodeBase64(string code)
        {
            if (string.IsNullOrEmpty(code))
                return "";
            byte[] bytes = Encoding.GetEncoding(code_type).GetBytes(code);

            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="charArray">待编码char[],为Null或""时返回""</param>
        /// <returns></returns>
        public static string EncodeBase64(char[] charArray)
        {
            if (charArray == null || charArray.Length == 0)
                return "";
            byte[] bytes = Encoding.GetEncoding(code_type).GetBytes(charArray);

            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="byteArray">待编码byt[],为Null或""时返回""</param>
        /// <returns></returns>
        public static string EncodeBase64(byte[] byteArray)
        {
            if (byteArray == null || byteArray.Length == 0)
                return "";
            // The bytes are encoded as given; no character set is involved here.
            return Convert.ToBase64String(byteArray);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="code">待解码字符串,为""时返回""</param>
        /// <returns></returns>
        public static string DecodeBase64(string code)
        {
            // An empty string decodes to zero bytes and so returns an empty string; a null code
            // makes FromBase64String throw instead.
            byte[] bytes = Convert.FromBase64String(code);
            return Encoding.GetEncoding(code_type).GetString(bytes);
        }

        /// <summary>
        /// 解码成char[]
        /// </summary>
        /// <param name="code">待解码字符串</param>
        /// <returns></returns>
        public static char[] DecodeBase64ToCharArray(string code)
        {
            byte[] bytes = Convert.FromBase64String(code);
            // Returns the decoded characters rather than a string; with a multi-byte code_type,
            // the byte count and the char count differ for non-ASCII text.
            return Encoding.GetEncoding(code_type).GetChars(bytes);
        }

        /// <summary>
        /// 解码成byte[]
        /// </summary>
        /// <param name="code">待解码字符串</param>
        /// <returns></returns>
        public static byte[] DecodeBase64ToByteArray(string code)
        {
            return Convert.FromBase64String(code);
        }

        /// <summary>
        /// 解码成sbyte[]
        /// </summary>
        /// <param name="code">待解码字符串,为""时返回null</param>
        /// <returns></returns>
        public static sbyte[] DecodeBase64ToSByteArray(string code)
        {
            byte[] bytes = Convert.FromBase64String(code);
            // Empty decoded data, as from "", yields null rather than an empty array.
            if (bytes == null || bytes.Length == 0)
                return null;
            else
            {
                sbyte[] sbytes = new sbyte[bytes.Length];
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Values 128 to 255 are shifted down by 256 so they keep their bit pattern as
                    // signed bytes: 200 becomes -56 and 255 becomes -1, while 0 to 127 are
                    // unchanged.
                    if ((int)bytes[i] > (int)sbyte.MaxValue)
                    {
                        sbytes[i] = (sbyte)((int)bytes[i] - 256);
                    }
                    else
                    {
                        sbytes[i] = (sbyte)bytes[i];
                    }
                }
                return sbytes;
            }
        }

        /// <summary>
        /// 转换byte[]到sbyte[]
        /// </summary>
        /// <param name="myByte">待转换的byte[],为Null或空时返回null</param>
        /// <returns></returns>
        public static sbyte[] DecodeByteToSByteArray(byte[] myByte)
        {
            // Uses the same null-for-empty rule and the same 128–255 to -128..-1 mapping as
            // DecodeBase64ToSByteArray, applied to bytes the caller already holds.
            if (myByte == null || myByte.Length == 0)
                return null;
            else
            {
                sbyte[] sbytes = new sbyte[myByte.Length];
                for (int i = 0; i < myByte.Length; i++)
                {
                    if ((int)myByte[i] > (int)sbyte.MaxValue)
                    {
                        sbytes[i] = (sbyte)((int)myByte[i] - 256);
                    }
                    else
                    {
                        sbytes[i] = (sbyte)myByte[i];
                    }
                }
                return sbytes;
            }
        }
    }
}
