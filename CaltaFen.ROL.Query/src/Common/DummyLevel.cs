using System.Collections.Generic;
using System.Linq;
using com.miletra.expression.common;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Query.Common
{
    /// <summary>
    /// One level of a query grid axis: what one drag (or one split level of it) lays out. Nodes
    /// added to a level are put under every node of the level above, so the axis is the cross
    /// product of its levels; the node handed in stays as the level's template for the copies.
    /// </summary>
    public class DummyLevel
    {
        private readonly List<LevelNode> _templates = new List<LevelNode>();
        internal readonly List<LevelNode> Instances = new List<LevelNode>();

        internal DummyLevel(DummyLevels owner, bool isHead)
        {
            Owner = owner;
            IsHead = isHead;
        }

        internal DummyLevels Owner { get; private set; }

        /// <summary>the index of the level on its axis</summary>
        public int Level
        {
            get { return Owner.IndexOf(this); }
        }

        /// <summary>the level above, or null for the first</summary>
        public DummyLevel Parent
        {
            get
            {
                int level = Level;
                return level > 0 ? Owner.GetLevel(level - 1) : null;
            }
        }

        /// <summary>the last level of the axis</summary>
        public DummyLevel LeafLevel
        {
            get { return Owner.GetLevel(Owner.LevelCount - 1); }
        }

        public bool IsHead { get; private set; }
        public int Dragid { get; set; }
        public int ViewId { get; set; }
        public FieldDefine FieldDefine { get; set; }
        public FieldDefine RefFieldDefine { get; set; }
        /// <summary>the field a split level splits</summary>
        public FieldDefine SplitSourceFieldDefine { get; set; }
        public string SplitCode { get; set; }
        public string EnityName { get; set; }
        public string TableName { get; set; }
        public bool ShowSum { get; set; }
        public bool ForwardSum { get; set; }
        public bool Hide { get; set; }
        public bool IsField { get; set; }
        public bool IsFieldGroup { get; set; }
        public bool IsEntity { get; set; }
        public bool isCaliber { get; set; }
        public bool isDigLevel { get; set; }
        public bool isPeriod { get; set; }
        public bool isCustom { get; set; }
        public bool isStatic { get; set; }
        public bool isSplit { get; set; }
        public bool isFloatdetail { get; set; }
        public bool isSamePeriodInc { get; set; }
        public bool isPrevPeriodInc { get; set; }
        public bool EliminationDimension { get; set; }
        public DimensionSet FloatDimensionSet { get; set; }
        /// <summary>the columns of the data query that give the level's values</summary>
        public int FieldIndex { get; set; }
        public int FloatShowDetailId { get; set; }
        public int FloatDimensionId { get; set; }

        /// <summary>The level's nodes, one for each name, as they were added.</summary>
        public List<LevelNode> GetLevelNodes()
        {
            return new List<LevelNode>(_templates);
        }

        /// <summary>The level's nodes, one for each name, by name.</summary>
        public Dictionary<string, LevelNode> GetSumNodes()
        {
            Dictionary<string, LevelNode> nodes = new Dictionary<string, LevelNode>();
            foreach (LevelNode node in _templates)
            {
                if (node.SimpleName != null && !nodes.ContainsKey(node.SimpleName))
                    nodes.Add(node.SimpleName, node);
            }
            return nodes;
        }

        /// <summary>The values the level selects (its nodes' field names, sums left out).</summary>
        public List<string> GetSelects()
        {
            return _templates.Where(n => !n.isSum && n.FieldName != null).Select(n => n.FieldName).Distinct().ToList();
        }

        /// <summary>how many of the level's nodes stand under one node of the level above</summary>
        public int GetGroupCount()
        {
            return _templates.Count;
        }

        /// <summary>The node at index among all the level's nodes, in axis order.</summary>
        public LevelNode GetNode(int index)
        {
            Owner.EnsureIndexed();
            return index >= 0 && index < Instances.Count ? Instances[index] : null;
        }

        /// <summary>The node of this level that node stands under (node itself when it stands here), or null.</summary>
        public LevelNode GetNode(LevelNode node)
        {
            for (LevelNode n = node; n != null; n = n.ParentNode)
            {
                if (n.OwnerLevel == this)
                    return n;
            }
            return null;
        }

        /// <summary>The first node of that full name, or else of that own name.</summary>
        public LevelNode FindNode(string name)
        {
            Owner.EnsureIndexed();
            LevelNode found = Instances.Find(n => n.Name == name);
            return found ?? Instances.Find(n => n.SimpleName == name);
        }

        /// <summary>Every node of that full name or own name.</summary>
        public List<LevelNode> FindNodeEX(string name)
        {
            Owner.EnsureIndexed();
            return Instances.Where(n => n.Name == name || n.SimpleName == name).ToList();
        }

        /// <summary>The nodes the level's nodes stand under: the level above's, or the axis top.</summary>
        public List<LevelNode> GetParentLevelNodes()
        {
            DummyLevel parent = Parent;
            if (parent == null)
                return new List<LevelNode> { Owner.Top };
            Owner.EnsureIndexed();
            return new List<LevelNode>(parent.Instances);
        }

        /// <summary>Puts a copy of node under every node of the level above.</summary>
        public void AddNode(LevelNode node)
        {
            AddTemplate(node);
            List<LevelNode> parents = GetParentLevelNodes();
            foreach (LevelNode parent in parents)
            {
                LevelNode instance = parents.Count == 1 ? node : node.clone();
                if (IsHead && Instances.Count == 0 && parent.Children.Count > 0)
                {
                    // a head line stands above every header below it
                    foreach (LevelNode child in parent.Children)
                        child.ParentNode = instance;
                    instance.Children.AddRange(parent.Children);
                    parent.Children.Clear();
                }
                Attach(parent, instance, parent.Children.Count);
            }
            Owner.NodeChanaged();
        }

        /// <summary>Puts node first under every node of the level above.</summary>
        public void AddFirstChildNode(LevelNode node)
        {
            AddFirstChildNode(node, true);
        }

        /// <summary>Puts node under every node of the level above: first for a forward sum, else last.</summary>
        public void AddFirstChildNode(LevelNode node, bool forwardSum)
        {
            AddTemplate(node);
            List<LevelNode> parents = GetParentLevelNodes();
            foreach (LevelNode parent in parents)
            {
                LevelNode instance = parents.Count == 1 ? node : node.clone();
                Attach(parent, instance, forwardSum ? 0 : parent.Children.Count);
            }
            Owner.NodeChanaged();
        }

        /// <summary>Puts node at position (clamped) under every node of the level above.</summary>
        public void InsetFirstChildNode(LevelNode node, int position)
        {
            AddTemplate(node);
            List<LevelNode> parents = GetParentLevelNodes();
            foreach (LevelNode parent in parents)
            {
                LevelNode instance = parents.Count == 1 ? node : node.clone();
                Attach(parent, instance, position);
            }
            Owner.NodeChanaged();
        }

        /// <summary>Puts node last under parent only.</summary>
        public void AddSingleNode(LevelNode parent, LevelNode node)
        {
            AddSingleNodeNoChange(parent, node);
            Owner.NodeChanaged();
        }

        public void AddSingleNodeNoChange(LevelNode parent, LevelNode node)
        {
            InsertSingleNodeNoChange(parent, node, parent.Children.Count);
        }

        /// <summary>Puts node at position under parent only; change tells the axis at once.</summary>
        public void InsertSingleNode(LevelNode parent, LevelNode node, int position, bool change)
        {
            InsertSingleNodeNoChange(parent, node, position);
            if (change)
                Owner.NodeChanaged();
        }

        /// <summary>
        /// Puts node at position under parent only. The axis's indexes are brought up to date when
        /// they are next read.
        /// </summary>
        public void InsertSingleNodeNoChange(LevelNode parent, LevelNode node, int position)
        {
            AddTemplate(node);
            Attach(parent, node, position);
            Owner.MarkChanged();
        }

        /// <summary>Each node of the level above shows as one cell again.</summary>
        public void ClearParentMergWidth()
        {
            DummyLevel parent = Parent;
            if (parent == null)
                return;
            Owner.EnsureIndexed();
            foreach (LevelNode node in parent.Instances)
            {
                node.MergWidth = 1;
                node.MergIndex = 0;
            }
        }

        /// <summary>Gives every copy of node the query columns node was given.</summary>
        public void setFullNodeQueryIndex(LevelNode node)
        {
            Owner.EnsureIndexed();
            foreach (LevelNode instance in Instances)
            {
                if (instance != node && instance.SimpleName == node.SimpleName)
                    node.CopyQueryIndex(instance);
            }
        }

        /// <summary>Tells the axis that the level's nodes changed.</summary>
        public void NodeChanged()
        {
            Owner.NodeChanaged();
        }

        private void AddTemplate(LevelNode node)
        {
            if (!_templates.Any(t => t.SimpleName == node.SimpleName))
                _templates.Add(node);
        }

        private void Attach(LevelNode parent, LevelNode node, int position)
        {
            if (position < 0)
                position = 0;
            if (position > parent.Children.Count)
                position = parent.Children.Count;
            node.OwnerLevel = this;
            node.ParentNode = parent;
            node.JoinName(parent);
            parent.Children.Insert(position, node);
        }

        internal void RemoveTemplates(IEnumerable<LevelNode> nodes)
        {
            foreach (LevelNode node in nodes)
                _templates.Remove(node);
        }

        internal void AddTemplates(IEnumerable<LevelNode> nodes)
        {
            foreach (LevelNode node in nodes)
                AddTemplate(node);
        }
    }
}
