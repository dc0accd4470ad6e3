using System;

namespace CaltaFen.ROL.Query
{
    /// <summary>Splits the list settings of a query block.</summary>
    public static class QueryArrayUtil
    {
        /// <summary>The non-empty entries of text split at separator; none for a null or empty text.</summary>
        public static string[] SplictStrArr(string text, char separator)
        {
            if (string.IsNullOrEmpty(text))
                return new string[0];
            return text.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
