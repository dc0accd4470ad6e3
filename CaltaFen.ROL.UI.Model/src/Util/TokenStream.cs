using System;
using System.IO;
using Token = com.miletra.io.Token;

namespace CaltaFen.ROL.UI.Model.Util
{
    /// <summary>
    /// Writes and reads tokens on a stream: each token is its size (4 bytes) and its bytes; raw
    /// bytes written between tokens are written as they are.
    /// </summary>
    public class TokenStream
    {
        private readonly Stream _stream;

        public TokenStream(Stream stream)
        {
            _stream = stream;
        }

        public void Write(Token token)
        {
            _stream.Write(BitConverter.GetBytes(token.Size), 0, 4);
            _stream.Write(token.Data, token.Offset, token.Size);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            _stream.Write(buffer, offset, count);
        }

        /// <summary>
        /// The next token, or null at the end of the stream.
        /// </summary>
        public Token Read()
        {
            byte[] size = ReadBytes(4);
            if (size == null)
            {
                return null;
            }
            byte[] data = ReadBytes(BitConverter.ToInt32(size, 0));
            if (data == null)
            {
                throw new EndOfStreamException();
            }
            return new Token(data);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return _stream.Read(buffer, offset, count);
        }

        private byte[] ReadBytes(int count)
        {
            var bytes = new byte[count];
            int read = 0;
            while (read < count)
            {
                int len = _stream.Read(bytes, read, count - read);
                if (len <= 0)
                {
                    return read == 0 ? null : bytes;
                }
                read += len;
            }
            return bytes;
        }
    }
}
