/*
 * Exception for schema errors, optionally carrying a message.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService.Schema
{
    public class SchemaException : Exception
    {
        public SchemaException() { }
        public SchemaException(string errStr) : base(errStr) { }
    }
}
