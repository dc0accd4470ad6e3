// The images of the controls' designer code. The originals are missing; each is a blank 16x16
// placeholder, embedded beside this file (Images/*.gif).
using System.Drawing;
using System.IO;

namespace CaltaFen.ROL.Client.EntityTree.Properties
{
    /// <summary>
    /// Each property loads a GIF embedded under Properties.Images, named like the property.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Builds a new Bitmap on every call, so each read of a property returns a separate object
        /// for the caller.
        /// </summary>
        private static Bitmap Image(string name)
        {
            // The manifest name is the assembly prefix plus "Properties.Images.", the image name
            // and ".gif".
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("CaltaFen.ROL.Client.EntityTree.Properties.Images." + name + ".gif"))
            {
                return new Bitmap(stream);
            }
        }

        /// <summary>
        /// Each of these properties reloads its image on every read rather than keeping one.
        /// </summary>
        internal static Bitmap refresh { get { return Image("refresh"); } }
        internal static Bitmap changeview { get { return Image("changeview"); } }
        internal static Bitmap formula_select { get { return Image("formula_select"); } }
        internal static Bitmap formula_submit { get { return Image("formula_submit"); } }
        internal static Bitmap l_guolv_01 { get { return Image("l_guolv_01"); } }
        internal static Bitmap l_guolv_02 { get { return Image("l_guolv_02"); } }
        internal static Bitmap l_guolv_03 { get { return Image("l_guolv_03"); } }
        internal static Bitmap l_paixu_01 { get { return Image("l_paixu_01"); } }
        internal static Bitmap l_paixu_02 { get { return Image("l_paixu_02"); } }
        internal static Bitmap l_paixu_03 { get { return Image("l_paixu_03"); } }
        internal static Bitmap l_search_01 { get { return Image("l_search_01"); } }
        internal static Bitmap l_search_02 { get { return Image("l_search_02"); } }
        internal static Bitmap l_search_03 { get { return Image("l_search_03"); } }
    }
}
