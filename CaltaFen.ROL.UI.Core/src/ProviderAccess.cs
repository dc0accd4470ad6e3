/*
 * Holds one IProvider, set once in the constructor and read-only outside.
 */
namespace CaltaFen.ROL.UI.Core
{
    public class ProviderAccess
    {
        public IProvider Provider { get; private set; }

        public ProviderAccess(IProvider provider)
        {
            Provider = provider;
        }
    }
}
