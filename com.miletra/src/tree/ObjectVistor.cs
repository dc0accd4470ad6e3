/*
 * Reads an object's code and its parent code as strings.
 */
using System;

namespace com.miletra.tree
{
    public interface ObjectVistor
    {
        String getCode(object o);

        String getParentCode(object o);
    }
}
