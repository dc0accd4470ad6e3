/*
 * Decodes the source image, then re-encodes JPEG at the requested quality. Any other format gets
 * the source bytes copied unchanged. It returns a new stream rewound to 0.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace CaltaFen.ROL.UI.Model.Util
{
    /// <summary>
    /// Re-encodes an uploaded picture: JPEG at the given quality (0-100), other formats as they are.
    /// </summary>
    public static class PictureCompress
    {
        public static MemoryStream GetCompressMemoryStream(MemoryStream source, ImageFormat format, int quality)
        {
            // Rewinds the source so decoding starts from its first byte.
            source.Position = 0;
            var result = new MemoryStream();
            using (Image image = Image.FromStream(source))
            {
                ImageCodecInfo codec = null;
                // Formats are compared by Guid.
                if (format.Guid == ImageFormat.Jpeg.Guid)
                {
                    foreach (ImageCodecInfo info in ImageCodecInfo.GetImageEncoders())
                    {
                        if (info.FormatID == ImageFormat.Jpeg.Guid)
                        {
                            codec = info;
                        }
                    }
                }
                if (codec != null)
                {
                    using (var parameters = new EncoderParameters(1))
                    {
                        // Encoder.Quality takes a long, e.g. 75L for quality 75.
                        parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                        image.Save(result, codec, parameters);
                    }
                }
                else
                {
                    // The fallback copies the original bytes, not the decoded image.
                    source.Position = 0;
                    source.CopyTo(result);
                }
            }
            // Rewound so the caller reads from the start.
            result.Position = 0;
            return result;
        }
    }
}
