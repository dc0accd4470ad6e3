/*
 * Defines the serializable records an entity tree node travels in: TreeNodeDataItem for the node
 * itself and EntityData for the entity it carries. Both are plain property bags with no checks, so
 * empty or null values pass through as given.
 */
using System;

namespace CaltaFen.ROL.UI.EntityTree.New
{
    /// <summary>
    /// 实体树节点的数据，由模型（或缓存）给出
    /// </summary>
    [Serializable]
    public class TreeNodeDataItem
    {
        /// <summary>
        /// Leaves every property at its default: null strings and arrays, zero for the counts,
        /// level and state, and false for IsMsdSever.
        /// </summary>
        public TreeNodeDataItem()
        {
        }

        /// <summary>
        /// Copies each argument into the property of the same name. RowKeyData has no parameter and
        /// stays null until a caller sets it.
        /// </summary>
        public TreeNodeDataItem(string entityCss, string entityKeyData, string[] parentsEntityKeyDataPath, string rowCaption,
            int nodesCount, int level, int state, bool isMsdSever, string lastMsdTime, object tag)
        {
            EntityCss = entityCss;
            EntityKeyData = entityKeyData;
            ParentsEntityKeyDataPath = parentsEntityKeyDataPath;
            RowCaption = rowCaption;
            NodesCount = nodesCount;
            Level = level;
            State = state;
            IsMsdSever = isMsdSever;
            LastMsdTime = lastMsdTime;
            Tag = tag;
        }

        /// <summary>
        /// 图标键（报表类型 BBLX_n）
        /// </summary>
        public string EntityCss { get; set; }

        public string EntityKeyData { get; set; }

        public string RowKeyData { get; set; }

        /// <summary>
        /// 由根到父节点的实体键
        /// </summary>
        public string[] ParentsEntityKeyDataPath { get; set; }

        public string RowCaption { get; set; }

        public int NodesCount { get; set; }

        public int Level { get; set; }

        /// <summary>
        /// 上报状态：2 上报，4 确认，8 退回
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 是否下级部署单位
        /// </summary>
        public bool IsMsdSever { get; set; }

        public string LastMsdTime { get; set; }

        /// <summary>
        /// Held as object, so for binary serialization of the node whatever is put here must itself
        /// be serializable.
        /// </summary>
        public object Tag { get; set; }
    }

    /// <summary>
    /// 树节点所带的实体数据
    /// </summary>
    [Serializable]
    public class EntityData
    {
        public int ChildrenCount { get; set; }

        public int Count { get; set; }

        public string EntityId { get; set; }

        public string Path { get; set; }

        public string RowKeyData { get; set; }

        public string EntitySelectInfo { get; set; }

        public string[] TreePath { get; set; }

        public int Server { get; set; }

        public string RootEntity { get; set; }
    }
}
