/*
 * Login returns true for any key, including null.
 */
namespace CaltaFen.ROL.UI.Core.Servers.Internals
{
    internal class AuthenticationServer
    {
        public bool Login(object authKey)
        {
            return true;
        }
    }
}
