/*
 * Names the two kinds a resource key can take: integer or string.
 */
using System;

namespace com.miletra.authority.resources
{
    public enum ResourceKeyType
    {
        Integer,
        String
    }
}
