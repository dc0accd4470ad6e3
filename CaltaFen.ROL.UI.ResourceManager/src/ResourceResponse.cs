/*
 * Wraps a resource body and writes it to an HttpResponse, with one sealed nested subclass per
 * payload kind: text, raw bytes or a file path. The value is kept untyped in the base, and each
 * Write casts it to the type it needs. Instances come from providers and may be cached and written
 * to many responses.
 */
using System.Web;

namespace CaltaFen.ROL.UI.ResourceManager
{
    /// <summary>
    /// 表示资源响应类型的抽象类
    /// </summary>
    public abstract class ResourceResponse
    {
        #region 资源响应类型
        /// <summary>
        /// 字符串类型
        /// </summary>
        public sealed class StringResponse : ResourceResponse
        {
            public StringResponse(string stringResponse)
                : base(stringResponse)
            {

            }

            public override void Write(HttpResponse response)
            {
                response.Write(_responseValue);
            }
        }
        /// <summary>
        /// 字节数组类型
        /// </summary>
        public sealed class ByteResponse : ResourceResponse
        {
            public ByteResponse(object responseValue)
                : base(responseValue)
            {

            }

            public override void Write(HttpResponse response)
            {
                // The constructor takes any object, so a value that isn't a byte array throws
                // InvalidCastException here.
                response.BinaryWrite((byte[])_responseValue);
            }
        }
        /// <summary>
        /// 文件类型
        /// </summary>
        public sealed class FileResponse : ResourceResponse
        {
            public FileResponse(object responseValue)
                : base(responseValue)
            {

            }

            public override void Write(HttpResponse response)
            {
                // The value is a file path; WriteFile sends that file's contents into the
                // response.
                response.WriteFile((string)_responseValue);
            }
        }
        #endregion

        /// <summary>
        /// Private, yet readable by the nested subclasses because they are declared inside this
        /// class.
        /// </summary>
        private readonly object _responseValue;

        /// <summary>
        /// ResourceResponse实现方法
        /// </summary>
        /// <param name="responseValue">响应的值</param>
        protected ResourceResponse(object responseValue)
        {
            this._responseValue = responseValue;
        }

        /// <summary>
        /// 将资源写到浏览器上
        /// </summary>
        /// <param name="response">Http响应</param>
        public abstract void Write(HttpResponse response);

    }


}
