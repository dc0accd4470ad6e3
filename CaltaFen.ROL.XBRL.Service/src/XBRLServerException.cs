/*
 * Exception for the XBRL service whose message may be built from a composite format string.
 */
using System;

namespace CaltaFen.ROL.XBRL.Service
{
    public class XBRLServerException : Exception
    {
        /// <summary>
        /// string.Format always runs, so literal braces in message must be doubled, even with no
        /// args.
        /// </summary>
        public XBRLServerException(string message, params object[] args) : base(string.Format(message, args)) { }
        public XBRLServerException(string message, Exception innerException) : base(message, innerException) { }
    }
}
