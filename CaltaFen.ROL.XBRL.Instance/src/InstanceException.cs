/*
 * Exception that carries either a formatted message or a plain message wrapping an inner
 * exception.
 */
using System;

namespace CaltaFen.ROL.XBRL.Instance
{
    public class InstanceException : Exception
    {
        /// <summary>
        /// Literal braces in message must be doubled, because string.Format parses it even with no
        /// args.
        /// </summary>
        public InstanceException(string message, params object[] args)
          : base(string.Format(message, args))
        {
        }

        public InstanceException(string message, Exception innerException)
          : base(message, innerException)
        {
        }
    }
}
