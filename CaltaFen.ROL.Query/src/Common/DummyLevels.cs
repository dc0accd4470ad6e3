using System.Collections.Generic;
using System.Linq;

namespace CaltaFen.ROL.Query.Common
{
    /// <summary>
    /// One axis of a query grid (its rows or its columns): levels of header nodes under a hidden
    /// top node. The leaves, in order, are the grid's rows (or columns); a node without children
    /// is a leaf on whatever level it stands, as a total does.
    /// </summary>
    public class DummyLevels
    {
        private readonly List<DummyLevel> _levels = new List<DummyLevel>();
        private readonly List<LevelNode> _leaves = new List<LevelNode>();
        private readonly Dictionary<string, int> _leafIndex = new Dictionary<string, int>();
        private bool _changed = true;

        public DummyLevels()
        {
            Top = new LevelNode { Name = "Root" };
        }

        /// <summary>the hidden node the first level's nodes stand under</summary>
        internal LevelNode Top { get; private set; }

        /// <summary>what the axis came with when it was merged in from another block (its query)</summary>
        public object RelatedInfo { get; set; }

        /// <summary>whether a level lays out periods</summary>
        public bool HasPeriodLevel { get; set; }

        public int LevelCount
        {
            get { return _levels.Count; }
        }

        /// <summary>the first level, or null while there is none</summary>
        public DummyLevel Root
        {
            get { return _levels.Count > 0 ? _levels[0] : null; }
        }

        public DummyLevel GetLevel(int index)
        {
            return index >= 0 && index < _levels.Count ? _levels[index] : null;
        }

        internal int IndexOf(DummyLevel level)
        {
            return _levels.IndexOf(level);
        }

        /// <summary>
        /// Adds a level: a header level goes below the others; a head text level goes above them
        /// all, and its node will stand over every header.
        /// </summary>
        public DummyLevel AddLevels(bool isHead)
        {
            DummyLevel level = new DummyLevel(this, isHead);
            if (isHead)
                _levels.Insert(0, level);
            else
                _levels.Add(level);
            NodeChanaged();
            return level;
        }

        public int LeafCount
        {
            get
            {
                EnsureIndexed();
                return _leaves.Count;
            }
        }

        public LevelNode GetLeafNode(int index)
        {
            EnsureIndexed();
            return index >= 0 && index < _leaves.Count ? _leaves[index] : null;
        }

        /// <summary>The leaf of that full name, or null.</summary>
        public LevelNode GetLeafNode(string name)
        {
            int index = GetLeafIndex(name);
            return index >= 0 ? _leaves[index] : null;
        }

        /// <summary>The index of the leaf of that full name, or -1.</summary>
        public int GetLeafIndex(string name)
        {
            EnsureIndexed();
            int index;
            return name != null && _leafIndex.TryGetValue(name, out index) ? index : -1;
        }

        public List<LevelNode> GetLeafLevelNodes()
        {
            EnsureIndexed();
            return new List<LevelNode>(_leaves);
        }

        /// <summary>The level of fixed row or column groups, or null.</summary>
        public DummyLevel GetFieldsLevel()
        {
            return _levels.FirstOrDefault(l => l.IsFieldGroup);
        }

        /// <summary>The names of the fixed row or column groups.</summary>
        public List<string> GetFields()
        {
            return NamesOf(l => l.IsFieldGroup);
        }

        /// <summary>The names of the fixed values.</summary>
        public List<string> GetStatics()
        {
            return NamesOf(l => l.isStatic);
        }

        /// <summary>The names of the indicators.</summary>
        public List<string> GetZBS()
        {
            return NamesOf(l => l.IsField);
        }

        /// <summary>The indicator nodes.</summary>
        public List<LevelNode> GetZBList()
        {
            return _levels.Where(l => l.IsField).SelectMany(l => l.GetLevelNodes()).ToList();
        }

        private List<string> NamesOf(System.Func<DummyLevel, bool> kind)
        {
            return _levels.Where(kind).SelectMany(l => l.GetLevelNodes()).Select(n => n.SimpleName).Distinct().ToList();
        }

        /// <summary>
        /// Hides level index, whose values its forward sums now show: each sum under a node of it
        /// takes that node's title, indented by four spaces for every level hidden before.
        /// </summary>
        public void HideLevel(int index, int hiddenBefore)
        {
            DummyLevel level = GetLevel(index);
            if (level == null)
                return;
            level.Hide = true;
            EnsureIndexed();
            foreach (LevelNode node in level.Instances)
            {
                LevelNode first = node.GetChild(0);
                if (first != null && first.isSum && string.IsNullOrEmpty(first.Title))
                    first.Title = new string(' ', 4 * hiddenBefore) + node.Title;
            }
        }

        /// <summary>
        /// Orders the children of every node above level index by comparer; with keepSums the sums
        /// stay where they are.
        /// </summary>
        public void Sort(int index, bool keepSums, IComparer<LevelNode> comparer)
        {
            DummyLevel level = GetLevel(index);
            if (level == null)
                return;
            foreach (LevelNode parent in level.GetParentLevelNodes())
            {
                List<LevelNode> children = parent.Children;
                List<int> places = new List<int>();
                List<LevelNode> sorted = new List<LevelNode>();
                for (int i = 0; i < children.Count; i++)
                {
                    if (!keepSums || !children[i].isSum)
                    {
                        places.Add(i);
                        sorted.Add(children[i]);
                    }
                }
                // a stable sort: equal nodes keep their order
                sorted = sorted.Select((n, i) => new { n, i })
                    .OrderBy(x => x.n, comparer).ThenBy(x => x.i).Select(x => x.n).ToList();
                for (int i = 0; i < places.Count; i++)
                    children[places[i]] = sorted[i];
            }
            NodeChanaged();
        }

        /// <summary>
        /// Appends the headers of a block merged in (source, the merged block's axis along this
        /// one) after this axis's own; their leaves keep their names and point to the merged
        /// block's other axis (related), which carries relatedInfo.
        /// </summary>
        public void AppendLevels(DummyLevels source, DummyLevels related, object relatedInfo)
        {
            source.EnsureIndexed();
            if (related != null)
                related.RelatedInfo = relatedInfo;
            List<LevelNode> moved = new List<LevelNode>(source.Top.Children);
            foreach (LevelNode node in moved)
                Move(node, Top);
            source.Top.Children.Clear();
            source.NodeChanaged();
            foreach (LevelNode leaf in GetLeafLevelNodes())
            {
                if (moved.Any(m => m == leaf || IsUnder(leaf, m)))
                    leaf.RelatedLevels = related;
            }
            NodeChanaged();
        }

        private static bool IsUnder(LevelNode node, LevelNode ancestor)
        {
            for (LevelNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
                if (parent == ancestor)
                    return true;
            }
            return false;
        }

        private void Move(LevelNode node, LevelNode parent)
        {
            int index = node.Level;
            while (_levels.Count <= index)
                AddLevels(false);
            DummyLevel level = _levels[index];
            level.AddTemplates(new[] { node });
            node.OwnerLevel = level;
            node.ParentNode = parent;
            parent.Children.Add(node);
            List<LevelNode> children = new List<LevelNode>(node.Children);
            node.Children.Clear();
            foreach (LevelNode child in children)
                Move(child, node);
        }

        /// <summary>Tells the axis that its nodes changed: its indexes are made again when next read.</summary>
        public void NodeChanaged()
        {
            _changed = true;
        }

        internal void MarkChanged()
        {
            _changed = true;
        }

        internal void EnsureIndexed()
        {
            if (!_changed)
                return;
            _changed = false;
            _leaves.Clear();
            _leafIndex.Clear();
            foreach (DummyLevel level in _levels)
                level.Instances.Clear();
            Walk(Top);
            int numbered = 0;
            for (int i = 0; i < _leaves.Count; i++)
            {
                LevelNode leaf = _leaves[i];
                leaf.SetIndex(i);
                leaf.NodeNoEx = i + 1;
                leaf.NodeNo = leaf.isSum ? -1 : ++numbered;
                if (leaf.Name != null && !_leafIndex.ContainsKey(leaf.Name))
                    _leafIndex.Add(leaf.Name, i);
            }
            foreach (DummyLevel level in _levels)
            {
                for (int i = 0; i < level.Instances.Count; i++)
                {
                    LevelNode node = level.Instances[i];
                    if (node.ChildCount > 0)
                    {
                        node.SetIndex(i);
                        node.NodeNo = -1;
                        node.NodeNoEx = -1;
                    }
                }
            }
        }

        private void Walk(LevelNode node)
        {
            foreach (LevelNode child in node.Children)
            {
                if (child.OwnerLevel != null && child.OwnerLevel.Owner == this)
                    child.OwnerLevel.Instances.Add(child);
                if (child.ChildCount == 0)
                    _leaves.Add(child);
                else
                    Walk(child);
            }
        }
    }
}
