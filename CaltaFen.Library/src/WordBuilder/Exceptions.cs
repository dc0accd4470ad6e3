/*
 * Defines three serializable exception types for the word-building code, each deriving from
 * ApplicationException and differing mainly in how their constructors compose the message text.
 * One covers a malformed word value, one a section that resolves to null, and one clashing section
 * names. The protected constructors let serialization rebuild each exception from stored data.
 */
using System;

namespace CaltaFen.Library.WordBuilder
{

    [Serializable]
    public class WordFormatException : ApplicationException
    {
        public WordFormatException()
        {
        }

        public WordFormatException(string paramName)
            : base(paramName)
        {
        }

        /// <summary>
        /// Joins both arguments with a colon, so ("Title", "empty") yields the message
        /// "Title:empty".
        /// </summary>
        public WordFormatException(string paramName, string message)
            : base(paramName + ":" + message)
        {
        }

        public WordFormatException(string message, Exception inner)
            : base(message, inner)
        {

        }
        protected WordFormatException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
    }

    [Serializable]
    public class NullWordSectionException : ApplicationException
    {
        public NullWordSectionException()
        {
        }

        /// <summary>
        /// Labels both parts: ("s1", "missing") becomes "sectionId:s1;message:missing".
        /// </summary>
        public NullWordSectionException(string sectionId, string message)
            : base("sectionId:" + sectionId + ";message:" + message)
        {

        }

        public NullWordSectionException(string sectionId)
            : base("sectionId:" + sectionId)
        {

        }

        /// <summary>
        /// Keeps inner as the InnerException so the underlying failure stays reachable.
        /// </summary>
        public NullWordSectionException(string message, Exception inner)
            : base(message, inner)
        {

        }
        protected NullWordSectionException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
    }

    [Serializable]
    public class SectionNameConflictException : ApplicationException
    {
        public SectionNameConflictException()
        {
        }

        /// <summary>
        /// Puts a fixed label before the name, so "Intro" becomes "word文档SectionName:Intro".
        /// </summary>
        public SectionNameConflictException(string sectionName)
            : base("word文档SectionName:" + sectionName)
        {

        }

        /// <summary>
        /// Labels the first argument as an id, with spaces around the separator: ("s1", "dup")
        /// gives "word文档SectionId:s1; message :dup".
        /// </summary>
        public SectionNameConflictException(string sectionId, string message)
            : base("word文档SectionId:" + sectionId + "; message :" + message)
        {

        }

        public SectionNameConflictException(string message, Exception inner)
            : base(message, inner)
        {

        }
        protected SectionNameConflictException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
    }
}
