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

        /// <summary>
        /// With this constructor _formatStr stays null, so Message gives the generic text and never
        /// errStr.
        /// </summary>
        public TaxIllegalException(string errStr)
            : base(errStr)
        {
            _errStrArr = new object[0];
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
                // A null or empty format string gives the fixed generic text.
                if (string.IsNullOrEmpty(_formatStr))
                {
                    return "Taxonomy illegal exception occured";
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
