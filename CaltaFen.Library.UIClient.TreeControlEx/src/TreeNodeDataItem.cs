/*
 * Holds the data behind one tree or list row: its keys, its caption, the key path of its parents,
 * its child count, level and state, and an arbitrary Tag. Two constructors fill most fields and
 * differ only in how the message-driven fields are set. ToString supplies the row's display text
 * and adds the key in front when IsShowCode is true.
 */
using System;
using System.Windows.Forms;

namespace CaltaFen.Library.UIClient.TreeControlEx
{
    /// <summary>
    /// With this attribute the runtime formatters can serialize instances, but the serialization
    /// fails if a non-null Tag is not itself serializable.
    /// </summary>
    [Serializable]
    public class TreeNodeDataItem
    {
        public string EntityCss { get; set; }

        public string EntityKeyData { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it stays null until assigned.
        /// </summary>
        public string RowKeyData { get; set; }

        /// <summary>
        /// 得到父节点的数据Key值列表,用於定位
        /// </summary>
        public string[] ParentsEntityKeyDataPath { get; set; }

        /// <summary>
        /// 节点显示值
        /// </summary>
        public string RowCaption { get; set; }

        public int NodesCount { get; set; }

        /// <summary>
        /// 层级
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 是否开启了消息驱动
        /// </summary>
        public Boolean IsMsdServer { get; set; }

        /// <summary>
        /// 最后的消息的时间
        /// </summary>
        public String LastMsdTime { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it is false by default and ToString returns only the
        /// caption.
        /// </summary>
        public Boolean IsShowCode { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// 构造器
        /// </summary>
        public TreeNodeDataItem(
            string entityCss,
            string entityKeyData,
            string[] parentsEntityKeyDataPath,
            string rowCaption,
            int nodesCount,
            int level,
            int state,
            object tag)
        {
            this.EntityCss = entityCss;
            this.EntityKeyData = entityKeyData;
            this.ParentsEntityKeyDataPath = parentsEntityKeyDataPath;
            this.RowCaption = rowCaption;
            this.NodesCount = nodesCount;
            this.Level = level;
            this.State = state;
            // This constructor starts with message driving off and an empty time string instead of
            // null.
            this.IsMsdServer = false;
            this.LastMsdTime = string.Empty;
            this.Tag = tag;                           
        }

        public TreeNodeDataItem(
            string entityCss,
            string entityKeyData,
            string[] parentsEntityKeyDataPath,
            string rowCaption,
            int nodesCount,
            int level,
            int state,
            bool isMsdServer,
            string lastMsdTime,
            object tag)
        {
            this.EntityCss = entityCss;
            this.EntityKeyData = entityKeyData;
            this.ParentsEntityKeyDataPath = parentsEntityKeyDataPath;
            this.RowCaption = rowCaption;
            this.NodesCount = nodesCount;
            this.Level = level;
            // Here both values are taken as given, so LastMsdTime can be null if the caller passes
            // null.
            this.IsMsdServer = isMsdServer;
            this.LastMsdTime = lastMsdTime;
            this.State = state;
            this.Tag = tag;
        }

        public override string ToString()
        {
            if (IsShowCode)
            {
                // For example, key "A01" and caption "Apple" give "A01|Apple", and a null key
                // gives "|Apple" because Format writes null as empty.
                return string.Format("{0}|{1}", EntityKeyData, RowCaption);
            }
            else
            {
                return RowCaption;
            }
        }
    }
}
