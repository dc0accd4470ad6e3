/*
 * Carries the message of the content-model errors that the child insert and remove methods throw.
 */
using System;
namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    internal class TaxContentException : Exception
    {
        public TaxContentException()
        {
        }
        public TaxContentException(string errMsg) : base(errMsg)
        {
        }
    }
}
