using System.Collections.Generic;
using com.miletra.expression.common;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Query.Common
{
    /// <summary>
    /// One header node of a query grid axis. A node stands in one level (DummyLevel); its children
    /// stand in the next one. A node's Name is its parent's Name and its own (SimpleName) joined by
    /// ';', so a leaf's Name is the key a data row gives for it; head text levels add nothing to
    /// the names below them.
    /// </summary>
    public class LevelNode
    {
        private readonly List<LevelNode> _children = new List<LevelNode>();
        private string _name;
        private string _simpleName;

        public LevelNode()
        {
            MergWidth = 1;
            ZBFieldIndex = -1;
            RefZbIndex = -1;
            CaliberZBIndex = -1;
            NodeNo = -1;
            NodeNoEx = -1;
            globalFieldSet = new List<int>();
        }

        /// <summary>the level the node stands in, once it is in a tree</summary>
        internal DummyLevel OwnerLevel { get; set; }

        /// <summary>The full name; setting it also sets the node's own name.</summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                _simpleName = value;
            }
        }

        /// <summary>the node's own name, without its parents'</summary>
        public string SimpleName
        {
            get { return _simpleName; }
        }

        public string Title { get; set; }
        public string FieldName { get; set; }
        public NodeType NodeType { get; set; }
        public FieldDefine FieldDefine { get; set; }
        public FieldDefine RefField { get; set; }
        public FieldType DataType { get; set; }
        public FieldGatherType GatherType { get; set; }
        public DataLinkEnumStyle EnumStyle { get; set; }
        public int DotNum { get; set; }
        public int JECS { get; set; }
        public bool isSum { get; set; }
        public bool isGroup { get; set; }
        public bool isEntity { get; set; }
        public bool isExp { get; set; }
        public bool isSql { get; set; }
        public bool isDataLink { get; set; }
        public bool isSamePeriodInc { get; set; }
        public bool isPrevPeriodInc { get; set; }
        public bool IsKeyField { get; set; }
        public bool HasNoDimension { get; set; }
        public bool IsLink { get; set; }
        public int HotRelatedBlock { get; set; }
        public bool Hide { get; set; }
        /// <summary>the dimension condition of an entity node, as "dimension:value"</summary>
        public string Dimension { get; set; }
        /// <summary>the dimension values of the record a float node was made for</summary>
        public string DimensionValue { get; set; }
        public QueryPreWarnSetting QueryPerWarn { get; set; }
        /// <summary>the fields a survey head cell reads</summary>
        public ICollection<int> globalFieldSet { get; set; }
        /// <summary>the rank order of a rank node, and whether the largest ranks first</summary>
        public QuerySortNoType series { get; set; }
        public bool Desc { get; set; }
        /// <summary>the columns of the data query that give the node's values</summary>
        public int ZBFieldIndex { get; set; }
        public int RefZbIndex { get; set; }
        public int CaliberZBIndex { get; set; }
        /// <summary>the other axis of a block merged in, for the nodes that came with it</summary>
        public DummyLevels RelatedLevels { get; set; }
        /// <summary>how many siblings from this one on show as one merged cell, and its place in them</summary>
        public int MergWidth { get; set; }
        public int MergIndex { get; set; }

        public LevelNode ParentNode { get; internal set; }

        internal List<LevelNode> Children
        {
            get { return _children; }
        }

        /// <summary>the index of the node's level on its axis</summary>
        public int Level
        {
            get { return OwnerLevel == null ? -1 : OwnerLevel.Level; }
        }

        /// <summary>For a leaf, its index among the leaves of its axis; else its index in its level.</summary>
        public int NodeIndex
        {
            get
            {
                Refresh();
                return _nodeIndex;
            }
        }

        /// <summary>the 1-based number of a leaf among the leaves that are not sums (-1 for sums and inner nodes)</summary>
        public int NodeNo
        {
            get
            {
                Refresh();
                return _nodeNo;
            }
            internal set { _nodeNo = value; }
        }

        /// <summary>the 1-based number of a leaf among all leaves (-1 for inner nodes)</summary>
        public int NodeNoEx
        {
            get
            {
                Refresh();
                return _nodeNoEx;
            }
            internal set { _nodeNoEx = value; }
        }

        private int _nodeIndex = -1;
        private int _nodeNo = -1;
        private int _nodeNoEx = -1;

        internal void SetIndex(int nodeIndex)
        {
            _nodeIndex = nodeIndex;
        }

        private void Refresh()
        {
            if (OwnerLevel != null && OwnerLevel.Owner != null)
                OwnerLevel.Owner.EnsureIndexed();
        }

        public int ChildCount
        {
            get { return _children.Count; }
        }

        /// <summary>the node's index among its parent's children</summary>
        public int ChildIndex
        {
            get { return ParentNode == null ? -1 : ParentNode._children.IndexOf(this); }
        }

        public LevelNode GetChild(int index)
        {
            return index >= 0 && index < _children.Count ? _children[index] : null;
        }

        /// <summary>The child of that full name, or else of that own name.</summary>
        public LevelNode FindChild(string name)
        {
            LevelNode found = _children.Find(c => c.Name == name);
            return found ?? _children.Find(c => c.SimpleName == name);
        }

        /// <summary>The leaves under the node, in order; none when the node is a leaf itself.</summary>
        public List<LevelNode> getLeafNode()
        {
            List<LevelNode> leaves = new List<LevelNode>();
            foreach (LevelNode child in _children)
            {
                if (child._children.Count == 0)
                    leaves.Add(child);
                else
                    leaves.AddRange(child.getLeafNode());
            }
            return leaves;
        }

        /// <summary>the number of leaves under the node (0 for a leaf)</summary>
        public int GetLeafNodeEx()
        {
            return getLeafNode().Count;
        }

        /// <summary>Takes the child of that full name (or own name), with the nodes under it, out of the tree.</summary>
        public void DeleteChild(string name)
        {
            LevelNode child = FindChild(name);
            if (child != null)
                child.Delete();
        }

        /// <summary>Takes the node, with the nodes under it, out of its tree.</summary>
        public void Delete()
        {
            if (ParentNode != null)
                ParentNode._children.Remove(this);
            ParentNode = null;
            if (OwnerLevel != null && OwnerLevel.Owner != null)
                OwnerLevel.Owner.NodeChanaged();
        }

        /// <summary>A copy of the node's settings, outside any tree.</summary>
        public LevelNode clone()
        {
            LevelNode copy = new LevelNode();
            Clone(copy);
            return copy;
        }

        /// <summary>Copies the node's settings onto target.</summary>
        public void Clone(LevelNode target)
        {
            target._name = _name;
            target._simpleName = _simpleName;
            target.Title = Title;
            target.FieldName = FieldName;
            target.NodeType = NodeType;
            target.FieldDefine = FieldDefine;
            target.RefField = RefField;
            target.DataType = DataType;
            target.GatherType = GatherType;
            target.EnumStyle = EnumStyle;
            target.DotNum = DotNum;
            target.JECS = JECS;
            target.isSum = isSum;
            target.isGroup = isGroup;
            target.isEntity = isEntity;
            target.isExp = isExp;
            target.isSql = isSql;
            target.isDataLink = isDataLink;
            target.isSamePeriodInc = isSamePeriodInc;
            target.isPrevPeriodInc = isPrevPeriodInc;
            target.IsKeyField = IsKeyField;
            target.HasNoDimension = HasNoDimension;
            target.IsLink = IsLink;
            target.HotRelatedBlock = HotRelatedBlock;
            target.Hide = Hide;
            target.Dimension = Dimension;
            target.DimensionValue = DimensionValue;
            target.QueryPerWarn = QueryPerWarn;
            target.globalFieldSet = globalFieldSet;
            target.series = series;
            target.Desc = Desc;
            target.ZBFieldIndex = ZBFieldIndex;
            target.RefZbIndex = RefZbIndex;
            target.CaliberZBIndex = CaliberZBIndex;
            target.RelatedLevels = RelatedLevels;
            target.MergWidth = MergWidth;
            target.MergIndex = MergIndex;
        }

        /// <summary>Copies the query columns given to this node onto another instance of it.</summary>
        internal void CopyQueryIndex(LevelNode target)
        {
            target.ZBFieldIndex = ZBFieldIndex;
            target.RefZbIndex = RefZbIndex;
            target.CaliberZBIndex = CaliberZBIndex;
            target.DataType = DataType;
        }

        /// <summary>Gives the node its place under parent: its full name follows the parent's.</summary>
        internal void JoinName(LevelNode parent)
        {
            bool joined = parent != null && parent.OwnerLevel != null && !parent.OwnerLevel.IsHead
                && !string.IsNullOrEmpty(parent.Name);
            _name = joined ? parent.Name + ";" + _simpleName : _simpleName;
        }
    }
}
