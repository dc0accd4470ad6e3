/*
 * Declares web tree operations: paged node loading, deletion with optional child removal,
 * insertion with attributes, path lookup by key, and an error message.
 */
using System;
using System.Collections;

namespace com.miletra.webtree
{
    public interface WebTreeIntf
    {
        String ErrorMessage
        {
            get;
        }

        TreeNodeList getNodes(String nodeId, int pageNum, WebTreeInfo webTreeInfo);

        Boolean delNode(String nodeId, bool isDelAllChildren, String parentNodeId);

        Boolean insertNode(String parentNodeId, String nodeName, Hashtable attributes);

        String[] getNodePaths(String key);
    }
}
