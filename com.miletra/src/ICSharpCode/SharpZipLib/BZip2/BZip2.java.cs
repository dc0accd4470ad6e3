/*
 * Pushes a whole stream through the bzip2 stream classes one byte at a time. Compress reads raw
 * bytes from the source and writes them into a BZip2OutputStream built over the target. Decompress
 * reads decoded bytes from a BZip2InputStream over the source and copies them to the target.
 */
namespace ICSharpCode.SharpZipLib.BZip2
{
    using System;
    using System.IO;

    public sealed class BZip2
    {
        /// <summary>
        /// The private constructor leaves the static methods as the only entry points.
        /// </summary>
        private BZip2()
        {
        }

        public static void Compress(Stream inStream, Stream outStream, int blockSize)
        {
            if (inStream == null)
            {
                throw new ArgumentNullException("inStream");
            }
            if (outStream == null)
            {
                throw new ArgumentNullException("outStream");
            }
            // The input stream is disposed when compression finishes, so the caller cannot read
            // from it afterwards.
            using (inStream)
            {
                using (BZip2OutputStream stream = new BZip2OutputStream(outStream, blockSize))
                {
                    // ReadByte returns -1 only at end of stream; any other value fits in a byte,
                    // so the cast loses nothing.
                    for (int i = inStream.ReadByte(); i != -1; i = inStream.ReadByte())
                    {
                        stream.WriteByte((byte) i);
                    }
                }
            }
        }

        public static void Decompress(Stream inStream, Stream outStream)
        {
            if (inStream == null)
            {
                throw new ArgumentNullException("inStream");
            }
            if (outStream == null)
            {
                throw new ArgumentNullException("outStream");
            }
            // Here the using block disposes the output stream, the reverse of Compress.
            using (outStream)
            {
                using (BZip2InputStream stream = new BZip2InputStream(inStream))
                {
                    for (int i = stream.ReadByte(); i != -1; i = stream.ReadByte())
                    {
                        outStream.WriteByte((byte) i);
                    }
                }
            }
        }
    }
}
