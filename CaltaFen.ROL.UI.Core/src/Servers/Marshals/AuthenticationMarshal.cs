/*
 * Forwards login checks to one static, in-process AuthenticationServer that all instances share.
 */
using System;
using CaltaFen.ROL.UI.Core.Servers.Internals;

namespace CaltaFen.ROL.UI.Core.Servers.Marshals
{
    public class AuthenticationMarshal : MarshalByRefObject, IAuthenticationMarshal
    {
        private static readonly AuthenticationServer AuthenticationServer = new AuthenticationServer();

        public static bool Local { get; private set; }

        static AuthenticationMarshal()
        {
            Local = false;
        }

        public AuthenticationMarshal()
        {
            // Local becomes true only when an instance's constructor runs in this AppDomain. A
            // proxy to an instance created elsewhere leaves it false here.
            Local = true;
        }


        public bool Login(object authKey)
        {
            return AuthenticationServer.Login(authKey);
        }
    }
}
