/*
 * An exception type for the instance service that carries either a composite-formatted message or
 * a plain message with an inner exception.
 */
using System;

namespace CaltaFen.XBRL.InstanceService
{
    [Serializable]
    public class InstanceServiceException : Exception
    {
        /// <summary>
        /// Message placeholders like {0} are filled from args; braces that do not match args throw
        /// FormatException here.
        /// </summary>
        public InstanceServiceException(string message, params object[] args)
            : base(string.Format(message, args))
        {

        }

        /// <summary>
        /// The message is used verbatim, so braces in it are not treated as placeholders.
        /// </summary>
        public InstanceServiceException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
