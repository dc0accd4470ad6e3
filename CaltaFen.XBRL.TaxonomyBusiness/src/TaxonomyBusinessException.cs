/*
 * Defines an exception whose message is either formatted from arguments or wraps an inner
 * exception.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    public class TaxonomyBusinessException : System.Exception
    {
        /// <summary>
        /// The message is run through string.Format, so literal braces must be doubled.
        /// </summary>
        public TaxonomyBusinessException(string message, params object[] args)
            : base(string.Format(message, args))
        {
        }

        public TaxonomyBusinessException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
