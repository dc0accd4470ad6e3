using System.IO;

namespace CaltaFen.ROL.UI.Model.Util
{
    /// <summary>
    /// The files of one upload, as ModelUploadServiceHandler stored them: for each file its field
    /// name, file name, content type and length as tokens, then its bytes.
    /// </summary>
    public class UploadFileStream
    {
        private readonly TokenStream _stream;

        public UploadFileStream(Stream stream)
        {
            _stream = new TokenStream(stream);
        }

        /// <summary>
        /// Reads the next file into output; false when there is none left.
        /// </summary>
        public bool ReadFile(out string fieldName, out string fileName, out string contentType, Stream output)
        {
            fieldName = fileName = contentType = null;
            var field = _stream.Read();
            if (field == null)
            {
                return false;
            }
            fieldName = field.StringValue;
            fileName = _stream.Read().StringValue;
            contentType = _stream.Read().StringValue;
            long length = _stream.Read().LongValue;
            var buffer = new byte[1024 * 2];
            while (length > 0)
            {
                int len = _stream.Read(buffer, 0, (int)System.Math.Min(buffer.Length, length));
                if (len <= 0)
                {
                    throw new EndOfStreamException();
                }
                output.Write(buffer, 0, len);
                length -= len;
            }
            return true;
        }
    }
}
