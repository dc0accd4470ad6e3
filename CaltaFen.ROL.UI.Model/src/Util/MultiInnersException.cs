/*
 * Gathers several exceptions into one. Add collects them, Message joins their messages, and
 * StackTrace joins their full text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CaltaFen.ROL.UI.Model.Util
{
    /// <summary>
    /// Several exceptions reported as one; StackTrace gives each with its inner exceptions.
    /// </summary>
    public class MultiInnersException : Exception
    {
        private readonly List<Exception> _inners = new List<Exception>();

        public void Add(Exception ex)
        {
            _inners.Add(ex);
        }

        /// <summary>
        /// Messages are joined with CRLF, e.g. "a" and "b" give "a\r\nb". With nothing added, the
        /// result is an empty string.
        /// </summary>
        public override string Message
        {
            get
            {
                var messages = new List<string>();
                foreach (Exception ex in _inners)
                {
                    messages.Add(ex.Message);
                }
                return string.Join("\r\n", messages.ToArray());
            }
        }

        /// <summary>
        /// Each exception's ToString text, which includes its inner exceptions and stack trace, is
        /// followed by CRLF.
        /// </summary>
        public override string StackTrace
        {
            get
            {
                var builder = new StringBuilder();
                foreach (Exception ex in _inners)
                {
                    builder.Append(ex).Append("\r\n");
                }
                return builder.ToString();
            }
        }
    }
}
