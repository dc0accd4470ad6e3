using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Model.Util
{
    /// <summary>
    /// Images held for the browser to fetch once by their Guid (ModelUploadServiceHandler ?Guid=).
    /// </summary>
    public static class ImageBytesCache
    {
        private static readonly Dictionary<Guid, byte[]> Images = new Dictionary<Guid, byte[]>();

        public static Guid Add(byte[] bytes)
        {
            Guid guid = Guid.NewGuid();
            lock (Images)
            {
                Images[guid] = bytes;
            }
            return guid;
        }

        /// <summary>
        /// Takes the image out of the cache; false (and an empty array) when it is not there.
        /// </summary>
        public static bool TryGetImage(Guid guid, out byte[] bytes)
        {
            lock (Images)
            {
                if (Images.TryGetValue(guid, out bytes))
                {
                    Images.Remove(guid);
                    return true;
                }
            }
            bytes = new byte[0];
            return false;
        }
    }
}
