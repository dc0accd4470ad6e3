using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail {
    /// <summary>
    /// 数据追溯结点
    /// </summary>
    [Serializable]
    public class TrackDataNode {
        /// <summary>
        /// 结点Id
        /// </summary>
        public string NodeId { get; set; }

        /// <summary>
        /// 父结点,如果是根结点则为0
        /// </summary>
        public string ParentNodeId { get; set; }

        /// <summary>
        /// 子节点集合
        /// </summary>
        public List<TrackDataNode> ChildNodes { get; set; }

        /// <summary>
        /// 链接表达式
        /// 指定此节点对应的链接
        /// </summary>
        public string LinkExpression { get; set; }

        /// <summary>
        /// 节点标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 结点类型
        /// </summary>
        public TrackDataNodeType NodeType { get; set; }

        /// <summary>
        /// 是否是叶子结点【如果是叶子结点，是不能够再追溯的】
        /// </summary>
        public bool IsLeafNode { get; set; }

        /// <summary>
        /// 临时对象
        /// </summary>
        public object Tag { get; set; }
    }

}
