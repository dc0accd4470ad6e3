// Placeholder for the part's Properties.Resources: its .resx is not in the tree. GetObject reads the
// icons named in ResourceNameConst through this ResourceManager; nothing in the tree asks for one, so
// Resources.resx ships empty and a lookup gives null.
using System.Resources;

namespace CaltaFen.XBRL.Resource.Properties
{
    internal static class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (_resourceManager == null)
                {
                    _resourceManager = new ResourceManager("CaltaFen.XBRL.Resource.Properties.Resources", typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }
    }
}
