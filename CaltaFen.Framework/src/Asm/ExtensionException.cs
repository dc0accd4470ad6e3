/*
 * Exception type that carries a message and can optionally wrap the exception that caused it.
 */
using System;

namespace CaltaFen.Framework.Asm
{
    public class ExtensionException : Exception
    {

        public ExtensionException(string msg)
            : base(msg)
        {
        }

        /// <summary>
        /// The wrapped exception is exposed to callers as InnerException.
        /// </summary>
        public ExtensionException(string msg, Exception ex)
            : base(msg, ex)
        {

        }
    }
}
