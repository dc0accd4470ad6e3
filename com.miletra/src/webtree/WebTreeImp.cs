/*
 * Base for tree data sources. Subclasses must implement getNodes, while delNode and insertNode
 * default to false, getNodePaths to null, and ErrorMessage always returns null.
 */
using System;
using System.Collections;
namespace com.miletra.webtree
{
	[Serializable]
	public abstract class WebTreeImp : WebTreeIntf
	{
		public string ErrorMessage
		{
			get
			{
				return null;
			}
		}
		public abstract TreeNodeList getNodes(System.String nodeId, int pageNum, WebTreeInfo webTreeInfo);
		public virtual bool delNode(System.String nodeId, bool isDelAllChildren, System.String parentNodeId)
		{
			return false;
		}
		public virtual System.String[] getNodePaths(System.String key)
		{
			return null;
		}
		public virtual bool insertNode(System.String parentNodeId, System.String nodeName, System.Collections.Hashtable attributes)
		{
			return false;
		}
	}
}
