/*
 * Answers tree-widget HTTP requests by reading query parameters and dispatching on the numeric
 * "dealType" code to one handler. Each handler calls the WebTreeIntf back end and writes a single
 * JSON line to the writer. That back end must be assigned through the WebTreeIntf property before
 * doServer runs. doServer also builds the shared WebTreeInfo from the ctrl and shift flags, and
 * handlers read and adjust it. Node listings are flattened by formatJsonArrayByChildren into one
 * depth-first JSON array. Each entry in that array carries its layer number and the size of its
 * own subtree.
 */
namespace com.miletra.webtree
{
    using com.miletra.webtree.util;
    using com.miletra.webtree.util.json;
    using com.miletra.util;
    using System;
    using System.Collections;
    using System.IO;
    using System.Text;
    using System.Web;

    public class WebTreeServer
    {
        /// <summary>
        /// Set to true in doServer when the request's "ctrlKey" is "1"; nothing in the class sets
        /// it back to false.
        /// </summary>
        private bool ctrlKey;
        private string errorInfo;
        /// <summary>
        /// Outcome of the last insert or delete, sent to the client as "1" or "0" under "succed".
        /// </summary>
        private bool isSuccessed;
        private HttpRequest request;
        private HttpResponse response;
        private bool shiftKey;
        /// <summary>
        /// Built fresh in each doServer call and passed to every getNodes call; returnNodesById may
        /// also set its CheckboxState.
        /// </summary>
        private WebTreeInfo webTreeInfo;
        private WebTreeIntf webTreeIntf;
        private TextWriter writer;

        public WebTreeServer(TextWriter writer, HttpRequest request, HttpResponse response)
        {
            this.writer = writer;
            this.request = request;
            this.response = response;
        }

        /// <summary>
        /// Codes map as follows: "1" and "2" list children, "3" collects ids for checkboxes, "4"
        /// inserts and "5" deletes. "6" searches, "7" lists direct children and "8" lists all
        /// descendants. An unknown code writes nothing to the response.
        /// </summary>
        public void doServer()
        {
            String str = this.request["dealType"];
            String nodeId = this.request["nodeId"];
            String str3 = this.request["ctrlKey"];
            String str4 = this.request["shiftKey"];
            if ((str3 != null) && str3.Equals("1"))
            {
                this.ctrlKey = true;
            }
            if ((str4 != null) && str4.Equals("1"))
            {
                this.shiftKey = true;
            }
            this.webTreeInfo = new WebTreeInfo(this.ctrlKey, this.shiftKey);
            // Without a code or a back end no handler can run, so an empty node list is returned
            // instead.
            if ((str == null) || (this.webTreeIntf == null))
            {
                Console.Out.WriteLine("对节点的操作类型为null或者接口实例的标识为null！");
                this.writer.WriteLine("{nodes:[]}");
            }
            else
            {
                if (str.Equals("1") || str.Equals("2"))
                {
                    this.returnNodesById(nodeId);
                }
                if (str.Equals("3"))
                {
                    this.returnAllNodesOnCheckbox();
                }
                if (str.Equals("4"))
                {
                    this.insertNode();
                }
                if (str.Equals("5"))
                {
                    this.deleteNode(nodeId);
                }
                if (str.Equals("6"))
                {
                    this.searchNode();
                }
                if (str.Equals("7"))
                {
                    this.returnDirChildrenNodes(nodeId);
                }
                if (str.Equals("8"))
                {
                    this.returnAllChildrenNodes(nodeId);
                }
            }
        }

        /// <summary>
        /// A null nodeId only logs to the console and writes no response line.
        /// </summary>
        private void deleteNode(string nodeId)
        {
            if (nodeId == null)
            {
                Console.Out.WriteLine("节点ID为null！");
            }
            else
            {
                String parentId = this.request["parentId"];
                String str2 = this.request["isDelAll"];
                // "isDelAll" must be exactly "1" (delete with all descendants) or "0". Any other
                // value skips the back-end call and reports failure.
                if ("1".Equals(str2))
                {
                    this.isSuccessed = this.webTreeIntf.delNode(nodeId, true, parentId);
                }
                else if ("0".Equals(str2))
                {
                    this.isSuccessed = this.webTreeIntf.delNode(nodeId, false, parentId);
                }
                else
                {
                    this.isSuccessed = false;
                }
                // A null error message becomes "" so the JSON always carries an errorInfo string.
                this.errorInfo = this.webTreeIntf.ErrorMessage;
                if (this.errorInfo == null)
                {
                    this.errorInfo = "";
                }
                JSONObject obj2 = new JSONObject();
                obj2["succed"] = this.boolToStr(this.isSuccessed);
                obj2["errorInfo"] = this.escape(this.errorInfo);
                this.writer.WriteLine(obj2.ToString());
            }
        }

        private string escape(string str)
        {
            return Escape.escape(str);
        }

        /// <summary>
        /// Appends every descendant id of the list to returnStr, depth-first, each id followed by
        /// ";". It fetches each node's children with getNodes(id, -1, …) and recurses until a list
        /// comes back null.
        /// </summary>
        private void getAllChildren(TreeNodeList childrenList, StringBuilder returnStr)
        {
            if (childrenList != null)
            {
                ArrayList list = childrenList.ChildrenList;
                for (int i = 0; i < list.Count; i++)
                {
                    TreeNode node = (TreeNode) list[i];
                    string nodeId = node.NodeId;
                    returnStr.Append(nodeId + ";");
                    TreeNodeList list2 = this.webTreeIntf.getNodes(nodeId, -1, this.webTreeInfo);
                    this.getAllChildren(list2, returnStr);
                }
            }
        }

        /// <summary>
        /// Reads the new node's name, parent id and "attrs" from the request. It passes them to the
        /// back end and writes the same succed/errorInfo JSON as deleteNode.
        /// </summary>
        private void insertNode()
        {
            string nodeName = this.request["nodeName"];
            if (nodeName != null)
            {
                // Occurrences of the literal token "yuankuang" are turned into "%" before
                // unescaping, so the client can send percent signs through this token.
                nodeName = StringUtils.replace(nodeName, "yuankuang", "%");
                nodeName = this.unEscape(nodeName);
            }
            string nodeAttr = this.request["attrs"];
            if (nodeAttr != null)
            {
                nodeAttr = StringUtils.replace(nodeAttr, "yuankuang", "%");
                nodeAttr = this.unEscape(nodeAttr);
            }
            string parentId = this.request["parentId"];
            // Attribute text has the form "k1,v1;k2,v2". For example "a,1;b" yields {a:"1"},
            // because "b" has fewer than two parts and is skipped.
            Hashtable attributes = Hashtable.Synchronized(new Hashtable());
            if ((nodeAttr != null) && !nodeAttr.Equals(""))
            {
                string[] strArray = StringUtils.split(nodeAttr, ";");
                if (strArray != null)
                {
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        string[] strArray2 = StringUtils.split(strArray[i], ",");
                        if ((strArray2 != null) && (strArray2.Length >= 2))
                        {
                            // A repeated key keeps its last value, and parts after the second
                            // comma are ignored.
                            attributes[strArray2[0]] = strArray2[1];
                        }
                    }
                }
            }
            this.isSuccessed = this.webTreeIntf.insertNode(parentId, nodeName, attributes);
            this.errorInfo = this.webTreeIntf.ErrorMessage;
            if (this.errorInfo == null)
            {
                this.errorInfo = "";
            }
            JSONObject obj2 = new JSONObject();
            obj2["succed"] = this.boolToStr(this.isSuccessed);
            obj2["errorInfo"] = this.escape(this.errorInfo);
            this.writer.WriteLine(obj2.ToString());
        }

        /// <summary>
        /// Lists the children of nodeId for a page. When "pageNum" is absent, the page is derived
        /// from the modifier keys, and a value of -1 is passed to getNodes to ask for the full
        /// list. With shift held and "shiftChildren" set, it also expands every descendant.
        /// </summary>
        private void returnNodesById(string nodeId)
        {
            if (nodeId == null)
            {
                Console.Out.WriteLine("节点ID为null！");
                this.writer.WriteLine("{nodes:[]}");
            }
            else
            {
                bool isAll = false;
                String str = this.request["pageNum"];
                String str2 = this.request["shiftChildren"];
                String str3 = this.request["ctrlChildren"];
                // "true" maps to CheckboxState 1 and "false" to 2; any other value leaves the
                // state unchanged.
                string checkboxState = this.request["checkboxState"];
                if (checkboxState != null)
                {
                    if (checkboxState.Equals("true"))
                    {
                        this.webTreeInfo.CheckboxState = 1;
                    }
                    else if (checkboxState.Equals("false"))
                    {
                        this.webTreeInfo.CheckboxState = 2;
                    }
                }
                TreeNodeList nodes = null;
                // With no page given: shift plus shiftChildren=1 means all levels with -1, and
                // ctrl plus ctrlChildren=1 means the full direct list with -1. Every other
                // combination asks for page 1.
                if ((str == null) || str.Equals(""))
                {
                    if (this.shiftKey)
                    {
                        if ((str2 != null) && str2.Equals("1"))
                        {
                            str = "-1";
                            isAll = true;
                        }
                        else
                        {
                            str = "1";
                        }
                    }
                    else if (this.ctrlKey)
                    {
                        if ((str3 != null) && str3.Equals("1"))
                        {
                            str = "-1";
                        }
                        else
                        {
                            str = "1";
                        }
                    }
                    else
                    {
                        str = "1";
                    }
                    nodes = this.webTreeIntf.getNodes(nodeId, int.Parse(str), this.webTreeInfo);
                }
                else if (this.ctrlKey && ((str3 != null) && str3.Equals("1")))
                {
                    int num;
                    // Ctrl with a page number loads the full list and drops the pages before the
                    // requested one. Page size is taken as the page-1 count minus one. Example:
                    // page 1 holding 11 entries and pageNum "3" give num = 10 × 2 = 20 entries
                    // removed.
                    if (str.Equals("1"))
                    {
                        num = 0;
                    }
                    else
                    {
                        TreeNodeList list2 = this.webTreeIntf.getNodes(nodeId, 1, this.webTreeInfo);
                        num = (list2.ChildrenList.Count - 1) * (int.Parse(str) - 1);
                    }
                    nodes = this.webTreeIntf.getNodes(nodeId, -1, this.webTreeInfo);
                    ArrayList arrayList = nodes.ChildrenList;
                    for (int i = 0; i < num; i++)
                    {
                        arrayList.RemoveAt(0);
                    }
                }
                else
                {
                    // This path parses pageNum with int.Parse, so non-numeric text throws a
                    // FormatException.
                    nodes = this.webTreeIntf.getNodes(nodeId, int.Parse(str), this.webTreeInfo);
                }
                // isAll stays true only in the shift-expand case, so only that case recurses into
                // descendants.
                this.writer.WriteLine(this.formatJsonObjByChildren(nodes, isAll, 1).ToString());
            }
        }

        /// <summary>
        /// For each id in the ";"-separated "ids", it collects child ids into one ";"-terminated
        /// string under "ids". checkMode "1" takes direct children and "2" takes all descendants;
        /// any other mode yields "".
        /// </summary>
        private void returnAllNodesOnCheckbox()
        {
            String str = this.request["ids"];
            string str2 = this.request["checkMode"];
            if ((str == null) || (str2 == null))
            {
                this.writer.WriteLine("{}");
            }
            else
            {
                String[] strArray = StringUtils.split(str, ";");
                StringBuilder returnStr = new StringBuilder();
                returnStr.Append("");
                if (str2.Equals("1"))
                {
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        TreeNodeList nodes = this.webTreeIntf.getNodes(strArray[i], -1, this.webTreeInfo);
                        if (nodes != null)
                        {
                            ArrayList childrenList = nodes.ChildrenList;
                            for (int j = 0; j < childrenList.Count; j++)
                            {
                                returnStr.Append(((TreeNode) childrenList[j]).NodeId + ";");
                            }
                        }
                    }
                }
                else if (str2.Equals("2"))
                {
                    // Each id's full child list is fetched first, and getAllChildren then walks
                    // below it.
                    for (int k = 0; k < strArray.Length; k++)
                    {
                        TreeNodeList childrenList = this.webTreeIntf.getNodes(strArray[k], -1, this.webTreeInfo);
                        this.getAllChildren(childrenList, returnStr);
                    }
                }
                JSONObject obj2 = new JSONObject();
                obj2["ids"] = returnStr.ToString();
                this.writer.WriteLine(obj2.ToString());
            }
        }

        private void returnAllChildrenNodes(string nodeId)
        {
            if (nodeId == null)
            {
                Console.Out.WriteLine("节点ID为null！");
                this.writer.WriteLine("{nodes:[]}");
            }
            else
            {
                TreeNodeList childrenList = this.webTreeIntf.getNodes(nodeId, -1, this.webTreeInfo);
                this.writer.WriteLine(this.formatJsonObjByChildren(childrenList, true, 1).ToString());
            }
        }

        private void returnDirChildrenNodes(string nodeId)
        {
            if (nodeId == null)
            {
                Console.Out.WriteLine("节点ID为null！");
                this.writer.WriteLine("{nodes:[]}");
            }
            else
            {
                TreeNodeList childrenList = this.webTreeIntf.getNodes(nodeId, -1, this.webTreeInfo);
                this.writer.WriteLine(this.formatJsonObjByChildren(childrenList, false, 1).ToString());
            }
        }

        /// <summary>
        /// Asks the back end for the paths matching "_key" and returns them joined, each followed
        /// by "#". For example, two paths p and q give "p#q#", and a null result gives "".
        /// </summary>
        private void searchNode()
        {
            string patameter = this.request["_key"];
            if (patameter == null)
            {
                this.writer.WriteLine("{}");
            }
            else
            {
                string[] nodePaths = this.webTreeIntf.getNodePaths(patameter);
                string str2 = "";
                if (nodePaths != null)
                {
                    for (int i = 0; i < nodePaths.Length; i++)
                    {
                        str2 = str2 + nodePaths[i] + "#";
                    }
                }
                JSONObject obj2 = new JSONObject();
                obj2["paths"] = str2;
                this.writer.WriteLine(obj2.ToString());
            }
        }

        private string unEscape(string str)
        {
            return Escape.unescape(str);
        }

        /// <summary>
        /// Write-only property; doServer answers with an empty list until it is set.
        /// </summary>
        public WebTreeIntf WebTreeIntf
        {
            set {
                this.webTreeIntf = value;
            }
        }

        /// <summary>
        /// Produces "1" for true and "0" for false; callers convert it to an int where the JSON
        /// needs a number.
        /// </summary>
        private string boolToStr(bool flag)
        {
            if (!flag)
            {
                return "0";
            }
            return "1";
        }

        /// <summary>
        /// Appends one JSON object per child to jsonRootArray and returns that same array. When
        /// isAll is set, each child is followed at once by its own descendants, giving a flat
        /// depth-first order. A null node still adds an empty object.
        /// </summary>
        private JSONArray formatJsonArrayByChildren(JSONArray jsonRootArray, TreeNodeList childrenList, bool isAll, int toLayer, WebTreeInfo wti)
        {
            if (childrenList == null)
            {
                return jsonRootArray;
            }
            ArrayList list = childrenList.ChildrenList;
            // num is the layer passed to the children, so the top level is layer 1, its children
            // layer 2, and so on.
            int num = toLayer + 1;
            for (int i = 0; i < list.Count; i++)
            {
                JSONObject object2 = new JSONObject();
                // The object is added before it is filled, so its position in the array comes
                // before any descendants appended later.
                jsonRootArray.Add(object2);
                TreeNode node = (TreeNode) list[i];
                if (node != null)
                {
                    ArrayList extendColsData = node.ExtendColsData;
                    if (extendColsData != null)
                    {
                        JSONArray array = new JSONArray();
                        object2["extend"] = array;
                        for (int j = 0; j < extendColsData.Count; j++)
                        {
                            array.Add(this.escape((string) extendColsData[j]));
                        }
                    }
                    Hashtable attributes = node.Attributes;
                    if (attributes != null)
                    {
                        int attrCount = attributes.Count;
                        if (attrCount > 0)
                        {
                            JSONArray array3 = new JSONArray();
                            object2["attributes"] = array3;
                            // Each attribute becomes an escaped two-element [key, value] array;
                            // values are cast to string.
                            foreach (string str2 in new SupportClass.HashSetSupport(attributes))
                            {
                                string key = str2;
                                string str5 = (string) attributes[key];
                                JSONArray array = new JSONArray();
                                array3.Add(array);
                                array.Add(this.escape(key));
                                array.Add(this.escape(str5));
                            }
                        }
                    }
                    // A node marked Next tells the client that another page exists; pNum is the
                    // following page number and parent is the node to load it under.
                    if (node.Next)
                    {
                        object2["_next"] = 1;
                        object2["pNum"] = childrenList.PageNum + 1;
                        object2["parent"] = node.ParentNodeId;
                    }
                    if (node.NodeIconPath != null)
                    {
                        object2["folder"] = node.NodeIconPath;
                    }
                    if (node.OpenNodePath != null)
                    {
                        object2["openFolder"] = node.OpenNodePath;
                    }
                    if (node.LeafNodePath != null)
                    {
                        object2["leaf"] = node.LeafNodePath;
                    }
                    if (node.SelectedNodePath != null)
                    {
                        object2["selected"] = node.SelectedNodePath;
                    }
                    if (node.TreeNodeStyle != null)
                    {
                        object2["style"] = node.TreeNodeStyle.StyleCode;
                    }
                    if (node.NodeName != null)
                    {
                        object2["name"] = this.escape(node.NodeName);
                    }
                    if (node.Hint != null)
                    {
                        object2["hint"] = this.escape(node.Hint);
                    }
                    // container and chekbox go out as numbers 1 or 0 by way of boolToStr and
                    // Convert.ToInt32.
                    object2["container"] =Convert.ToInt32(this.boolToStr(node.Container));
                    object2["chekbox"] = Convert.ToInt32(this.boolToStr(node.CanCheck));
                    object2["checked"] = node.Checked;
                    object2["id"] = node.NodeId;
                    // first and end mark the edge positions within this sibling list only, not
                    // within the whole flattened array.
                    if (i == 0)
                    {
                        object2["first"] = 1;
                    }
                    if (i == (list.Count - 1))
                    {
                        object2["end"] = 1;
                    }
                    object2["toLayer"] = toLayer;
                    // count is the index of this node's own object, because it was just appended.
                    int count = jsonRootArray.Count - 1;
                    // Each child gets its own WebTreeInfo copying the ctrl, shift and checkbox
                    // settings, plus an "isContainer" attribute. The descendants are then fetched
                    // with -1 and appended at the next layer.
                    if (isAll)
                    {
                        WebTreeInfo paras = new WebTreeInfo(wti.CtrlKey, wti.ShiftKey);
                        paras.CheckboxState = wti.CheckboxState;
                        paras.setAttribute("isContainer", node.Container);
                        TreeNodeList nodes = this.webTreeIntf.getNodes(node.NodeId, -1, paras);
                        this.formatJsonArrayByChildren(jsonRootArray, nodes, isAll, num, paras);
                    }
                    int num4 = jsonRootArray.Count;
                    // "count" is this entry plus all the entries appended after it. For example, a
                    // node with two descendants at index 4 leaves the array at length 7, giving 7
                    // − 4 = 3.
                    object2["count"] = num4 - count;
                }
            }
            return jsonRootArray;
        }

        /// <summary>
        /// Wraps the flattened array as {nodes:[…], count:n}. It adds isAll:1 when descendants were
        /// expanded.
        /// </summary>
        private JSONObject formatJsonObjByChildren(TreeNodeList childrenList, bool isAll, int toLayer)
        {
            JSONObject obj2 = new JSONObject();
            JSONArray array = new JSONArray();
            obj2["nodes"] = array;
            // A null list gives {nodes:[]} with no count field.
            if (childrenList == null)
            {
                return obj2;
            }
            array = this.formatJsonArrayByChildren(array, childrenList, isAll, toLayer, this.webTreeInfo);
            // The top-level count is the total number of flattened entries across all layers, not
            // only the direct children.
            obj2["count"] = array.Count;
            if (isAll)
            {
                obj2["isAll"] = 1;
            }
            return obj2;
        }
    }
}
