/*
 * Reads and writes the "value" attribute of an element in an XML file. The element is found by a
 * root XPath and a chain of child names. Each read or update loads the file from disk afresh
 * through GetRootNode, so no document is cached between calls. An update saves the whole document
 * back to the same path. If a load ever fails, the stored path is cleared, so every later call
 * finds nothing.
 */
using System;
using System.Xml;
using CaltaFen.ROL.Query;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail {
    /// <summary>
    /// XML文件操作辅助类
    /// </summary>
    public class XmlHolder {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="configPath">配置文件路径</param>
        /// <param name="root">根节点名称</param>
        public XmlHolder(string configPath, string root) {
            // The path is only stored here; the file is not touched until a node is read or
            // updated.
            _configFilePath = configPath;
            rootNode = root;
        }

        /// <summary>
        /// 获取根节点
        /// </summary>
        /// <param name="curDocument">返回当前供返回根节点的XML文档对象</param>
        /// <returns></returns>
        private XmlNode GetRootNode(out XmlDocument curDocument) {
            // A new document is created on every call, so external edits to the file are picked up
            // on the next read.
            curDocument = new XmlDocument();
            // With a null resolver, the document does not fetch external resources such as DTDs or
            // entities while loading.
            curDocument.XmlResolver = null;

            try {
                curDocument.Load(_configFilePath);
                if (curDocument.DocumentElement != null) {
                    // rootNode is evaluated as an XPath against the document node, so a plain
                    // element name matches only the document element.
                    return curDocument.SelectSingleNode(rootNode);
                }
            } catch (Exception ex) { //出现错误
                //清空配置文件路径，以后将永远不会返回配置文件节点（在这种异常情况下）
                _configFilePath = "";
                // Any load or XPath failure blanks the path, so later calls hit a failing Load on
                // an empty path and return null here again.
                return null;
            }
            return null;
        }

        /// <summary>
        /// 获取节点特定属性 value 的值
        /// </summary>
        /// <param name="name">节点名称</param>
        /// <param name="path">节点的所有父节点的名称数组</param>
        /// <returns>返回结果</returns>
        public string GetNodeValue(string name, string[] path) {
            try {
                XmlDocument curDocument = null;
                // Both the lookup and the returned document come from a single fresh load of the
                // file.
                XmlNode pNode = GetParentNode(path, out curDocument); //获取父节点
                if (pNode != null) {
                    XmlNode fontNode = pNode.SelectSingleNode(name);
                    if (fontNode != null && fontNode.Attributes != null && fontNode.Attributes["value"] != null) {
                        return fontNode.Attributes["value"].Value;
                    }
                }
                // A missing parent, child element or "value" attribute all give null, so callers
                // cannot tell these cases apart.
                return null;
            } catch (ArgumentException aex) {
                // Only ArgumentException is rewrapped, and its detail is dropped; other exceptions
                // from the lookup reach the caller unchanged.
                throw new Exception("参数不合法！");
            }
               
        }

        /// <summary>
        /// Walks path one level at a time from the root, so {"a","b"} resolves root/a, then a/b.
        /// The path must hold at least one name.
        /// </summary>
        public XmlNode GetParentNode(string[] path, out XmlDocument curDocument) {
            XmlNode rNode = GetRootNode(out curDocument); //获取根节点
            if (rNode == null) {
                return null;
            }
            int l = path.Length;
            XmlNode[] nodeArray = new XmlNode[l];
            for (int i = 0; i < l; i++) {
                if (i == 0) {
                    nodeArray[i] = rNode.SelectSingleNode(path[i]); //特殊处理第一个节点
                } else { //处理能够正常扎到父节点的节点
                    if (nodeArray[i - 1] == null) {
                        // Once a level is missing, the loop stops and the later slots stay null,
                        // so the last slot check below returns null.
                        break;
                    }
                    nodeArray[i] = nodeArray[i - 1].SelectSingleNode(path[i]);
                }
            }
            if (nodeArray[l - 1] != null) {
                return nodeArray[l - 1];
            }
            return null;
        }

        /// <summary>
        /// 更新指定配置置项
        /// </summary>
        /// <param name="name">需要更新的配置节点的名称</param>
        /// <param name="value">需要更新的配置节点的值</param>
        /// <param name="path">节点的所有父节点的名称数组</param>
        public void UpdateNodeValue(string name, string value, string[] path) {
            // The lookup and the save use the same freshly loaded document, so the save keeps the
            // rest of the file as it was on disk.
            try {
                XmlDocument curDocument = null;
                XmlNode pNode = GetParentNode(path, out curDocument);
                if (pNode != null) {
                    XmlNode fontNode = pNode.SelectSingleNode(name);
                    if (fontNode != null && fontNode.Attributes != null) {
                        XmlAttribute valueAttr = fontNode.Attributes["value"];
                        if (valueAttr == null) {
                            // If the element has no "value" attribute, one is created, so an
                            // update never fails just because the attribute is absent.
                            valueAttr = curDocument.CreateAttribute("value");
                            fontNode.Attributes.Append(valueAttr);
                        }
                        valueAttr.Value = value;
                    }
                    // The save runs whenever the parent exists, even if the named child is missing
                    // and nothing changed.
                    curDocument.Save(_configFilePath);
                }
            } catch (ArgumentException aex) {
                //清空配置文件路径，以后将永远不会返回配置文件节点（在这种异常情况下）
                _configFilePath = "";
                // On a bad argument the path is also cleared, which disables every later read and
                // write on this instance.
                throw new Exception("参数不合法！");
            }
        }

        //XML文档文件路径
        private string _configFilePath = "";

        //根节点名称
        private string rootNode = "";

        //保存路径数组
        private string[] _rootPath = new string[0];

    }
}
