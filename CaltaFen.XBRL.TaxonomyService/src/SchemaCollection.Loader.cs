/*
 * Connects a collection of schema declarations to the DTS file manager. Once DTS is assigned, each
 * loaded batch of files is scanned: every schema document is searched with the XPath built from
 * T's NodeSet attribute, and each match becomes an item. Before a save, declaration nodes that no
 * longer back an item are removed from writable schema documents, and each item is written back to
 * its own file. The public Add and Remove raise Adding and Removeing and flag the item's file as
 * edited; loading adds through the base list and does neither.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 加载与保存：文件加载后读入各schema文件的全局声明，保存前把声明写回文档
    /// </summary>
    public partial class SchemaCollection<T>
    {
        [NonSerialized]
        private DTS _dts;

        public delegate void ChangeHandler(T item);

        /// <summary>
        /// 通过Add加入前触发，可抛出异常阻止加入
        /// </summary>
        public event ChangeHandler Adding;

        /// <summary>
        /// 通过Remove移除前触发
        /// </summary>
        public event ChangeHandler Removeing;

        public DTS DTS
        {
            get { return _dts; }
            internal set
            {
                _dts = value;
                if (value != null)
                {
                    // Handlers are attached on each non-null assignment; files loaded before that
                    // are not read into the collection.
                    value.FileManager.InternalFileLoaded += FileManagerFileLoaded;
                    value.FileManager.InternalFileSaveing += FileManagerFileSaveing;
                }
            }
        }

        /// <summary>
        /// 加入并标记所在文件已编辑
        /// </summary>
        public new void Add(T item)
        {
            // A handler that throws stops the item from being added.
            if (Adding != null)
                Adding(item);
            base.Add(item);
            MarkEdit(item);
        }

        /// <summary>
        /// 移除并标记所在文件已编辑
        /// </summary>
        public new bool Remove(T item)
        {
            // An item not in the list returns false without raising Removeing.
            if (!Contains(item))
                return false;
            if (Removeing != null)
                Removeing(item);
            base.Remove(item);
            MarkEdit(item);
            return true;
        }

        private static void MarkEdit(T item)
        {
            // Items with no file, or that do not carry one, leave every file's edit flag alone.
            var file = item is IXBRLFilePropertie ? ((IXBRLFilePropertie)item).XBRLFile : null;
            if (file != null)
                file.IsEdit = true;
        }

        /// <summary>
        /// 是否加载该声明
        /// </summary>
        protected virtual bool CheckLoadItem(T item)
        {
            return true;
        }

        protected virtual void FileManagerFileLoaded(List<XBRLFile> list)
        {
            NodeSetAttribute nodeSet = NodeFactory.GetNodeSetAttribute(typeof(T));
            if (nodeSet == null)
                return;
            // With an XPath the two parts are joined by a slash, so for ArcroleType the path is
            // "xsd:annotation/xsd:appinfo/link:arcroleType", searched from the schema's root
            // element.
            string xpath = string.IsNullOrEmpty(nodeSet.XPath) ? nodeSet.Name : nodeSet.XPath + "/" + nodeSet.Name;
            foreach (XBRLFile file in list.Where(t => t.Type == FileType.Schema))
            {
                if (file.Document == null || file.Document.DocumentElement == null)
                    continue;
                foreach (XmlNode node in file.Document.DocumentElement.SelectNodes(xpath, NodeBase.Namespace))
                {
                    T item = (T)NodeFactory.CreateObject(typeof(T), node, file);
                    if (item is IDTSPropertie)
                        ((IDTSPropertie)item).DTS = DTS;
                    if (CheckLoadItem(item))
                        base.Add(item);
                }
            }
        }

        protected virtual void FileManagerFileSaveing(List<XBRLFile> files)
        {
            NodeSetAttribute nodeSet = NodeFactory.GetNodeSetAttribute(typeof(T));
            if (nodeSet == null)
                return;
            // Declarations no longer in the list are taken out of the saved documents.
            string xpath = string.IsNullOrEmpty(nodeSet.XPath) ? nodeSet.Name : nodeSet.XPath + "/" + nodeSet.Name;
            // Nodes that still back an item are kept; items without a node are new and are written
            // below.
            var kept = new HashSet<XmlNode>(this.OfType<NodeObject>().Where(t => t.Node != null).Select(t => t.Node));
            foreach (XBRLFile file in files.Where(t => t.Type == FileType.Schema && !t.ReadOnly))
            {
                // The matches are copied to a list first because nodes are removed during the
                // loop.
                foreach (XmlNode node in file.Document.DocumentElement.SelectNodes(xpath, NodeBase.Namespace).Cast<XmlNode>().ToList())
                {
                    if (!kept.Contains(node))
                        node.ParentNode.RemoveChild(node);
                }
            }
            foreach (T item in this)
            {
                var file = item is IXBRLFilePropertie ? ((IXBRLFilePropertie)item).XBRLFile : null;
                // Only items whose own file is a writable schema in this save are written.
                if (file != null && file.Type == FileType.Schema && !file.ReadOnly && files.Contains(file))
                    NodeFactory.WriteXmlNode(item.GetType(), file, item);
            }
        }
    }
}
