/*
 * Authenticates against a remote parent server named by UI.AuthServerUrl or, when that setting is
 * empty, against the local AuthenticationMarshal. The local marshal is always constructed. With a
 * parent configured, however, Login never consults it, so an exception from the parent call
 * propagates instead of falling back.
 */
using System;
using CaltaFen.ROL.UI.Core.Engine;
using CaltaFen.ROL.UI.Core.Servers.Marshals;

namespace CaltaFen.ROL.UI.Core.Servers.Servers
{
    public class AuthenticationServer : IAuthenticationServer
    {
        public IAuthenticationMarshal AuthenticationMarshal { get; private set; }

        public IAuthenticationServer Parent { get; private set; }

        public AuthenticationServer()
        {
            AuthenticationMarshal = new AuthenticationMarshal();

            var authServer = Engine.Engine.AppSettings["UI.AuthServerUrl"];
            if (!string.IsNullOrEmpty(authServer))
            {
                Parent = (IAuthenticationServer)Activator.GetObject(typeof(IAuthenticationServer), authServer);
            }
        }
        
        
        public bool Login(object authKey)
        {
            if (Parent != null)
            {
                return Parent.Login(authKey);
            }
            return AuthenticationMarshal.Login(authKey);
        }
    }
}
