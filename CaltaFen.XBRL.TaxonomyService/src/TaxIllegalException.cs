using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// Exception for a taxonomy that breaks a rule; its message is built either from a plain text
    /// or from a format string with arguments.
    /// </summary>
    public class TaxIllegalException : Exception
    {
        private string _formatStr = null;
        private readonly object[] _errStrArr;
        private readonly string _errStr = null;

        /// <summary>
        /// With this constructor _formatStr stays null, so Message gives errStr, or the generic text
        /// when errStr is null or empty.
        /// </summary>
        public TaxIllegalException(string errStr)
            : base(errStr)
        {
            _errStrArr = new object[0];
            _errStr = errStr;
        }

        /// <summary>
        /// The base message is not set here; Message formats it on each read.
        /// </summary>
        public TaxIllegalException(string formatStr, params object[] details)
        {
            _formatStr = formatStr;
            _errStrArr = details;
        }

        public override string Message
        {
            get
            {
                // A null or empty format string gives the plain text, or the fixed generic text without one.
                if (string.IsNullOrEmpty(_formatStr))
                {
                    return string.IsNullOrEmpty(_errStr) ? "Taxonomy illegal exception occured" : _errStr;
                }
                else
                {
                    // Throws FormatException when the format string has more placeholders than
                    // details, e.g. "{0} {1}" with one argument.
                    return string.Format(_formatStr, _errStrArr);
                }
            }
        }
    }
}
