/*
 * Builds a tree from an IEnumerator of items and returns a TreeNode.
 */
using System.Collections.Generic;
using System.Collections;

namespace com.miletra.tree
{
    public interface TreeBuilder
    {
        TreeNode build(IEnumerator iterator);
    }
}
