// Placeholder for the part's Properties.Resources: no .resx of it is in the tree. new04 is the
// image of the "add" button of TupleConditionSetCtrl, here a blank bitmap.
using System.Drawing;

namespace CaltaFen.XBRL.MappingOcx.Properties
{
    internal static class Resources
    {
        internal static Bitmap new04
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
