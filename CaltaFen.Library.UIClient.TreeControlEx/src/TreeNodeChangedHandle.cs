/*
 * Declares a handler signature with the standard sender and EventArgs pair.
 */
using System;

namespace CaltaFen.Library.UIClient.TreeControlEx
{
    public delegate void TreeNodeChangedHandle(object sender, EventArgs args);
}
