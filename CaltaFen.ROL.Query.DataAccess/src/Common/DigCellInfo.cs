using CaltaFen.ROL.Query.Common;

namespace CaltaFen.ROL.Query.DataAccess.Common
{
    /// <summary>
    /// The header nodes a grid cell of a query result stands for, as a drill from that cell reads
    /// them. Row and Col are the cell's place in the grid of the page shown: the row headers fill
    /// the columns 1 to the row level count, the column headers the rows 1 to the column level
    /// count, and the data follows. A header cell gives the level of its header line and the node
    /// it shows; a data cell gives, on each axis, the deepest dimension node of its leaf (the
    /// indicator itself when the block has indicators only).
    /// </summary>
    public class DigCellInfo
    {
        public DigCellInfo(QueryData queryData, int row, int col)
        {
            Row = row;
            Col = col;
            QueryAccess access = queryData.Access;
            IsOnlyZB = access.Block.IsOnlyZB();
            int relativeRow = access.GetRelativeRow(row);
            int relativeCol = access.GetRelativeCol(col);
            LevelNode rowLeaf = relativeRow >= 0 ? access.Rows.GetLeafNode(relativeRow) : null;
            LevelNode colLeaf = relativeCol >= 0 ? access.Cols.GetLeafNode(relativeCol) : null;
            if (rowLeaf != null && col >= 1 && col <= access.Rows.LevelCount)
            {
                IsHead = true;
                RowLevel = access.Rows.GetLevel(col - 1);
                RowNode = RowLevel.GetNode(rowLeaf);
                if (RowNode == null)
                    RowLevel = null;
            }
            else if (colLeaf != null && row >= 1 && row <= access.Cols.LevelCount)
            {
                IsHead = true;
                ColLevel = access.Cols.GetLevel(row - 1);
                ColNode = ColLevel.GetNode(colLeaf);
                if (ColNode == null)
                    ColLevel = null;
            }
            else if (rowLeaf != null || colLeaf != null)
            {
                RowNode = DimensionNode(access.Rows, rowLeaf);
                RowLevel = RowNode == null ? null : access.Rows.GetLevel(RowNode.Level);
                ColNode = DimensionNode(access.Cols, colLeaf);
                ColLevel = ColNode == null ? null : access.Cols.GetLevel(ColNode.Level);
            }
            IsEnable = RowNode != null || ColNode != null;
        }

        public int Row { get; private set; }
        public int Col { get; private set; }
        /// <summary>whether the cell stands inside the headers or the data of the page</summary>
        public bool IsEnable { get; private set; }
        /// <summary>whether the cell is a header cell</summary>
        public bool IsHead { get; private set; }
        /// <summary>whether the block lays out indicators only</summary>
        public bool IsOnlyZB { get; private set; }
        public DummyLevel RowLevel { get; private set; }
        public LevelNode RowNode { get; private set; }
        public DummyLevel ColLevel { get; private set; }
        public LevelNode ColNode { get; private set; }

        private LevelNode DimensionNode(DummyLevels levels, LevelNode leaf)
        {
            if (leaf == null)
                return null;
            if (IsOnlyZB)
                return leaf;
            for (LevelNode node = leaf; node != null; node = node.ParentNode)
            {
                DummyLevel level = node.Level >= 0 ? levels.GetLevel(node.Level) : null;
                if (level != null && !level.IsField && !level.IsHead && !level.IsFieldGroup && level.Dragid != 0)
                    return node;
            }
            return null;
        }
    }
}
