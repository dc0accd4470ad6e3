/*
 * Declares a class-only attribute with no members, so only its presence on a class carries
 * meaning.
 */
using System;

namespace CaltaFen.JavaLib.CacheSynchronization {
    [AttributeUsageAttribute(AttributeTargets.Class)]
    public class SynchronizationAttribute : Attribute {

    }
}
