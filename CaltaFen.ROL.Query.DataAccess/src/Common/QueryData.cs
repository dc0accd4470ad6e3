/*
 * Turns a query block's row and column level trees into a string matrix of cell values, a parallel
 * flag matrix marking cells that received a readable, non-empty value, and in detail mode per-cell
 * edit information, then renders them into a GridData. LoadData is the entry point: it prunes
 * nodes invalid for dated versions, runs either a paged detail query that fills the matrix
 * directly or FillMatrix, which maps each result record to leaf indices through keys built from
 * level values, then removes empty nodes, sorts, writes sort numbers, stores a BufferData and
 * builds the grid. The QueryAccess in m_Access supplies the level trees, paging state and queries,
 * and the BufferData references it and the matrices, so a later instance built from the same
 * buffer reuses them without querying. Script hooks named OnQuerying and OnQuery are found by
 * reflection and invoked around the load, and related merged blocks are loaded as child instances
 * whose matrices are appended to this one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using com.miletra.expression.common;
using com.miletra.expression.data;
using com.miletra.grid;
using com.miletra.period;
using com.miletra.util;
using CaltaFen.Nep;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.DataAccess.Blob;
using CaltaFen.ROL.DataAccess.Impl;
using CaltaFen.ROL.DataAccess.Impl.Definitions;
using CaltaFen.ROL.DataAccess.Impl.Formula;
using CaltaFen.ROL.DataAccess.Impl.Query;
using CaltaFen.ROL.DataAccess.Impl.VersionManager;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query.Common;
using CaltaFen.ROL.Query.DataAccess.Common;
using CaltaFen.ROL.SystemOption;

namespace CaltaFen.ROL.Query.DataAccess.Common {
    /// <summary>
    /// Implements IComparer&lt;LevelNode&gt; so the level trees can order their nodes by the values
    /// in m_matrix; Compare depends on sortflags, which initSort fills just before Sort hands this
    /// instance to the tree's Sort call.
    /// </summary>
    public class QueryData : IComparer<LevelNode> {
        /// <summary>
        /// Marker written in place of a value whenever the row cannot read the field (GetCanRead
        /// false); numeric accumulation treats it as zero, and every non-zero check excludes it so
        /// such cells never set a flag in m_NZeros.
        /// </summary>
        const string NoAct = "(无权限)";
        /// <summary>
        /// Indexed as (col, row) by the leaf NodeIndex of the column and row level trees;
        /// FillMatrix replaces it with the buffered matrix when a buffer exists, so after a
        /// buffered load it is the same object the buffer holds.
        /// </summary>
        private GenericMatrix<string> m_matrix = new GenericMatrix<string>();
        /// <summary>
        /// Same shape as m_matrix and kept aligned with it on every row or column insert and
        /// delete; true where a readable, non-empty value or a non-zero subtotal was written, and
        /// DeleteZeroNode removes rows and columns that have no true flag.
        /// </summary>
        private GenericMatrix<bool> m_NZeros = new GenericMatrix<bool>();
        /// <summary>
        /// One SortNoManager per sort node, created on first use in InsertSortNo and collecting
        /// (col, row, value) items that are then ranked and written back as sequence numbers.
        /// </summary>
        private Dictionary<LevelNode, SortNoManager> m_SortNo = new Dictionary<LevelNode, SortNoManager>();
        /// <summary>
        /// One dimension-value string per position along the paging direction; in detail mode an
        /// empty string marks a leaf that no record has claimed yet, and FillDataToGrid treats such
        /// cells as new rows to add. GetDimensionId searches it to locate the current cell.
        /// </summary>
        private List<string> m_RowDimensionSets = new List<string>();
        /// <summary>
        /// Cells that FillDataToGrid found editable; the list is cleared at the start of every grid
        /// build, so it only reflects the most recent grid.
        /// </summary>
        private List<CellDefine> m_CellDefines = new List<CellDefine>();
        /// <summary>
        /// Per-cell write permission, enum code and meaning and blob files; FillMatrix only sizes
        /// it in detail mode, and FillDataToGrid creates missing entries on demand.
        /// </summary>
        private GenericMatrix<CellDefine> m_CellInfos = new GenericMatrix<CellDefine>();
        /// <summary>
        /// Set false in init when the two trees together have more than 100000 leaves; LoadData
        /// then never pushes the result into the BufferInfo.
        /// </summary>
        private bool m_NeedBuffer = true;
        /// <summary>
        /// 是否支持多版本
        /// </summary>
        private bool multiversion = true;
        /// <summary>
        /// Cells of BIG_DATA fields seen while building the grid in detail mode, so callers can
        /// load their pictures separately.
        /// </summary>
        private List<CellDefine> m_PicCells = new List<CellDefine>();
        /// <summary>
        /// Set false for the child instances created in SetRelationMergBlock, which makes
        /// FillDataToGrid return null for them; only their matrices are needed.
        /// </summary>
        private bool m_needLoadGrid = true;

        /// <summary>
        /// Returns the live list rather than a copy, so it changes whenever FillDataToGrid runs
        /// again.
        /// </summary>
        public List<CellDefine> GetEditedCells() {
            return m_CellDefines;
        }
        public List<CellDefine> GetPicCells() {
            return m_PicCells;
        }

        private QueryAccess m_Access;
        /// <summary>
        /// Result table of the latest query; LoadData disposes it in its finally block, so it must
        /// not be read after LoadData returns.
        /// </summary>
        private IReadonlyTable m_Table;
        private string m_DataAreaCode;
        private string m_SessionID;
        private IContext m_Context;
        private GridData m_grid;
        /// <summary>
        /// Page count of the paged detail query; on pages after the first it comes from the buffer,
        /// which recorded it on the first page or from an extra page-zero query.
        /// </summary>
        private int m_PageCount;
        /// <summary>
        /// Total record count reported by the paged detail query; QueryCount returns it in detail
        /// OnlyZB mode.
        /// </summary>
        private int m_QueryCount;
        /// <summary>
        /// 行维集合对象
        /// </summary>
        private DimensionSet m_RowdimensionSet;
        /// <summary>
        /// Optional callback invoked for each editable detail cell while building the grid;
        /// whatever it leaves in the cell's CanModify is copied back into the CellDefine's
        /// CanWrite.
        /// </summary>
        public DelegateSetCell SetCell { get; set; }
        /// <summary>
        /// Together with the cell's own CanModify, decides whether a detail cell is offered for
        /// editing and collected in m_CellDefines.
        /// </summary>
        public bool CanEdit { get; set; }
        private CellDefine m_CurCellDefine;
        public List<string> RowDimensionSets {
            get { return m_RowDimensionSets; }
        }
        /// <summary>
        /// Field ids whose values are written by an auto-executing formula; their detail cells are
        /// locked and coloured as calculated. Null when no suitable formula scheme is found.
        /// </summary>
        private List<int> m_autoCalcFieldIds;
        /// <summary>
        /// Only created for detail queries when an EFDC HTTP URL is configured; FillDataToGrid
        /// colours and may lock the cells it reports.
        /// </summary>
        private EFDCCellJudge m_EfdcCellJudge;
        /// <summary>
        /// Source of buffers in init and target of PushBuffer at the end of LoadData; null for
        /// related-block children, so their results are never buffered.
        /// </summary>
        private BufferInfo m_bufferInfo;
        /// <summary>
        /// When set before LoadData, FillMatrix takes its matrices instead of querying and the
        /// post-processing block in LoadData is skipped.
        /// </summary>
        private BufferData m_buffer;
        /// <summary>
        /// Set by LoadData; the relation methods return their empty results until it is true.
        /// </summary>
        private bool HasLoad;
        private IEntityQuery entityQuery;

        public QueryNodes QueryNodes {
            get { return m_Access.QueryNodes; }
        }
        public int ColLevelCount {
            get { return QueryNodes.Cols.LevelCount; }
        }
        /// <summary>
        /// In OnlyZB mode the row header is a single column, regardless of the row tree's depth.
        /// </summary>
        public int RowLevelCount {
            get {
                if (m_Access.OnlyZB)
                    return 1;
                else
                    return QueryNodes.Rows.LevelCount;
            }
        }

        /// <summary>
        /// In OnlyZB mode the rows are query records rather than tree leaves, so the count comes
        /// from the matrix.
        /// </summary>
        public int RowLeafCount {
            get {
                if (m_Access.OnlyZB)
                    return m_matrix.RowCount;
                else
                    return m_Access.RowLeafCount;
            }
        }

        /// <summary>
        /// In OnlyZB mode the first column leaf is not counted; GetColTitle adds one back to the
        /// index so titles stay aligned with this count.
        /// </summary>
        public int ColLeafCount {
            get {
                if (m_Access.OnlyZB)
                    return m_Access.ColLeafCount - 1;
                else
                    return m_Access.ColLeafCount;
            }
        }

        public bool HasResult { get; set; }

        private int m_digIndex;
        /// <summary>
        /// In OnlyZB mode rows have no tree titles: a block showing totals labels the row with the
        /// total caption, otherwise the row's value in matrix column 0 is used.
        /// </summary>
        public string GetRowTitle(int levelid, int rowid, string split) {

            if (m_Access.OnlyZB) {
                if (m_Access.Block.ShowSum)
                    return "合计";
                else
                    return m_matrix.getItem(0, rowid);
            } else
                return m_Access.GetRowTitle(levelid, rowid, split);
        }

        /// <summary>
        /// Shifts the column by one in OnlyZB mode to skip the first leaf, matching ColLeafCount.
        /// </summary>
        public string GetColTitle(int levelid, int colid, string split) {
            if (m_Access.OnlyZB) {
                return m_Access.GetColTitle(levelid, colid + 1, split);
            } else
                return m_Access.GetColTitle(levelid, colid, split);
        }

        /// <summary>
        /// In OnlyZB mode the page-relative position is made absolute along the paging direction;
        /// for example with MaxPageRow 50 on page 2, row 3 becomes 103. MaxPageRow is applied to
        /// columns too in column direction.
        /// </summary>
        public string GetName(int col, int row) {
            if (m_Access.OnlyZB) {
                if (m_Access.PageDirect == PageDirect.RowDirect)
                    row = row + m_Access.PageIndex * m_Access.MaxPageRow;
                else
                    col = col + m_Access.PageIndex * m_Access.MaxPageRow;
                return m_Access.GetName(col, row);
            } else
                return m_Access.GetName(col, row);
        }
        /// <summary>
        /// Outside OnlyZB the matrix holds all pages, so the page offset is added along the paging
        /// direction (row 3 on page 2 with 50 per page reads row 103); in OnlyZB mode the matrix
        /// holds only the fetched page and the indices are used as given.
        /// </summary>
        public string GetValue(int colid, int rowid) {
            int col = colid, row = rowid;
            if (!m_Access.OnlyZB) {
                if (m_Access.PageDirect == PageDirect.RowDirect)
                    row = m_Access.PageIndex * m_Access.MaxPageRow + rowid;
                else
                    col = m_Access.PageIndex * m_Access.MaxPageRow + colid;
            } else {
                return m_matrix.getItem(col, row);
            }
            return m_matrix.getItem(col, row);
        }

        /// <summary>
        /// With ignorePage set the indices are absolute matrix indices; the period increment code
        /// uses this to read by leaf NodeIndex.
        /// </summary>
        public string GetValue(int colid, int rowid, bool ignorePage) {
            int col = colid, row = rowid;
            if (ignorePage) {
                return m_matrix.getItem(col, row);
            }
            if (!m_Access.OnlyZB) {
                if (m_Access.PageDirect == PageDirect.RowDirect)
                    row = m_Access.PageIndex * m_Access.MaxPageRow + rowid;
                else
                    col = m_Access.PageIndex * m_Access.MaxPageRow + colid;
            } else {
                return m_matrix.getItem(col, row);
            }
            return m_matrix.getItem(col, row);
        }

        public string GetDimension(int colid, int rowid) {
            return m_Access.GetDimension(colid, rowid);
        }

        public int CurPageIndex {
            get {
                return m_Access.PageIndex;
            }
        }

        public QueryAccess Access {
            get {
                return m_Access;
            }
        }

        public GenericMatrix<CellDefine> CellInfos {
            get {
                return m_CellInfos;
            }
        }

        #region BufferData
        /// <summary>
        /// Returns the current buffer if one exists; otherwise the new BufferData holds references
        /// to this instance's matrices, lists and access, so later changes to them are visible
        /// through it.
        /// </summary>
        internal BufferData CreateBuffer() {
            if (m_buffer != null) {
                return m_buffer;
            } else
                return new BufferData() { SessionID = Context.GetRolContext(m_Context).SessionID, Blockid = m_Access.Block.Guid, Matrix = m_matrix, Access = this.m_Access, NZeroList = this.m_NZeros, SortNo = m_SortNo, MaxPageCount = this.m_PageCount, RowDimitionKeys = this.m_RowDimensionSets, RowdimensionSet = m_RowdimensionSet, RowDimenstion = m_RowdimensionSet, CellInfos = this.m_CellInfos, AutoCalcFieldIds = m_autoCalcFieldIds, EFDCCellJudge = m_EfdcCellJudge };
        }

        /// <summary>
        /// Grid coordinates are converted through the access object; a negative relative index
        /// means a header position and yields null.
        /// </summary>
        public CellDefine GetCellDefine(int col, int row) {
            int relativeCol = m_Access.GetRelativeCol(col);
            int relativeRow = m_Access.GetRelativeRow(row);
            if (relativeCol < 0 || relativeRow < 0)
                return null;
            return m_CellInfos.getItem(relativeCol, relativeRow);
        }

        public void SetCurCellDefine(CellDefine cellDefine) {
            m_CurCellDefine = cellDefine;
        }
        #endregion


        /// <summary>
        /// Reads a flag string from the column given by the CaliberZBIndex of the last fixed sum
        /// node. "_" is returned as is; a string whose length differs from the number of sum nodes
        /// yields "". Each fixed node consumes the next character in order, and a '1' adds its
        /// SimpleName to Calibers and makes the result "***". For fixed nodes A, B, C and "101",
        /// Calibers gains A and C and "***" is returned; with no '1' the result is "".
        /// </summary>
        private static string GetCaliberValue(IReadonlyTable table, DummyLevel level, int rec,
            List<string> Calibers, IContext context) {
            string value = "";
            int m = 0;
            List<LevelNode> leafNode = new List<LevelNode>();
            List<LevelNode> SumNodes = new List<LevelNode>();
            int zbindex = -1;
            foreach (LevelNode node in level.GetSumNodes().Values) {
                if (node.NodeType == NodeType.Fixed) {
                    zbindex = node.CaliberZBIndex;
                }
            }
            string strvalue = "";
            // Without a fixed sum node there is no flag column, so the level contributes nothing
            // to the key.
            if (zbindex >= 0) {
                strvalue = GetTableString(table, rec, zbindex);
            } else {
                return "";
            }

            if (strvalue.Equals("_")) {
                value = "_";
                return value;
            }
            Dictionary<string, LevelNode> nodes = level.GetSumNodes();
            int count = nodes.Count;
            if (strvalue.Length != count) {
                return "";
            }
            foreach (LevelNode node in nodes.Values) {
                if (node.NodeType == NodeType.Fixed) {
                    if (strvalue[m].Equals('1')) {
                        value = "***";
                        Calibers.Add(node.SimpleName);
                    }
                    m++;
                }
            }
            return value;
        }

        /// <summary>
        /// Returns an empty string for every level and record.
        /// </summary>
        private string GetStaticValue(DummyLevel level, int rec) {
            return "";
        }
        /// <summary>
        /// Produces TableName_FieldName＜value＞ from the record's cell at level.FieldIndex; for
        /// table T, field F and value 01 this is T_F＜01＞, the same form getLevelValue builds, so
        /// keys match leaf names.
        /// </summary>
        private static string GetFieldValue(IReadonlyTable table, DummyLevel level, int rec, IContext context) {
            FieldDefine fieldDefine = level.FieldDefine;
            int fieldindex = table.FieldsInfo.IndexOf(level.FieldDefine);

            fieldindex = level.FieldIndex;
            return fieldDefine.TableName + "_" + fieldDefine.FieldName + "＜" + GetTableString(table, rec, fieldindex) + "＞";
        }



        public int GetNodeIndex(DummyLevels levels, List<string> values) {
            return m_Access.QueryNodes.GetNodeIndex(levels, values);
        }

        /// <summary>
        /// Splits on ';' and looks the parts up in order; "a;b" becomes ["a", "b"]. An empty string
        /// gives one empty part.
        /// </summary>
        public int GetNodeIndex(DummyLevels levels, string values) {
            string[] vs = values.Split(new char[] { ';' });
            List<string> vslist = new List<string>();
            foreach (string s in vs) {
                vslist.Add(s);
            }
            return m_Access.QueryNodes.GetNodeIndex(levels, vslist);
        }

        /// <summary>
        /// Builds one record's key for a side by concatenating each level's piece with ';' between
        /// levels. Caliber levels add "***" (or "_" or ""), static levels "@@@", field-group levels
        /// "%%%", ordinary levels without a field "{0}", which SetValues later fills with
        /// String.Format. A float detail level adds EnityName, or "_" when the record holds "_",
        /// and is returned through floatlevel. For a field level T.F with value 01, a static level
        /// and a group level the result is T_F＜01＞;@@@;%%%.
        /// </summary>
        public static string GetkeyValues(DummyLevels levels, int rec, out DummyLevel floatlevel,
            IReadonlyTable table, List<string> calibers, IContext context) {
            string value = "";
            floatlevel = null;
            for (int i = 0; i < levels.LevelCount; i++) {

                DummyLevel level = levels.GetLevel(i);
                // A head level removes the separator the previous level appended and adds neither
                // a piece nor a separator of its own.
                if (level.IsHead) {
                    if (value != "" && value[value.Length - 1] == ';') {
                        value = value.Substring(0, value.Length - 1);
                    }
                    continue;
                }
                FieldDefine fieldDefine = level.FieldDefine;
                if (level.isCaliber) {
                    value += GetCaliberValue(table, level, rec, calibers, context);
                } else if (level.isFloatdetail) {
                    string strvalue = GetTableString(table, rec, level.FloatDimensionId);
                    if (strvalue.Equals("_")) {
                        value += strvalue;
                    } else
                        value += level.EnityName;
                    floatlevel = level;
                } else if (level.isStatic) {
                    value += "@@@";
                } else if (level.IsFieldGroup) {
                    value += "%%%";
                } else if (level.isCustom) {
                    string strvalue = GetTableString(table, rec, level.FieldIndex);
                    value += strvalue;
                } else if (fieldDefine != null) {
                    value += GetFieldValue(table, level, rec, context);
                } else {
                    value += "{0}";
                }
                if (i < levels.LevelCount - 1)
                    value += ";";
            }
            return value;
        }

        /// <summary>
        /// For caliber cells of numeric type the new value is added to what the cell already holds,
        /// with empty or NoAct counting as zero, so records spread over several calibers
        /// accumulate: old "3" plus new "2" stores FormatNumber of "5". Every other case overwrites
        /// the cell. The return value reports whether the stored value is empty.
        /// </summary>
        bool SetMatrixValue(int col, int row, string value, FieldType fieldType, FieldGatherType gatherType, bool iscaliber, int len) {
            string oldvalue;
            if (iscaliber) {
                if (fieldType == FieldType.FLOAT || fieldType == FieldType.INTEGER ||
                    fieldType == FieldType.CURRENCY) {
                    double d = (string.IsNullOrEmpty(value) || value == NoAct) ? 0 : Double.Parse(value);
                    oldvalue = m_matrix.getItem(col, row);
                    double oldvalued = 0;
                    oldvalued = (string.IsNullOrEmpty(oldvalue) || oldvalue == NoAct) ? 0 : Double.Parse(oldvalue);
                    d = d + oldvalued;
                    value = FormatNumber(d.ToString(), len, fieldType);
                    m_matrix.setItem(col, row, value);
                } else {
                    m_matrix.setItem(col, row, value);
                }
            } else {
                m_matrix.setItem(col, row, value);
            }
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Writes one record's value into the matrix at (leaf index, keyid) when isrow is set, or
        /// at the transposed position otherwise. With a fieldid the value is located through ZbList
        /// using a key composed from the field id and the field level's node; without one the
        /// leaf's own ZBFieldIndex column is read. Returns false only when no leaf matches, which
        /// ends SetValues's loop.
        /// </summary>
        bool FillValues(string key, int keyid, DummyLevels levels, bool isrow, string s, int rec, string fieldid, bool iscaliber) {
            LevelNode lnode = levels.GetLeafNode(key);
            if (!string.IsNullOrEmpty(fieldid)) {
                // The key with the group placeholder replaced by the field id is tried when the
                // formatted key finds no leaf.
                string skey = s.Replace("%%%", fieldid);
                if (lnode == null)
                    lnode = levels.GetLeafNode(skey);
                DummyLevels dsLevels;
                if (isrow) {
                    dsLevels = m_Access.Rows;
                } else
                    dsLevels = m_Access.Cols;
                // The node at keyid on the same side's field level supplies the field name, sum
                // flag and decimals used to compose the ZbList key.
                DummyLevel dsLevel = dsLevels.GetFieldsLevel();
                LevelNode dsLevelNode = dsLevel.GetNode(keyid);
                int zbIndex;
                if (lnode == null) {
                    return false;
                }
                string srtKey = "";
                // Row side: a sum node uses the field id alone, otherwise field id followed by the
                // node's field name; column side: "_" means the node's field name alone, otherwise
                // field name followed by field id. With field id A and field name X this gives AX
                // for rows and XA for columns.
                if (isrow) {
                    srtKey = dsLevelNode.isSum ? fieldid : fieldid + dsLevelNode.FieldName;
                } else {
                    srtKey = ((fieldid == "_") ? (dsLevelNode.FieldName) : (dsLevelNode.FieldName + fieldid));
                }
                string strvalue = "";
                // A row-side sum node adds up every numeric field found in ZbList for this field
                // id, skipping "_" and parse failures; values 2 and 3 give 5. The type used for
                // formatting ends as the last matched field's type.
                if (isrow && dsLevelNode.isSum) {
                    List<string> colfields = m_Access.Rows.GetFields();
                    double dvalue = 0;
                    double d = 0;
                    FieldType fieldType = FieldType.FLOAT;
                    foreach (string colfield in colfields) {
                        if (colfield == "_")
                            continue;
                        srtKey = fieldid + colfield;
                        if (m_Access.ZbList.TryGetValue(srtKey, out zbIndex)) {
                            fieldType = m_Table[rec].FieldsInfo.GetDataType(zbIndex);
                            if (fieldType == FieldType.CURRENCY || fieldType == FieldType.INTEGER ||
                                fieldType == FieldType.FLOAT) {
                                strvalue = GetTableString(m_Table, rec, zbIndex);
                                d = ParseDouble(strvalue, fieldType);
                                dvalue += d;
                            }
                        }

                    }
                    strvalue = FormatNumber(dvalue.ToString(), dsLevelNode.DotNum, fieldType);
                    SetMatrixValue(lnode.NodeIndex, keyid, strvalue, fieldType, dsLevelNode.GatherType, iscaliber, lnode.DotNum);
                    if (strvalue != NoAct && !string.IsNullOrEmpty(strvalue))
                        m_NZeros.setItem(lnode.NodeIndex, keyid, true);
                } else if (fieldid == "_" && !isrow) {
                    List<string> rowfields = m_Access.Cols.GetFields();
                    double dvalue = 0;
                    double d = 0;
                    FieldType fieldType = FieldType.FLOAT;
                    foreach (string colfield in rowfields) {
                        if (colfield == "_")
                            continue;
                        srtKey = dsLevelNode.FieldName + colfield;
                        if (m_Access.ZbList.TryGetValue(srtKey, out zbIndex)) {
                            fieldType = m_Table[rec].FieldsInfo.GetDataType(zbIndex);

                            if (fieldType == FieldType.CURRENCY || fieldType == FieldType.INTEGER ||
                                fieldType == FieldType.FLOAT) {
                                strvalue = GetTableString(m_Table, rec, zbIndex);
                                d = ParseDouble(strvalue, fieldType);
                                dvalue += d;
                            }
                        }

                    }
                    strvalue = FormatNumber(dvalue.ToString(), dsLevelNode.DotNum, fieldType);
                    SetMatrixValue(keyid, lnode.NodeIndex, strvalue, fieldType, dsLevelNode.GatherType, iscaliber, lnode.DotNum);
                    if (strvalue != NoAct && !string.IsNullOrEmpty(strvalue))
                        m_NZeros.setItem(keyid, lnode.NodeIndex, true);
                } else {
                    // Ordinary field-group cell: both nodes take the column's data type so later
                    // formatting and sorting use it.
                    if (m_Access.ZbList.TryGetValue(srtKey, out zbIndex)) {
                        FieldType fieldType = m_Table[rec].FieldsInfo.GetDataType(zbIndex);
                        strvalue = GetTableString(m_Table, rec, zbIndex);
                        lnode.DataType = fieldType;
                        dsLevelNode.DataType = fieldType;
                        if (isrow) {
                            SetMatrixValue(lnode.NodeIndex, keyid, strvalue, fieldType, dsLevelNode.GatherType, iscaliber, lnode.DotNum);
                        } else
                            SetMatrixValue(keyid, lnode.NodeIndex, strvalue, fieldType, dsLevelNode.GatherType, iscaliber, lnode.DotNum);
                        if (strvalue != NoAct && !string.IsNullOrEmpty(strvalue)) {
                            if (isrow)
                                m_NZeros.setItem(lnode.NodeIndex, keyid, true);
                            else
                                m_NZeros.setItem(keyid, lnode.NodeIndex, true);
                        }
                    }
                }
            } else {
                if (lnode == null) {
                    return false;
                }
                int index = lnode.NodeIndex;

                // Count-gathered leaves are typed INTEGER whatever the underlying column type,
                // since their values are counts.
                int zbindex = lnode.ZBFieldIndex;
                FieldType fieldType = m_Table.FieldsInfo.GetDataType(zbindex);
                if (fieldType != lnode.DataType) {
                    lnode.DataType = fieldType;
                    if (lnode.GatherType == FieldGatherType.Count) {
                        lnode.DataType = FieldType.INTEGER;
                    }
                }
                // Uses the instance overload so key fields show their referenced entity caption or
                // code rather than the raw column text.
                string data = GetTableString(rec, zbindex, m_Context, lnode.EnumStyle, lnode.IsKeyField);
                // A negative keyid means the record has no position on the other side, and nothing
                // is written.
                if (keyid >= 0) {
                    if (isrow) {
                        SetMatrixValue(index, keyid, data, lnode.DataType, lnode.GatherType, iscaliber, lnode.DotNum);
                    } else
                        SetMatrixValue(keyid, index, data, lnode.DataType, lnode.GatherType, iscaliber, lnode.DotNum);
                    // Detail mode also records the cell's write permission; a leaf with a
                    // reference field stores the reference code with the displayed meaning and
                    // takes write permission from the reference column instead.
                    if (m_Access.MaxDetail) {
                        CellDefine cellInfo = new CellDefine();
                        bool value = m_Table[rec].FieldsInfo.GetCanWrite(zbindex, true);
                        if (lnode.RefField != null) {
                            cellInfo.EnumCode = GetTableString(m_Table, rec, lnode.RefZbIndex);
                            cellInfo.EnumMean = data;
                            value = m_Table[rec].FieldsInfo.GetCanWrite(lnode.RefZbIndex, true);
                        }
                        cellInfo.CanWrite = value;
                        if (lnode.FieldDefine != null && lnode.FieldDefine.Type == FieldType.BIG_DATA) {
                            cellInfo.BlobFiles = (BlobFiles)m_Table[rec].GetValue(zbindex).AsObject;
                        }
                        if (isrow)
                            m_CellInfos.setItem(index, keyid, cellInfo);
                        else
                            m_CellInfos.setItem(keyid, index, cellInfo);
                    }
                    // Only readable, non-empty values flag the cell as non-zero; these flags drive
                    // DeleteZeroNode.
                    if (data != NoAct && !string.IsNullOrEmpty(data)) {
                        if (isrow)
                            m_NZeros.setItem(index, keyid, true);
                        else
                            m_NZeros.setItem(keyid, index, true);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Without zb keys one fill is made with an empty key, so FillValues relies on the field
        /// id. Otherwise each key is made by String.Format of the other side's key with a zb name,
        /// e.g. T_F＜01＞;{0} with Z1 gives T_F＜01＞;Z1, and the loop stops at the first key with no
        /// matching leaf.
        /// </summary>
        void SetValues(List<string> keys, int keyid, DummyLevels levels, bool isrow, string s,
            int rec, List<string> stats, string zbfield, bool iscaliber, List<string> calibers) {
            if (keys.Count == 0) {
                FillValues("", keyid, levels, isrow, s, rec, zbfield, iscaliber);
            } else {
                for (int i = 0; i < keys.Count; i++) {
                    string key = String.Format(s, keys[i]);
                    if (!FillValues(key, keyid, levels, isrow, s, rec, "", iscaliber))
                        break;
                }
            }
        }

        /// <summary>
        /// First task id of the block, or 0 when it has none; used to look up the query scripts.
        /// </summary>
        private int GetTaskId() {
            if (m_Access.Block.QueryInfo.TaskIds.Count() > 0) {
                return m_Access.Block.QueryInfo.TaskIds[0];
            } else
                return 0;
        }

        /// <summary>
        /// Removes from the dimension set every dimension belonging to the table of a field shown
        /// on the given levels, then assigns the record's values into the reduced set. The string
        /// therefore identifies a record apart from the dimensions already shown on that side, and
        /// is matched against a node's DimensionValue in FillMatrix.
        /// </summary>
        private string getKey(DimensionSet dimensionSet, DimValueSet dimension, DummyLevels levels) {
            DimensionCollection searchCols = new DimensionCollection(); ;
            searchCols.AddAll(dimensionSet);
            StringBuilder strKey = new StringBuilder();
            for (int i = 0; i < levels.LevelCount; i++) {
                DummyLevel level = levels.GetLevel(i);
                if (level.FieldDefine != null) {
                    var defsCache = ((DefinitionsCache)Context.GetRolContext(m_Context).Instance.CompiledCache);
                    var dimension1 = defsCache.DataDefinitions.GetTableDimension(defsCache.DataDefinitions.GetTableByTableName(level.FieldDefine.TableName).ID);
                    int index = dimensionSet.IndexOf(dimension1);
                    if (index >= 0) {
                        searchCols.Remove(dimension1);
                    }
                }
            }
            DimensionSet _dimensionSet = DimensionSet.ValueOf(searchCols);
            DimValueSet _dimension = new DimValueSet(_dimensionSet);
            _dimension.Assign(dimension);
            return _dimension.ToString();
        }

        /// <summary>
        /// Fills the matrices for grouped and non-paged detail queries. A buffered matrix is taken
        /// over by reference with the related lists; otherwise the query runs, the OnQuerying
        /// script sees the table, the matrices are sized from the leaf counts, and every record is
        /// turned into row and column keys, expanded into all concrete combinations, matched to
        /// leaves (creating nodes for detail or float rows), and written through SetValues.
        /// Afterwards it drops an all-empty single row or column, computes subtotals, refreshes
        /// node numbering, resets the page, derives period increments and appends merged blocks.
        /// </summary>
        private void FillMatrix(IContext context, CaltaFen.ROL.DataAccess.ICommonQuery query, BufferData buffer, QueryAccess access) {
            GenericMatrix<string> bufferedMatrix = null;
            if (buffer != null) {
                bufferedMatrix = buffer.Matrix;
            }
            if (bufferedMatrix != null) {
                m_matrix = bufferedMatrix;
                m_NZeros = buffer.NZeroList;
                m_SortNo = buffer.SortNo;
                m_RowDimensionSets = buffer.RowDimitionKeys;
                m_RowdimensionSet = buffer.RowdimensionSet;
                m_CellInfos = buffer.CellInfos;
                m_autoCalcFieldIds = buffer.AutoCalcFieldIds;
                m_EfdcCellJudge = buffer.EFDCCellJudge;
                return;
            }
            // An empty access leaves the matrices untouched.
            if (access.IsNull) {
                return;
            }
            // Sort passes a null query, so each refill builds and runs a fresh data query.
            if (query == null) {
                query = access.GetDataQuery(m_DataAreaCode);
            }
            // Detail queries return one record per row, grouping queries one record per
            // combination of grouped values.
            if (access.MaxDetail) {
                //最简变更查询
                m_Table = ((CaltaFen.ROL.DataAccess.IDataQuery)query).ExecuteQuery(context);
                m_RowDimensionSets.Clear();
                // The EFDC judge is only created when its HTTP URL option is set, and is
                // initialised with the block's fields and first task id.
                if (!string.IsNullOrEmpty(SystemOption.EfdcSysOption.EfdcHttpUrl)) {
                    m_EfdcCellJudge = new EFDCCellJudge(context);
                    m_EfdcCellJudge.Init(access.Block.GetAllFieldDefines(), access.Block.QueryInfo.TaskIds[0]);
                }

            } else {
                //成分汇总查询
                m_Table = ((CaltaFen.ROL.DataAccess.IGroupingQuery)query).ExecuteQuery(context);
            }
            // This OnQuerying call passes the table and this instance; the paged path in LoadData
            // passes the table and the modal id instead.
            IScriptManager mgr = (IScriptManager)Context.GetRolContext(m_Context).Instance.ScriptCache;
            object plugin = mgr.GetScriptInstance(m_Context, GetTaskId(), "OnQuerying");
            if (plugin != null) {
                MethodInfo method = plugin.GetType().GetMethod("OnQuerying");
                if (method != null) {
                    object[] param = new object[2];
                    param[0] = m_Table;
                    param[1] = this;
                    method.Invoke(plugin, param);
                }
            }
            // A null table ends the fill with HasResult false and the matrices as they were.
            if (m_Table != null) {
                if (m_Table.Count == 0) {
                    HasResult = false;

                } else {
                    HasResult = true;
                }
            } else {
                HasResult = false;
                return;
            }
            Dictionary<string, LevelNode> FloatNodesMap = new Dictionary<string, LevelNode>();
            DimensionCollection rowDimensions = new DimensionCollection();
            DummyLevel floatlevel = null;
            // Master key dimensions are added so row dimension strings carry the fixed query keys
            // as well.
            rowDimensions.AddAll(m_Table.RowDimensions);
            if (query.MasterKeys != null && query.MasterKeys.Count > 0) {
                rowDimensions.AddAll(query.MasterKeys.GetDimensions());
            }
            m_RowdimensionSet = DimensionSet.ValueOf(rowDimensions);

            m_matrix.clear();
            // A side without leaves still gets one slot when the other side has leaves, so
            // single-sided layouts have a value row or column; with no column leaves and 5 row
            // leaves the matrix is 1 column by 5 rows.
            m_matrix.ColCount = m_Access.Cols.LeafCount == 0
                && m_Access.Rows.LeafCount >= 1 ? 1 : m_Access.Cols.LeafCount;
            m_matrix.RowCount = m_Access.Rows.LeafCount == 0 && m_Access.Cols.LeafCount >= 1 ? 1
                : m_Access.Rows.LeafCount;
            if (m_Access.MaxDetail) {
                m_CellInfos.ColCount = m_matrix.ColCount;
                m_CellInfos.RowCount = m_matrix.RowCount;
            }
            if (m_Access.PageDirect == PageDirect.RowDirect) {
                m_NZeros.RowCount = m_matrix.RowCount;
                m_NZeros.ColCount = m_matrix.ColCount;
            } else {
                m_NZeros.RowCount = m_matrix.RowCount;
                m_NZeros.ColCount = m_matrix.ColCount;
            }

            // Reserves one empty dimension string per leaf along the paging direction; records
            // fill these slots and inserted detail nodes insert new ones at the same index.
            if (m_Access.MaxDetail) {
                int n = m_Access.PageDirect == PageDirect.RowDirect ? m_matrix.RowCount : m_matrix.ColCount;
                for (int i = 0; i < n; i++) {
                    m_RowDimensionSets.Add("");
                }
            }

            // These lists are the substitutes for the "{0}", "%%%" and "@@@" placeholders produced
            // by GetkeyValues.
            List<string> rowzbs = m_Access.Rows.GetZBS();
            List<string> colzbs = m_Access.Cols.GetZBS();
            List<string> rowfields = m_Access.Rows.GetFields();
            List<string> colfields = m_Access.Cols.GetFields();
            List<string> rowstatics = m_Access.Rows.GetStatics();
            List<string> colstatics = m_Access.Cols.GetStatics();
            bool addModel = false;

            DimValueSet rowDimension = new DimValueSet(m_RowdimensionSet);

            for (int rec = 0; rec < m_Table.Count; rec++) {
                string rowkey = "";
                string colkey = "";
                string rowvalue = "";
                string colvalue = "";
                List<String> rowcalibers = new List<string>();
                List<String> colcalibers = new List<string>();
                // The float level of the row side wins; the column side's is used only when the
                // rows have none, while hasFloatLevel is true if either side has one.
                rowvalue = GetkeyValues(m_Access.Rows, rec, out floatlevel, m_Table, rowcalibers, m_Context);
                bool hasFloatLevel = floatlevel != null;
                DummyLevel colFloatLevel;
                colvalue = GetkeyValues(m_Access.Cols, rec, out colFloatLevel, m_Table, colcalibers, m_Context);
                hasFloatLevel = colFloatLevel != null ? true : hasFloatLevel;

                if (floatlevel == null) {
                    floatlevel = colFloatLevel;
                }

                // rowkey only decides whether static expansion happens below; outside detail and
                // float mode a side with zb levels keeps it empty, so its raw value is used
                // without expanding "@@@".
                if (m_Access.MaxDetail || hasFloatLevel) {
                    rowkey = rowvalue;
                    colkey = colvalue;
                } else {
                    if (rowzbs.Count == 0)
                        rowkey = rowvalue;

                    if (colzbs.Count == 0)
                        colkey = colvalue;
                }
                // Each map goes from leaf-lookup key to the value template passed to SetValues;
                // keys and templates are expanded in step so they stay paired.
                var rowKeyMap = new Dictionary<string, string>();
                var rowStaticsMap = new Dictionary<string, bool>();
                var rowFiledsMap = new Dictionary<string, string>();

                // Every static name replaces "@@@"; with statics S1 and S2, A;@@@ becomes A;S1 and
                // A;S2. Dictionary.Add throws if two expansions give the same key.
                if (rowkey.IndexOf("@@@") >= 0) {
                    foreach (string rowstatic in rowstatics) {
                        string ptkey = rowkey.Replace("@@@", rowstatic);
                        string ptvalue = rowvalue.Replace("@@@", rowstatic);
                        rowKeyMap.Add(ptkey, ptvalue);
                    }
                } else {
                    rowKeyMap.Add(rowvalue, rowvalue);
                }
                var rowSizeMap = new Dictionary<string, string>();
                // Every field replaces "%%%"; rowFiledsMap remembers which field produced each key
                // so it can be passed to FillValues as the field id.
                foreach (KeyValuePair<string, string> rowKey in rowKeyMap) {
                    if (rowKey.Key.IndexOf("%%%") >= 0) {
                        foreach (string rowfield in rowfields) {
                            string rowGroupKey = rowKey.Key.Replace("%%%", rowfield);
                            string rowGroupValue = rowKey.Value.Replace("%%%", rowfield);
                            rowFiledsMap.Add(rowGroupKey, rowfield);
                            rowSizeMap.Add(rowGroupKey, rowGroupValue);
                        }
                    } else {
                        rowSizeMap.Add(rowKey.Key, rowKey.Value);
                    }
                }

                // Every caliber name collected for this record replaces "***"; the field map entry
                // moves to the new key, and rowStaticsMap marks the key so SetMatrixValue
                // accumulates instead of overwriting.
                var rowCalibersMap = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> rowSize in rowSizeMap) {
                    if (rowSize.Key.IndexOf("***") >= 0) {
                        foreach (string rowcaliber in rowcalibers) {
                            string rowCaliberKey = rowSize.Key.Replace("***", rowcaliber);
                            if (rowFiledsMap.ContainsKey(rowSize.Key)) {
                                var rowfield = rowFiledsMap[rowSize.Key];
                                rowFiledsMap.Remove(rowSize.Key);
                                rowFiledsMap.Add(rowCaliberKey, rowfield);
                            }
                            string rowCalberValue = rowSize.Value.Replace("***", rowcaliber);
                            rowStaticsMap.Add(rowCaliberKey, true);
                            rowCalibersMap.Add(rowCaliberKey, rowCalberValue);
                        }
                    } else {
                        rowCalibersMap.Add(rowSize.Key, rowSize.Value);
                    }
                }

                // Column keys are expanded by the same three steps as row keys, using the column
                // statics, fields and calibers.
                var colKeyMap = new Dictionary<string, string>();
                var colStaticsMap = new Dictionary<string, bool>();
                var colFieldsMap = new Dictionary<string, string>();
                if (colkey.IndexOf("@@@") >= 0) {
                    foreach (string colstatic in colstatics) {
                        string ptkey = colkey.Replace("@@@", colstatic);
                        string ptvalue = colvalue.Replace("@@@", colstatic);
                        colKeyMap.Add(ptkey, ptvalue);
                    }
                } else {
                    colKeyMap.Add(colvalue, colvalue);
                }
                var colSizeMap = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> colKey in colKeyMap) {
                    if (colKey.Key.IndexOf("%%%") >= 0) {
                        foreach (string colfield in colfields) {
                            string colKeyStr = colKey.Key.Replace("%%%", colfield);
                            string colValueStr = colKey.Value.Replace("%%%", colfield);
                            colFieldsMap.Add(colKeyStr, colfield);
                            colSizeMap.Add(colKeyStr, colValueStr);
                        }
                    } else {
                        colSizeMap.Add(colKey.Key, colKey.Value);
                    }
                }
                var colCalibersMap = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> colSize in colSizeMap) {
                    if (colSize.Key.IndexOf("***") >= 0) {
                        foreach (string colcaliber in colcalibers) {
                            string colCaliberKey = colSize.Key.Replace("***", colcaliber);
                            if (colFieldsMap.ContainsKey(colSize.Key)) {
                                var colfield = colFieldsMap[colSize.Key];
                                colFieldsMap.Remove(colSize.Key);
                                colFieldsMap.Add(colCaliberKey, colfield);
                            }
                            string colCaliberValue = colSize.Value.Replace("***", colcaliber);
                            colStaticsMap.Add(colCaliberKey, true);
                            colCalibersMap.Add(colCaliberKey, colCaliberValue);
                        }
                    } else {
                        colCalibersMap.Add(colSize.Key, colSize.Value);
                    }
                }


                //行列组合值
                foreach (KeyValuePair<string, string> colKey in colCalibersMap) {
                    foreach (KeyValuePair<string, string> rowKey in rowCalibersMap) {
                        // A side without leaves always maps to index 0, the single slot created
                        // when the matrix was sized; a negative index skips the corresponding
                        // write below.
                        int rowIndex = m_Access.Rows.LeafCount == 0 ? 0 : m_Access.Rows.GetLeafIndex(rowKey.Key);
                        int colIndex = m_Access.Cols.LeafCount == 0 ? 0 : m_Access.Cols.GetLeafIndex(colKey.Key);
                        // In detail or float mode the leaf along the paging direction may have to
                        // be rebound to this record or a new node inserted for it.
                        if (m_Access.MaxDetail || hasFloatLevel) {
                            LevelNode levelNode = m_Access.PageDirect == PageDirect.RowDirect ? m_Access.Rows.GetLeafNode(rowIndex) : m_Access.Cols.GetLeafNode(colIndex);
                            if (levelNode == null) {
                                continue;
                            }
                            DummyLevel dummyLevel = m_Access.PageDirect == PageDirect.RowDirect ? m_Access.Rows.GetLevel(levelNode.Level) : m_Access.Cols.GetLevel(levelNode.Level);
                            DummyLevels dummyLevels = m_Access.PageDirect == PageDirect.RowDirect ? m_Access.Rows : m_Access.Cols;
                            //文本框行列上出现父子节点的情况。编辑父节点时，子节点中的值更新为父节点的计算数，因为在获取子节点时没有获取到父节点编辑后的数值.
                            string dimValueSet = "";
                            //重新new DimensionCollection是因为把筛选条件时期带进去以后，还能接着工具条，然后再调用到此处，导致DimValueSet.Assign里的IllegalArgumentException: 列(时期)在被赋值的DimValueSet中不存在
                            DimensionCollection searchRowCols = new DimensionCollection();
                            searchRowCols.AddAll(m_Table[rec].RowDimensions);
                            if (query.MasterKeys != null && query.MasterKeys.Count > 0) {
                                searchRowCols.AddAll(query.MasterKeys.GetDimensions());
                            }
                            // Builds the record's full dimension value string, with master key
                            // values overriding the record's own, for storing against the leaf.
                            DimensionSet rowdimensionSet = DimensionSet.ValueOf(searchRowCols);
                            rowDimension = new DimValueSet(rowdimensionSet);
                            rowDimension.Assign(m_Table[rec].RowKeys);
                            if (query.MasterKeys != null && query.MasterKeys.Count > 0) {
                                for (var j = 0; j < query.MasterKeys.Count; j++) {
                                    rowDimension[query.MasterKeys.GetName(j)] = query.MasterKeys[j];
                                }
                            }
                            dimValueSet = rowDimension.ToString();
                            // The match key leaves out dimensions already shown by the other
                            // side's levels, so records differing only in those share one leaf.
                            var key = getKey(rowdimensionSet, rowDimension, this.PageDirect == PageDirect.RowDirect ? m_Access.Cols : m_Access.Rows);
                            string expKey = this.PageDirect == PageDirect.RowDirect ? rowKey.Key : colKey.Key;
                            bool isListNode = false;
                            var dimKey = key;
                            // A node already bound to this key is reused; otherwise a sibling with
                            // the key is searched, and if none exists isListNode signals that a
                            // new node must be inserted.
                            if (dimKey == levelNode.DimensionValue) {
                                if (m_Access.PageDirect == PageDirect.RowDirect) {
                                    rowIndex = levelNode.NodeIndex;
                                } else {
                                    colIndex = levelNode.NodeIndex;
                                }

                            } else {
                                // FindChild on the parent finds a sibling created for this key by
                                // an earlier record.
                                var findLevelNode = levelNode.ParentNode.FindChild(dimKey);
                                if (findLevelNode != null) {
                                    if (m_Access.PageDirect == PageDirect.RowDirect) {
                                        rowIndex = findLevelNode.NodeIndex;
                                    } else {
                                        colIndex = findLevelNode.NodeIndex;
                                    }
                                } else {
                                    isListNode = true;
                                }
                            }
                            // FloatNodesMap holds the first node bound to each expression key;
                            // further records with the same key clone it into a new sibling
                            // instead of overwriting it.
                            if (FloatNodesMap.ContainsKey(expKey)) {
                                levelNode = FloatNodesMap[expKey];
                                var newNode = levelNode.clone();
                                if (hasFloatLevel) {
                                    newNode.Name = dimKey;
                                    // The title comes from the float level's show-detail column.
                                    // When the level just above is hidden, four spaces are
                                    // prefixed for each hidden level up to this one; with levels 0
                                    // and 1 hidden and the node on level 2 the title gets eight
                                    // spaces.
                                    newNode.Title = GetTableString(rec, floatlevel.FloatShowDetailId, m_Context, levelNode.EnumStyle, levelNode.IsKeyField);
                                    // deal hide tag
                                    DummyLevel lastHideLevel = null;
                                    if (dummyLevel.Level > 0) {
                                        lastHideLevel = dummyLevels.GetLevel(dummyLevel.Level - 1);
                                        if (lastHideLevel != null && lastHideLevel.Hide) {
                                            for (int lv = 0; lv <= dummyLevel.Level; lv++) {
                                                DummyLevel tmpDummyLevel = dummyLevels.GetLevel(lv);
                                                if (tmpDummyLevel.Hide) {
                                                    newNode.Title = "    " + newNode.Title;
                                                }
                                            }
                                        }
                                    }
                                } else {
                                    newNode.Name = dimKey;
                                }
                                // Outside float mode the clone is inserted right after the node's
                                // merged group, at ChildIndex plus MergWidth, and all siblings
                                // from the node to the clone get the widened width and their
                                // offset; ChildIndex 2 with width 1 inserts at 3, widths become 2
                                // and the offsets 0 and 1. Float mode simply appends the clone
                                // under the same parent.
                                if (isListNode) {
                                    if (!hasFloatLevel) {
                                        int insert = levelNode.ChildIndex + levelNode.MergWidth;
                                        if (dummyLevel.FindNode(newNode.Name) == null) {
                                            dummyLevel.InsertSingleNodeNoChange(levelNode.ParentNode, newNode, insert);
                                            levelNode.MergWidth += 1;
                                            for (int i2 = levelNode.ChildIndex; i2 <= newNode.ChildIndex; i2++) {
                                                levelNode.ParentNode.GetChild(i2).MergWidth = levelNode.MergWidth;
                                                levelNode.ParentNode.GetChild(i2).MergIndex = i2 - levelNode.ChildIndex;
                                            }
                                        }

                                    } else {
                                        if (dummyLevel.FindNode(newNode.Name) == null) {
                                            dummyLevel.AddSingleNodeNoChange(levelNode.ParentNode, newNode);
                                        }
                                    }
                                    addModel = true;
                                }
                                // The matrix, flags, cell infos and dimension list get a slot at
                                // the new node's index so all of them stay aligned with the tree.
                                if (m_Access.PageDirect == PageDirect.RowDirect) {
                                    if (isListNode) {
                                        rowIndex = newNode.NodeIndex;
                                        m_matrix.insertRow(rowIndex);
                                        m_NZeros.insertRow(rowIndex);
                                        if (m_Access.MaxDetail) {
                                            m_RowDimensionSets.Insert(rowIndex, dimValueSet);
                                            m_CellInfos.insertRow(rowIndex);
                                        }
                                    }

                                } else {
                                    if (isListNode) {
                                        colIndex = newNode.NodeIndex;
                                        m_matrix.insertCol(colIndex);
                                        if (m_Access.MaxDetail) {
                                            m_CellInfos.insertCol(colIndex);
                                            m_RowDimensionSets.Insert(colIndex, dimValueSet);
                                        }
                                        m_NZeros.insertCol(colIndex);
                                    }
                                }
                            } else {
                                // First record for this expression key: the node keeps its slot
                                // and its merge width is reset to 1.
                                levelNode.MergWidth = 1;
                                if (hasFloatLevel) {
                                    if (levelNode.Level != floatlevel.Level) {
                                        while (levelNode.ParentNode != null) {
                                            levelNode = levelNode.ParentNode;
                                            if (levelNode.Level == floatlevel.Level) {
                                                break;
                                            }
                                        }
                                        if (levelNode != null)
                                            if (levelNode.Level != floatlevel.Level && levelNode.NodeType != NodeType.Sum) {
                                                levelNode.Title = GetTableString(rec, floatlevel.FloatShowDetailId, m_Context, levelNode.EnumStyle, levelNode.IsKeyField);
                                            }
                                    } else {
                                        if (levelNode.NodeType != NodeType.Sum) {
                                            levelNode.Title = GetTableString(rec, floatlevel.FloatShowDetailId, m_Context, levelNode.EnumStyle, levelNode.IsKeyField);
                                            // deal hide tag
                                            DummyLevel lastHideLevel = null;
                                            if (floatlevel.Level > 0) {
                                                lastHideLevel = dummyLevels.GetLevel(floatlevel.Level - 1);
                                                if (lastHideLevel != null && lastHideLevel.Hide) {
                                                    for (int lv = 0; lv <= dummyLevel.Level; lv++) {
                                                        DummyLevel tmpDummyLevel = dummyLevels.GetLevel(lv);
                                                        if (tmpDummyLevel.Hide) {
                                                            levelNode.Title = "    " + levelNode.Title;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                } else {
                                    // Outside float mode the record's dimension string fills the
                                    // leaf's reserved empty slot and the node stores the match
                                    // key, so later records find it through the DimensionValue
                                    // comparison.
                                    if (m_Access.PageDirect == PageDirect.RowDirect) {
                                        int cindex = rowIndex;
                                        if (cindex >= 0 && m_RowDimensionSets[cindex] == "") {
                                            m_RowDimensionSets[cindex] = dimValueSet;
                                        }

                                    } else {
                                        int cindex = colIndex;
                                        if (cindex >= 0 && m_RowDimensionSets[cindex] == "") {
                                            m_RowDimensionSets[cindex] = dimValueSet;
                                        }
                                    }
                                    levelNode.DimensionValue = dimKey;
                                }
                                // Recorded so the next record with the same expression key gets a
                                // cloned node rather than overwriting this one.
                                FloatNodesMap.Add(expKey, levelNode);
                            }
                        }
                        // The column template, filled with the column zbs, locates the column leaf
                        // and rowIndex is the fixed position; whether the row key is a caliber key
                        // decides accumulation. The mirrored call below uses the row template with
                        // colIndex.
                        if (rowIndex >= 0) {
                            var colField = "";
                            colFieldsMap.TryGetValue(colKey.Key, out colField);
                            SetValues(colzbs, rowIndex, m_Access.Cols, true, colKey.Value, rec, colstatics, colField, rowStaticsMap.ContainsKey(rowKey.Key), null);
                        }
                        if (colIndex >= 0) {
                            var rowField = "";
                            rowFiledsMap.TryGetValue(rowKey.Key, out rowField);
                            SetValues(rowzbs, colIndex, m_Access.Rows, false, rowKey.Value, rec, rowstatics, rowField, colStaticsMap.ContainsKey(colKey.Key), null);
                        }
                    }
                }
            }
            // A synthetic single value column that ended entirely empty is removed so the grid
            // shows no empty column; the next block does the same for a synthetic row.
            if (m_Access.Cols.LeafCount == 0 && m_Access.Rows.LeafCount > 1 && m_matrix.ColCount == 1) {
                bool hasData = false;
                for (int i = 0; i < m_matrix.RowCount; i++) {
                    if (!string.IsNullOrEmpty(m_matrix.getItem(0, i))) {
                        hasData = true;
                        break;
                    }
                }
                if (!hasData)
                    m_matrix.ColCount = 0;
            }
            if (m_Access.Rows.LeafCount == 0 && m_Access.Cols.LeafCount > 1 && m_matrix.RowCount == 1) {
                bool hasData = false;
                for (int i = 0; i < m_matrix.ColCount; i++) {
                    if (!string.IsNullOrEmpty(m_matrix.getItem(i, 0))) {
                        hasData = true;
                        break;
                    }
                }
                if (!hasData)
                    m_matrix.RowCount = 0;
            }
            // Subtotals are computed over the side opposite the paging direction's record side;
            // for every ShowSum level each regular parent node sums its regular leaves for every
            // leaf of the other side, and the total is written into the parent's first leaf.
            // Leaves 2 and 3 under a parent store 5, and a non-zero total flags the cell.
            DummyLevels searchLevels = m_Access.PageDirect == PageDirect.RowDirect ? m_Access.Cols : m_Access.Rows;
            DummyLevels otherlevel = m_Access.PageDirect == PageDirect.RowDirect ? m_Access.Rows : m_Access.Cols;
            //计算汇总数
            for (int i = 0; i < searchLevels.LevelCount; i++) {
                DummyLevel level = searchLevels.GetLevel(i);
                if (level.ShowSum) {
                    List<LevelNode> LeafNodes = level.GetParentLevelNodes();
                    foreach (var leaf in LeafNodes) {
                        if (leaf.NodeType == NodeType.Sum || leaf.NodeType == NodeType.Field || leaf.NodeType == NodeType.Seq || leaf.NodeType == NodeType.Sort) {
                            continue;
                        }
                        List<LevelNode> LeafNode = leaf.getLeafNode();
                        List<LevelNode> ZbNode = otherlevel.GetLeafLevelNodes();
                        if (ZbNode == null) {
                            break;
                        }
                        foreach (var zb in ZbNode) {
                            double dsum = 0;
                            // Sum, field, sequence and sort leaves are not added, and any parse
                            // failure adds nothing.
                            foreach (var xleaf in LeafNode) {
                                if (xleaf.NodeType == NodeType.Sum || xleaf.NodeType == NodeType.Field || xleaf.NodeType == NodeType.Seq || xleaf.NodeType == NodeType.Sort) {
                                    continue;
                                }
                                try {
                                    if (m_Access.PageDirect == PageDirect.RowDirect) {
                                        dsum += ParseDouble(m_matrix.getItem(xleaf.NodeIndex, zb.NodeIndex), xleaf.DataType);
                                    } else {
                                        dsum += ParseDouble(m_matrix.getItem(zb.NodeIndex, xleaf.NodeIndex), xleaf.DataType);
                                    }
                                } catch (Exception) {
                                }
                            }
                            string value = "";
                            if (m_Access.PageDirect == PageDirect.RowDirect) {
                                value = FormatNumber(dsum.ToString(), LeafNode[0].DotNum, LeafNode[0].DataType);
                                m_matrix.setItem(LeafNode[0].NodeIndex, zb.NodeIndex, value);
                                if (dsum != 0) { m_NZeros.setItem(LeafNode[0].NodeIndex, zb.NodeIndex, true); }
                            } else {
                                value = FormatNumber(dsum.ToString(), zb.DotNum, LeafNode[0].DataType);
                                m_matrix.setItem(zb.NodeIndex, LeafNode[0].NodeIndex, value);
                                if (dsum != 0) {
                                    m_NZeros.setItem(zb.NodeIndex, LeafNode[0].NodeIndex, true);
                                }
                            }
                        }
                    }
                }
                // Levels after the field level get no subtotals.
                if (level.IsField) {
                    break;
                }
            }
            // Inserted nodes require the tree to renumber its nodes before indices are read again.
            if (addModel) {
                if (m_Access.PageDirect == PageDirect.RowDirect) {
                    m_Access.Rows.NodeChanaged();
                } else {
                    m_Access.Cols.NodeChanaged();
                }
            }
            // A page index beyond the last page resets to the first; 120 rows with 50 per page
            // give 3 pages, so index 3 becomes 0.
            int count = m_Access.PageDirect == PageDirect.RowDirect ? m_matrix.RowCount : m_matrix.ColCount;
            if (m_Access.PageIndex >= Math.Ceiling((double)count / m_Access.MaxPageRow)) {
                m_Access.PageIndex = 0;
            }
            // Period differences are computed only after all record values and subtotals are in
            // place, since they read those cells.
            SetDataToPrevPeriodIncCells(m_Access.Rows, m_Access.Cols, true);
            SetDataToPrevPeriodIncCells(m_Access.Cols, m_Access.Rows, false);
            SetDataToSamePeriodIncCells(m_Access.Rows, m_Access.Cols, true);
            SetDataToSamePeriodIncCells(m_Access.Cols, m_Access.Rows, false);
            // Related blocks are appended last so their matrices follow this block's finished
            // values.
            SetRelationMergBlock();
        }

        /// <summary>
        /// Appends sourceMatrix below destMatrix (rowdirect) or to its right, widening the other
        /// dimension when the source is larger; a destination with 4 rows and a source with 2
        /// receives the source in rows 4 and 5.
        /// </summary>
        private void MergMatrix<T>(GenericMatrix<T> destMatrix, GenericMatrix<T> sourceMatrix, bool rowdirect) {
            if (rowdirect) {
                int oldrow = destMatrix.RowCount;
                destMatrix.RowCount = destMatrix.RowCount + sourceMatrix.RowCount;
                if (sourceMatrix.ColCount > destMatrix.ColCount) {
                    destMatrix.ColCount = sourceMatrix.ColCount;
                }
                for (int r = oldrow; r < destMatrix.RowCount; ++r) {
                    for (int c = 0; c < sourceMatrix.ColCount; ++c) {
                        destMatrix.setItem(c, r, sourceMatrix.getItem(c, r - oldrow));
                    }
                }
            } else {
                int oldcol = destMatrix.ColCount;
                destMatrix.ColCount = destMatrix.ColCount + sourceMatrix.ColCount;
                if (sourceMatrix.RowCount > destMatrix.RowCount) {
                    destMatrix.RowCount = sourceMatrix.RowCount;
                }
                for (int c = oldcol; c < destMatrix.ColCount; ++c) {
                    for (int r = 0; r < sourceMatrix.RowCount; ++r) {
                        destMatrix.setItem(c, r, sourceMatrix.getItem(c - oldcol, r));
                    }
                }
            }

        }

        /// <summary>
        /// Each merged related block is loaded as a child instance with the same context and page,
        /// without grid, splitting or buffering, and appended when its shape fits. Text blocks
        /// always merge column-wise; other blocks use the block's stored merge direction. Levels
        /// are appended before the matrices so leaf indices line up with the new values.
        /// </summary>
        private void SetRelationMergBlock() {
            if (!_needSplitblock) return;
            List<IQueryBlock> blocks = m_Access.Block.MergedRelatedblocks;
            if (blocks.Count > 0) {
                foreach (var block in blocks) {
                    QueryData qd = new QueryData(m_Context, m_DataAreaCode, block, m_Access.MaxPageRow, m_Access.PageIndex, 0, null, false);
                    qd.m_needLoadGrid = false;
                    qd._needSplitblock = false;
                    qd.LoadData(m_Context, m_Access.PageIndex);
                    bool isrowdirect = true;
                    if (m_Access.Block.BlockType == "text") {
                        isrowdirect = false;
                    } else {
                        isrowdirect = m_Access.Block.GetMergedBlockDirection(block) == MergeDirection.Row;
                    }
                    DummyLevels srclevels = isrowdirect ? this.m_Access.Rows : this.m_Access.Cols;
                    DummyLevels qdsrclevels = isrowdirect ? qd.m_Access.Rows : qd.m_Access.Cols;
                    DummyLevels qdmergelevels = isrowdirect ? qd.m_Access.Cols : qd.m_Access.Rows;
                    if (CheckMergGridData(qd, this, isrowdirect)) {
                        srclevels.AppendLevels(qdsrclevels, qdmergelevels, qd.m_Access);
                        this.MergMatrix<string>(m_matrix, qd.m_matrix, isrowdirect);
                        this.MergMatrix<bool>(m_NZeros, qd.m_NZeros, isrowdirect);
                        this.MergMatrix<CellDefine>(m_CellInfos, qd.m_CellInfos, isrowdirect);
                        foreach (var rd in qd.m_RowDimensionSets) {
                            m_RowDimensionSets.Add(rd);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Every node flagged for same-period increment on a flagged level gets its leaves filled
        /// with the difference against a year earlier; a node without leaves is treated as its own
        /// leaf.
        /// </summary>
        private void SetDataToSamePeriodIncCells(DummyLevels rowLevels, DummyLevels colLevels, bool isRow) {
            DummyLevel periodLevel = null;
            for (int i = 0; i < rowLevels.LevelCount; i++) {
                DummyLevel dummyLevel = rowLevels.GetLevel(i);
                if (!dummyLevel.isSamePeriodInc) {
                    continue;
                }
                periodLevel = dummyLevel;
                foreach (var node in dummyLevel.GetLevelNodes()) {
                    if (!node.isSamePeriodInc) continue;
                    var leafNodes = node.getLeafNode();
                    if (leafNodes.Count == 0) {
                        SetDataToPrevPeriodIncCell(rowLevels, colLevels, isRow, node, node, periodLevel, false);
                    }
                    foreach (LevelNode leafNode in leafNodes) {
                        SetDataToPrevPeriodIncCell(rowLevels, colLevels, isRow, node, leafNode, periodLevel, false);
                    }
                }
            }
        }
        /// <summary>
        /// Same walk as the same-period version, but compares with the immediately prior period.
        /// </summary>
        private void SetDataToPrevPeriodIncCells(DummyLevels rowLevels, DummyLevels colLevels, bool isRow) {
            DummyLevel periodLevel = null;
            for (int i = 0; i < rowLevels.LevelCount; i++) {
                DummyLevel dummyLevel = rowLevels.GetLevel(i);
                if (!dummyLevel.isPrevPeriodInc) {
                    continue;
                }
                periodLevel = dummyLevel;
                foreach (var node in dummyLevel.GetLevelNodes()) {
                    if (!node.isPrevPeriodInc) continue;
                    var leafNodes = node.getLeafNode();
                    if (leafNodes.Count == 0) {
                        SetDataToPrevPeriodIncCell(rowLevels, colLevels, isRow, node, node, periodLevel, true);
                    }
                    foreach (LevelNode leafNode in leafNodes) {
                        SetDataToPrevPeriodIncCell(rowLevels, colLevels, isRow, node, leafNode, periodLevel, true);
                    }
                }
            }
        }
        /// <summary>
        /// The node's FieldName is read as a period, cloned and moved back one period or one year;
        /// if the move fails nothing is done. Source and target leaf names are formed by replacing
        /// the node's name in the leaf's name with the level value of each period, and every leaf
        /// on the other side receives source minus target, e.g. 120 and 100 give 20. INTEGER
        /// results go through Convert.ToInt32.
        /// </summary>
        private void SetDataToPrevPeriodIncCell(DummyLevels rowLevels, DummyLevels colLevels,
            bool isRow, LevelNode levelNode, LevelNode leafNode, DummyLevel periodLevel,
            bool isPrevPeriodInc) {
            string sourcePeriod = levelNode.FieldName;
            PeriodWrapper sourcePeriolWrapper = new PeriodWrapper(sourcePeriod);
            PeriodWrapper pw = sourcePeriolWrapper.Clone() as PeriodWrapper;
            if (pw == null)
                return;
            bool breachBoundary = false;
            if (isPrevPeriodInc) {
                breachBoundary = pw.priorPeriod();
            } else {
                breachBoundary = pw.priorYear();
            }
            if (!breachBoundary)
                return;
            // A Root parent is left out of the name; any other parent name is prefixed with ';' as
            // leaf names carry it.
            string parentNodeName = (levelNode.ParentNode != null && !levelNode.ParentNode.Name.Equals("Root", StringComparison.OrdinalIgnoreCase)) ? levelNode.ParentNode.Name : string.Empty;
            var sourceName = leafNode.Name.Replace(levelNode.Name, string.IsNullOrEmpty(parentNodeName) ? getLevelValue(periodLevel, sourcePeriod) : String.Format("{0};{1}", parentNodeName, getLevelValue(periodLevel, sourcePeriod)));
            var destName = leafNode.Name.Replace(levelNode.Name, string.IsNullOrEmpty(parentNodeName) ? getLevelValue(periodLevel, pw.ToString()) : String.Format("{0};{1}", parentNodeName, getLevelValue(periodLevel, pw.ToString())));
            int sourceIndex = rowLevels.GetLeafIndex(sourceName);
            int destIndex = rowLevels.GetLeafIndex(destName);
            // When either period has no leaf on this side there is nothing to compare.
            if (sourceIndex <= -1 || destIndex <= -1) {
                return;
            }
            List<LevelNode> leafNodes = colLevels.GetLeafLevelNodes();
            if (leafNodes == null) {
                return;
            }
            foreach (LevelNode colLeaf in leafNodes) {
                var sourceValue = isRow ? GetValue(colLeaf.NodeIndex, sourceIndex, true) : GetValue(sourceIndex, colLeaf.NodeIndex, true);
                var destValue = isRow ? GetValue(colLeaf.NodeIndex, destIndex, true) : GetValue(destIndex, colLeaf.NodeIndex, true);
                bool destNZ = false;
                bool sourceNZ = false;
                // Non-zero flags are read from the single row or column of m_NZeros, choosing the
                // index by its shape.
                if (m_NZeros.RowCount == 1) {
                    if (m_NZeros.ColCount == leafNodes.Count) {
                        bool.TryParse(m_NZeros.getItem(colLeaf.NodeIndex, 0).ToString(), out destNZ);
                        bool.TryParse(m_NZeros.getItem(colLeaf.NodeIndex, 0).ToString(), out sourceNZ);
                    } else {
                        bool.TryParse(m_NZeros.getItem(destIndex, 0).ToString(), out destNZ);
                        bool.TryParse(m_NZeros.getItem(sourceIndex, 0).ToString(), out sourceNZ);
                    }
                } else if (m_NZeros.RowCount == leafNodes.Count) {
                    bool.TryParse(m_NZeros.getItem(0, colLeaf.NodeIndex).ToString(), out destNZ);
                    bool.TryParse(m_NZeros.getItem(0, colLeaf.NodeIndex).ToString(), out sourceNZ);
                } else {
                    bool.TryParse(m_NZeros.getItem(0, destIndex).ToString(), out destNZ);
                    bool.TryParse(m_NZeros.getItem(0, sourceIndex).ToString(), out sourceNZ);
                }
                // The other side's leaf type wins when it is numeric, else the leaf's own type;
                // non-numeric types are skipped.
                var fieldType = (colLeaf.DataType == FieldType.CURRENCY || colLeaf.DataType == FieldType.FLOAT || colLeaf.DataType == FieldType.INTEGER) ? colLeaf.DataType : leafNode.DataType;
                if (fieldType == FieldType.CURRENCY || fieldType == FieldType.FLOAT || fieldType == FieldType.INTEGER) {
                    decimal sourceNumber = 0, destNumber = 0;
                    bool prevParseResult = decimal.TryParse(sourceValue, out sourceNumber);
                    bool curParseResult = decimal.TryParse(destValue, out destNumber);

                    // A difference is written only when at least one period had data and at least
                    // one value parses; an unparsed value counts as zero.
                    if ((destNZ || sourceNZ) && (prevParseResult || curParseResult)) {
                        decimal newNumber = sourceNumber - destNumber;
                        if (isRow) {
                            m_matrix.setItem(colLeaf.NodeIndex, leafNode.NodeIndex, fieldType == FieldType.INTEGER ? Convert.ToInt32(newNumber).ToString() : newNumber.ToString());
                        } else {
                            m_matrix.setItem(leafNode.NodeIndex, colLeaf.NodeIndex, fieldType == FieldType.INTEGER ? Convert.ToInt32(newNumber).ToString() : newNumber.ToString());
                        }
                        if (m_NZeros.RowCount == 1) {
                            if (isRow) {
                                m_NZeros.setItem(colLeaf.NodeIndex, 0, true);
                            } else {
                                m_NZeros.setItem(leafNode.NodeIndex, 0, true);
                            }
                        } else {
                            if (isRow) {
                                m_NZeros.setItem(0, leafNode.NodeIndex, true);
                            } else {
                                m_NZeros.setItem(0, colLeaf.NodeIndex, true);
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Returns the name piece a leaf on this level would carry for the given value. A field
        /// level uses a matching node's FieldName or TableName_FieldName＜Code＞ of the field
        /// extracted from the value; a level with a field uses TableName_FieldName＜value＞, the form
        /// GetFieldValue builds; caliber levels give "" and others the value itself.
        /// </summary>
        private string getLevelValue(DummyLevel level, string value) {
            int taskid = 0;
            if (m_Access.Block.QueryInfo.TaskIds.Count() > 0) {
                taskid = m_Access.Block.QueryInfo.TaskIds[0];
            }
            if (level.IsField) {
                var levelNodes = level.GetLevelNodes();
                foreach (var lNode in levelNodes) {
                    if (lNode.FieldName == value) {
                        return lNode.FieldName;
                    }
                }
                FieldDefine fd = ((DefinitionsCache)Context.GetRolContext(m_Context).Instance.CompiledCache).ExtractFieldDefine(value, taskid, "");
                if (fd != null) {
                    return fd.TableName + "_" + fd.FieldName + "＜" + fd.Code + "＞";
                }
                return "";
            }
            if (level.FieldDefine != null) {
                FieldDefine fd = level.FieldDefine;
                return fd.TableName + "_" + fd.FieldName + "＜" + value + "＞";
            }
            if (level.isCaliber) {
                return "";
            }
            return value;
        }
        /// <summary>
        /// Empty input and any parse failure yield 0.
        /// </summary>
        private double ParseDouble(string s, FieldType fieldType) {
            try {
                if (string.IsNullOrEmpty(s))
                    return 0;
                return ParseAbstractData(s, fieldType).AsFloat;
            } catch (Exception) {
                return 0;
            }
        }

        /// <summary>
        /// Parse failures yield an empty string.
        /// </summary>
        private string ParseString(string s, FieldType fieldType) {
            try {
                return ParseAbstractData(s, fieldType).AsString;
            } catch (Exception) {
                return string.Empty;
            }
        }
        /// <summary>
        /// Parsing follows the current user's data format.
        /// </summary>
        private AbstractData ParseAbstractData(string s, FieldType fieldType) {
            DataFormat df = new DataFormat(Context.GetRolContext(m_Context).UserID);
            return df.ParseData(fieldType, s);
        }

        /// <summary>
        /// Only when the block uses sort numbers and has a sort level. A sort column takes, for
        /// each regular row, the value in the column just left of it; a sort row takes the value
        /// just above. Empty or NoAct values count as double.MinValue. Each sort node's items are
        /// then ranked within groups and their numbers written back into the sort cells.
        /// </summary>
        private void InsertSortNo() {
            if (m_Access.OnlyZB)
                return;
            if (m_Access.QueryNodes.RowColSet.UseSortNo) {
                DummyLevel SortLevel = m_Access.GetSortNoLevel();
                if (SortLevel != null) {
                    for (int i = 0; i < m_matrix.ColCount; i++) {
                        LevelNode colNode = m_Access.Cols.GetLeafNode(i);
                        for (int j = 0; j < m_matrix.RowCount; j++) {
                            LevelNode rowNode = m_Access.Rows.GetLeafNode(j);
                            if (colNode != null && colNode.NodeType == NodeType.Sort) {
                                LevelNode sortNode = colNode;
                                SortNoManager manager;
                                if (m_SortNo.ContainsKey(sortNode)) {
                                    manager = m_SortNo[sortNode];
                                } else {
                                    manager = new SortNoManager(sortNode.series, sortNode.Desc);
                                    m_SortNo.Add(sortNode, manager);
                                }
                                // The sort column ranks the values found one column to the left.
                                string valuestr = m_matrix.getItem(i - 1, j);
                                double value = 0;
                                if (valuestr == null || valuestr == NoAct || valuestr == "") {
                                    value = double.MinValue;
                                } else {
                                    value = ParseDouble(valuestr, rowNode.DataType);
                                }
                                if (rowNode != null && rowNode.NodeType != NodeType.Sum && rowNode.NodeType != NodeType.Field && rowNode.NodeType != NodeType.Seq)
                                    manager.AddSortItem(i, j, value, SortLevel.GetNode(j));
                            }
                            if (colNode != null && rowNode.NodeType == NodeType.Sort) {
                                //行排序节点
                                LevelNode sortNode = rowNode;
                                SortNoManager manager;
                                if (m_SortNo.ContainsKey(sortNode)) {
                                    manager = m_SortNo[sortNode];
                                } else {
                                    manager = new SortNoManager(sortNode.series, sortNode.Desc);
                                    m_SortNo.Add(sortNode, manager);
                                }
                                string valuestr = m_matrix.getItem(i, j - 1);
                                double value = 0;
                                if (string.IsNullOrEmpty(valuestr) || valuestr == NoAct) {
                                    value = double.MinValue;
                                } else {
                                    value = ParseDouble(valuestr, colNode.DataType);
                                }
                                if (colNode != null && colNode.NodeType != NodeType.Sum && colNode.NodeType != NodeType.Field && colNode.NodeType != NodeType.Seq)
                                    manager.AddSortItem(i, j, value, SortLevel.GetNode(i));
                            }
                        }
                    }
                    // Items are walked in groups: a fixed node's group spans the level's group
                    // count, or its leaf count when the sort level is not the leaf level, at least
                    // 1, and groups larger than one are sorted on their own. A group of 3 sorts
                    // items i to i+2 and then moves i by 3.
                    foreach (SortNoManager manager in m_SortNo.Values) {
                        int count = 1;
                        int i = 0;
                        while (i < manager.Count) {
                            LevelNode node = manager.GetItem(i).Node;
                            if (node.NodeType == NodeType.Fixed) {
                                if (SortLevel.LeafLevel == SortLevel) {
                                    count = SortLevel.GetGroupCount();
                                } else {
                                    count = node.GetLeafNodeEx();
                                }
                                if (count == 0)
                                    count = 1;
                                if (count > 1)
                                    manager.Sort(i, count);
                            } else {
                                count = 1;
                            }
                            i += count;
                        }
                        // The numbers assigned by the manager replace the sort cells' contents.
                        for (int j = 0; j < manager.Count; j++) {
                            SortNoItem item = manager.GetItem(j);
                            m_matrix.setItem(item.ColNum, item.RowNum, item.No.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the node indices that one sort item refers to onto its sort direction; Compare
        /// walks the entries in enumeration order and the first entry that tells the two nodes
        /// apart decides.
        /// </summary>
        private Dictionary<List<int>, QuerySortType> sortflags = new Dictionary<List<int>, QuerySortType>();
        /// <summary>
        /// Resolves each sort item of the block to its columns. A field define, if found, selects
        /// zb nodes with that field and a numeric or string type (OnlyZB items of other types are
        /// skipped); otherwise nodes whose Name equals the item's Guid are taken. A lookup that
        /// throws counts as not found, and items matching no node are left out.
        /// </summary>
        private void initSort() {
            sortflags.Clear();
            var sortItems = m_Access.Block.GetSortItems();
            for (int i = 0; i <= sortItems.Count() - 1; i++) {
                var sortItem = sortItems[i];
                FieldDefine fd;
                try {
                    fd = m_Access.QueryFieldDefine(sortItem.Code);
                } catch (Exception) {
                    fd = null;
                }
                if (fd != null) {
                    if (m_Access.OnlyZB) {
                        if (fd.Type != FieldType.CURRENCY && fd.Type != FieldType.FLOAT && fd.Type != FieldType.INTEGER
                            && fd.Type != FieldType.STRING)
                            continue;
                    }
                    List<int> nodeIndexes = new List<int>();
                    List<LevelNode> nodes = m_Access.GetZbList();
                    foreach (LevelNode node in nodes) {
                        if (node.FieldDefine == fd && node.NodeType == NodeType.Zb) {
                            if (fd.Type == FieldType.CURRENCY || fd.Type == FieldType.FLOAT || fd.Type == FieldType.INTEGER ||
                                   fd.Type == FieldType.STRING) {
                                nodeIndexes.Add(node.NodeIndex);
                            }
                        }
                    }
                    if (nodeIndexes.Count > 0)
                        sortflags.Add(nodeIndexes, sortItem.SortType);
                } else {
                    List<int> nodeIndexes = new List<int>();
                    List<LevelNode> nodes = m_Access.GetZbList();
                    foreach (LevelNode node in nodes) {
                        if (node.Name == sortItem.Guid) {
                            nodeIndexes.Add(node.NodeIndex);
                        }
                    }
                    if (nodeIndexes.Count > 0)
                        sortflags.Add(nodeIndexes, sortItem.SortType);
                }
            }
        }

        /// <summary>
        /// For each sort item, for each index, both accumulators are reset and the values at that
        /// index across each node's non-sum leaves (or the node itself when it has none) are
        /// summed, or concatenated for string types. A single empty leaf counts as double.MinValue
        /// or empty string; with several leaves empty counts as 0. Equal values move to the next
        /// sort item, and 0 is returned when all are equal. Ascending 5 against 3 returns 1;
        /// descending returns -1.
        /// </summary>
        public int Compare(LevelNode n1, LevelNode n2) {
            int colIndex = -1;
            int rowIndex = -1;
            int nrowIndex2 = -1;
            int colIndex2 = -1;
            if (n1 == n2)
                return 0;
            // A node without leaves compares on its own cells.
            List<LevelNode> list1 = n1.getLeafNode();
            List<LevelNode> list2 = n2.getLeafNode();

            if (list1.Count == 0) {
                list1.Add(n1);
            }
            if (list2.Count == 0) {
                list2.Add(n2);
            }
            List<LevelNode> zb_set = m_Access.GetZbList();
            bool isstringsort = false;
            foreach (var sortflag in sortflags) {
                var flags = sortflag.Key;
                if (flags.Count == 0) {
                    continue;
                }
                object obj1value = null, obj2value = null;
                foreach (int index in flags) {
                    if (m_Access.PageDirect == PageDirect.RowDirect) {
                        colIndex = index;
                        colIndex2 = index;
                    } else {
                        rowIndex = index;
                        nrowIndex2 = index;
                    }
                    FieldType fieldType = zb_set.First(zb => zb.NodeIndex == index).DataType;
                    isstringsort = fieldType == FieldType.CURRENCY || fieldType == FieldType.FLOAT || fieldType == FieldType.INTEGER ? false : true;

                    if (!isstringsort) {
                        obj1value = 0;
                        obj2value = 0;
                    } else {
                        obj1value = "";
                        obj2value = "";
                    }
                    foreach (LevelNode l in list1) {
                        if (l.NodeType == NodeType.Sum) {
                            continue;
                        }
                        if (m_Access.PageDirect == PageDirect.RowDirect) {
                            rowIndex = l.NodeIndex;
                        } else {
                            colIndex = l.NodeIndex;
                        }
                        string value = m_matrix.getItem(colIndex, rowIndex);
                        if (value == null || value == NoAct || value == "") {
                            if (list1.Count == 1) {
                                if (!isstringsort) {
                                    obj1value = double.MinValue;
                                    break;
                                } else {
                                    obj1value = string.Empty;
                                    break;
                                }
                            } else
                                value = "0";
                        }
                        if (!string.IsNullOrEmpty(value)) {
                            if (!isstringsort) {
                                obj1value = Convert.ToDouble(obj1value) + ParseDouble(value, fieldType);
                            } else {
                                obj1value = obj1value + ParseString(value, fieldType);
                            }
                        }
                    }
                    foreach (LevelNode l in list2) {
                        if (l.NodeType == NodeType.Sum) {
                            continue;
                        }
                        if (m_Access.PageDirect == PageDirect.RowDirect) {
                            nrowIndex2 = l.NodeIndex;
                        } else {
                            colIndex2 = l.NodeIndex;
                        }
                        string value2 = m_matrix.getItem(colIndex2, nrowIndex2);
                        if (value2 == null || value2 == NoAct || value2 == "") {
                            if (list2.Count == 1) {
                                if (!isstringsort) {
                                    obj2value = double.MinValue;
                                    break;
                                } else {
                                    obj2value = string.Empty;
                                    break;
                                }
                            } else
                                value2 = "0";
                        }
                        if (!string.IsNullOrEmpty(value2)) {
                            if (!isstringsort) {
                                obj2value = Convert.ToDouble(obj2value) + ParseDouble(value2, fieldType);
                            } else {
                                obj2value = obj2value + ParseString(value2, fieldType);
                            }
                        }
                    }
                }
                if (!isstringsort) {
                    double value1 = Convert.ToDouble(obj1value);
                    double value2 = Convert.ToDouble(obj2value);
                    if (value1 == value2) {
                        continue;
                    }
                    int val_c1 = 0;
                    // Descending reverses the comparison result.
                    if (sortflag.Value.Equals(QuerySortType.Desc)) {
                        val_c1 = (value1 > value2) ? -1 : 1;
                    } else {
                        val_c1 = (Convert.ToDouble(obj1value) > Convert.ToDouble(obj2value)) ? 1 : -1;
                    }
                    return val_c1;
                } else {
                    string value1 = obj1value.ToString();
                    string value2 = obj2value.ToString();
                    if (value1 != value2) {
                        int val_c1 = 0;
                        if (sortflag.Value.Equals(QuerySortType.Desc)) {
                            val_c1 = String.Compare(value2, value1, StringComparison.Ordinal);
                        } else {
                            val_c1 = String.Compare(value1, value2, StringComparison.Ordinal);
                        }
                        return val_c1;
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// Unreadable fields return NoAct.
        /// </summary>
        static string GetTableString(IReadonlyTable table, int rowid, int fieldid) {
            IDataRow dataRow = table[rowid];
            if (dataRow.FieldsInfo.GetCanRead(fieldid)) {
                return dataRow.GetAsString(fieldid);
            }
            return NoAct;
        }

        /// <summary>
        /// Key fields take their value from the row key instead of the column. Key style or a field
        /// without a reference returns the raw key; otherwise the referenced table's default entity
        /// view is read without authority filtering and the matching row's caption is returned, or
        /// key|caption unless Caption style is set. A key with no entity row returns the key.
        /// Missing reference field or table raises an exception.
        /// </summary>
        string GetTableString(int rowid, int fieldid, IContext context, DataLinkEnumStyle enumStyle,
            bool iskeyField) {
            IDataRow dataRow = m_Table[rowid];
            if (dataRow.FieldsInfo.GetCanRead(fieldid)) {
                FieldDefine fieldDefine = dataRow.FieldsInfo.GetFieldDefine(fieldid);
                var defsCache = ((DefinitionsCache)Context.GetRolContext(context).Instance.CompiledCache);
                if (fieldDefine != null) {
                    if (iskeyField) {
                        DimValueSet rowDimension = new DimValueSet(m_Table.RowDimensions);
                        rowDimension.ParseString(dataRow.RowKeyData);
                        int idx = rowDimension.Dimensions.IndexOf(defsCache.DataDefinitions.GetDimensionName(fieldDefine));
                        if (idx >= 0) {
                            if (enumStyle == DataLinkEnumStyle.Key || fieldDefine.ReferField <= 0) {
                                return rowDimension[idx].ToString();
                            }

                            object objectvalue = rowDimension[idx];
                            FieldDefine notdetailField = defsCache.DataDefinitions.FindField(fieldDefine.ReferField);
                            if (notdetailField == null) {
                                throw new Exception(String.Format("关联查询没有找到关键字{0}对应的引用指标",fieldDefine.Title));
                            }
                            TableDefine tableDefine = defsCache.DataDefinitions.FindTableByCode(notdetailField.TableName);
                            if (tableDefine == null) {
                                throw new Exception(String.Format("关联查询没有找到关键字{0}对应引用指标的存储表", fieldDefine.Title));
                            }
                            IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
                            IEntityViewRuntimeController viewRuntimeController =
                                manager.GetEntityViewRuntimeController();
                            EntityViewDefine entityViewDefine =
                                viewRuntimeController.GetDefaultEntityViewByTable(tableDefine.ID);
                            // The entity table is opened per call and disposed by the using block
                            // when done.
                            IEntityQuery query = DefaultDataAccessProvider.NewEntityQuery(context);
                            query.EntityView = entityViewDefine;
                            query.LoadMode = EntityLoadMode.OnlyItem;
                            query.FilterRowByAuthority = false;
                            using (IEntityTable et = query.ExecuteReader(context)) {
                                IDataRow row = et.FindByEntityKey(Convert.ToString(objectvalue));
                                if (row != null) {
                                    return enumStyle == DataLinkEnumStyle.Caption ? row.RowCaption : (objectvalue + @"|" + row.RowCaption);
                                } else {
                                    return objectvalue.ToString();
                                }
                            }
                        }
                    }
                }
                // Non-key fields, or key fields whose dimension is not among the row dimensions,
                // return the column text.
                return dataRow.GetAsString(fieldid);
            }
            return NoAct;
        }

        /// <summary>
        /// When set, warning colours are converted for export instead of being parsed as HTML
        /// colours.
        /// </summary>
        public bool IsExportGrid {
            get;
            set;
        }

        /// <summary>
        /// Merging below requires the same number of column leaves and row levels; merging to the
        /// right requires the same number of row leaves and column levels.
        /// </summary>
        private bool CheckMergGridData(QueryData source, QueryData dest, bool isrow) {
            if (isrow)
                return source.m_Access.Cols.LeafCount == dest.m_Access.Cols.LeafCount &&
                    source.m_Access.Rows.LevelCount == dest.m_Access.Rows.LevelCount;
            else
                return source.m_Access.Rows.LeafCount == dest.m_Access.Rows.LeafCount &&
                    source.m_Access.Cols.LevelCount == dest.m_Access.Cols.LevelCount;
        }

        /// <summary>
        /// Appends the body of the source grid to the destination, leaving out the source's header
        /// rows or columns; a destination with 10 rows and a source with 8 rows and 2 column levels
        /// grows to 10+8-1-2 = 15 rows, the source body copied in from row 10.
        /// </summary>
        private void MergGridData(QueryData source, QueryData dest, bool isrowdirect) {
            if (!CheckMergGridData(source, dest, isrowdirect))
                return;

            if (isrowdirect) {
                int l = 1;
                int oldRow = dest.GridData.RowCount;
                dest.GridData.RowCount = dest.GridData.RowCount + source.GridData.RowCount - 1 - source.m_Access.Cols.LevelCount;
                dest.GridData.copyFrom(source.GridData, 1, source.m_Access.Cols.LevelCount + 1,
                    source.GridData.ColCount - 1, source.GridData.RowCount - 1,
                    l, oldRow);

            } else {
                int l = 1;
                int oldCol = dest.GridData.ColCount;
                dest.GridData.ColCount = dest.GridData.ColCount + source.GridData.ColCount - 1 - source.m_Access.Rows.LevelCount;

                dest.GridData.copyFrom(source.GridData, source.m_Access.Rows.LevelCount + 1, 1,
                    source.GridData.ColCount - 1, source.GridData.RowCount - 1,
                    oldCol, l);
            }
        }

        /// <summary>
        /// Runs the whole query for the given page. Detail blocks shown as a list either page
        /// through the data query in OnlyZB mode, filling the matrix directly, or use FillMatrix;
        /// other non-detail blocks use FillMatrix. Freshly filled non-OnlyZB results are cleaned,
        /// sorted, numbered and buffered, the grid is built, the table disposed and the buffer
        /// pushed, and the OnQuery script runs with the grid, modal id, this instance and the
        /// matrix.
        /// </summary>
        public void LoadData(IContext context, int pageIndex) {
            // Invalid nodes are removed before querying so they never get matrix slots.
            if (multiversion) { DeleteInvalidNodes(); }
            m_SessionID = Context.GetRolContext(context).SessionID;
            m_Context = context;
            entityQuery = DefaultDataAccessProvider.NewEntityQuery(m_Context);
            m_Access.PageIndex = pageIndex;
            HasLoad = true;
            // With no leaves on either side there is nothing to query, and an exception is raised.
            if (m_Access.Rows.LeafCount + m_Access.Cols.LeafCount == 0) {
                throw new Exception("没有要查询的内容");
            }
            try {
                ICommonQuery query = null;
                if (m_buffer != null) {
                    // A reused buffer's access object is switched to the current context before it
                    // runs queries.
                    m_buffer.Access.Context = m_Context;
                }
                if (m_Access.MaxDetail && m_Access.Block.ShowList) {
                    #region 查询数据

                    // Looked up before the grid is built, which locks the cells of these fields.
                    m_autoCalcFieldIds = _queryAutoCalcFieldIds(context, m_Access);

                    if (m_Access.OnlyZB) {
                        query = m_Access.GetDataQuery(m_DataAreaCode);
                        // A zero page size becomes Int32.MaxValue - 1, so all records arrive as
                        // one page.
                        if (m_Access.MaxPageRow == 0)
                            m_Access.MaxPageRow = Int32.MaxValue - 1;
                        ((CaltaFen.ROL.DataAccess.IDataQuery)query).SetPagingInfo(m_Access.MaxPageRow, m_Access.PageIndex);
                        try {
                            // Without a buffer, a load that starts past the first page runs an
                            // extra page-zero query only to learn the page count and total, then
                            // buffers the result.
                            if (m_buffer == null && m_Access.PageIndex != 0) {
                                 var q = m_Access.GetDataQuery(m_DataAreaCode);
                                ((CaltaFen.ROL.DataAccess.IDataQuery)q).SetPagingInfo(m_Access.MaxPageRow, 0); 
                                 IReadonlyTable tempTable = ((CaltaFen.ROL.DataAccess.IDataQuery)q).ExecuteReader(m_Context);
                                m_PageCount = tempTable.PageCount;
                                m_QueryCount = tempTable.TotalCount;
                                tempTable.Dispose();
                                m_buffer = new BufferData() { SessionID = Context.GetRolContext(m_Context).SessionID, Blockid = m_Access.Block.Guid, Matrix = m_matrix, Access = this.m_Access, NZeroList = this.m_NZeros, SortNo = m_SortNo, MaxPageCount = this.m_PageCount, RowDimitionKeys = this.m_RowDimensionSets, RowdimensionSet = m_RowdimensionSet, RowDimenstion = m_RowdimensionSet, CellInfos = this.m_CellInfos, AutoCalcFieldIds = m_autoCalcFieldIds, EFDCCellJudge = m_EfdcCellJudge };
                            }
                            // Runs the data query for the requested page only.
                            m_Table = ((CaltaFen.ROL.DataAccess.IDataQuery)query).ExecuteReader(m_Context);

                            #region
                            // This OnQuerying call passes the table and the block's modal id.
                            IScriptManager mgr = (IScriptManager)Context.GetRolContext(m_Context).Instance.ScriptCache;
                            object onQueryingScript = mgr.GetScriptInstance(m_Context, GetTaskId(), "OnQuerying");
                            if (onQueryingScript != null) {
                                MethodInfo method = onQueryingScript.GetType().GetMethod("OnQuerying");
                                if (method != null) {
                                    object[] param = new object[2];
                                    param[0] = m_Table;
                                    param[1] = m_Access.Block.QueryInfo.ModalId;
                                    method.Invoke(onQueryingScript, param);
                                }
                            }
                            #endregion

                            // Dimension strings are recorded in record order, so index r belongs
                            // to record r.
                            m_QueryCount = m_Table.TotalCount;
                            m_RowDimensionSets.Clear();
                            for (int r = 0; r < m_Table.Count; r++) {
                                m_RowDimensionSets.Add(m_Table[r].RowKeyData);
                            }
                            // The first page records the page count in a new buffer; later pages
                            // take it from the buffer.
                            if (m_Access.PageIndex == 0) {
                                m_PageCount = m_Table.PageCount;
                                m_buffer = new BufferData() { SessionID = Context.GetRolContext(m_Context).SessionID, Blockid = m_Access.Block.Guid, Matrix = m_matrix, Access = this.m_Access, NZeroList = this.m_NZeros, SortNo = m_SortNo, MaxPageCount = this.m_PageCount, RowDimitionKeys = this.m_RowDimensionSets, RowdimensionSet = m_RowdimensionSet, RowDimenstion = m_RowdimensionSet, CellInfos = this.m_CellInfos, AutoCalcFieldIds = m_autoCalcFieldIds, EFDCCellJudge = m_EfdcCellJudge };
                            } else {
                                if (m_buffer != null)
                                    m_PageCount = m_buffer.MaxPageCount;
                            }

                            // A page index past the last page is reset to the first page.
                            if (m_Access.PageIndex >= m_PageCount) {
                                m_Access.PageIndex = 0;
                            }
                        } catch (Exception e) {
                            // On failure the grid is still built from the static layout before the
                            // error is rethrown with a prefixed message; the finally block still
                            // disposes the table.
                            m_grid = FillDataToGrid(m_Access);
                            throw new Exception("查询出错：" + e.Message);
                        }
                        // The matrix is rebuilt from scratch for the page: in row direction
                        // columns are column leaves and rows are records, and the column-direction
                        // branch swaps them.
                        m_matrix.clear();
                        if (m_Access.PageDirect == PageDirect.RowDirect) {
                            m_matrix.ColCount = m_Access.Cols.LeafCount;
                            m_matrix.RowCount = m_Table.Count;
                            m_CellInfos.ColCount = m_matrix.ColCount;
                            m_CellInfos.RowCount = m_matrix.RowCount;
                            for (int r = m_Table.Count - 1; r >= 0; r--) {
                                for (int c = 0; c < m_Access.Cols.LeafCount; c++) {
                                    LevelNode node = m_Access.Cols.GetLeafNode(c);
                                    if (node == null)
                                        continue;
                                    int zbid = node.ZBFieldIndex;
                                    node.DataType = m_Table.FieldsInfo.GetDataType(zbid);
                                    int rowindex = r;
                                    m_matrix.setItem(c, rowindex, this.GetTableString(r, zbid, m_Context, node.EnumStyle, node.IsKeyField));
                                    CellDefine cellInfo = new CellDefine();
                                    if (node.RefField != null) {
                                        cellInfo.EnumCode = GetTableString(m_Table, r, node.RefZbIndex); ;
                                        cellInfo.EnumMean = GetTableString(m_Table, r, zbid);
                                    }
                                    cellInfo.CanWrite = m_Table[rowindex].FieldsInfo.GetCanWrite(zbid, true);
                                    if (node.FieldDefine != null && node.FieldDefine.Type == FieldType.BIG_DATA) {
                                        cellInfo.BlobFiles = (BlobFiles)m_Table[rowindex].GetValue(zbid).AsObject;
                                    }
                                    m_CellInfos.setItem(c, rowindex, cellInfo);
                                }
                            }
                        } else {
                            m_matrix.ColCount = m_Table.Count;
                            m_matrix.RowCount = m_Access.Rows.LeafCount;
                            m_CellInfos.ColCount = m_matrix.ColCount;
                            m_CellInfos.RowCount = m_matrix.RowCount;
                            for (int r = 0; r < m_Table.Count; r++) {
                                for (int c = 0; c < m_Access.Rows.LeafCount; c++) {
                                    LevelNode node = m_Access.Rows.GetLeafNode(c);
                                    if (node == null)
                                        continue;
                                    int zbid = node.ZBFieldIndex;
                                    node.DataType = m_Table.FieldsInfo.GetDataType(zbid);
                                    int colindex = r;
                                    m_matrix.setItem(colindex, c, this.GetTableString(r, zbid, m_Context, node.EnumStyle, node.IsKeyField));
                                    CellDefine cellInfo = new CellDefine();
                                    cellInfo.CanWrite = m_Table[colindex].FieldsInfo.GetCanWrite(zbid, true);
                                    if (node.RefField != null) {
                                        cellInfo.EnumCode = GetTableString(m_Table, r, node.RefZbIndex); ;
                                        cellInfo.EnumMean = GetTableString(m_Table, r, zbid);
                                    }
                                    if (node.FieldDefine != null && node.FieldDefine.Type == FieldType.BIG_DATA) {
                                        cellInfo.BlobFiles = (BlobFiles)m_Table[colindex].GetValue(zbid).AsObject;
                                    }
                                    m_CellInfos.setItem(colindex, c, cellInfo);
                                }
                            }
                        }
                        // Related blocks are appended here because this path does not pass through
                        // FillMatrix.
                        SetRelationMergBlock();
                    } else {
                        // Non-OnlyZB detail lists use the key-matching fill, which handles
                        // placeholders and detail node insertion.
                        FillMatrix(m_Context, query, m_buffer, m_Access);
                        m_PageCount = m_Access.MaxPageRow;
                    }
                    #endregion
                } else {
                    // A detail block not shown as a list leaves the matrix unfilled.
                    if (!m_Access.MaxDetail) {
                        FillMatrix(m_Context, query, m_buffer, m_Access);
                    }
                }
                // Only freshly filled data is post-processed; a buffered load already holds the
                // cleaned, sorted matrices, and OnlyZB pages skip this entirely.
                if (m_buffer == null && !m_Access.OnlyZB) {
                    if (!m_Access.Block.ShowZero) {
                        DeleteZeroNode();
                    }

                    // Sorting reorders the trees and refills the matrix, so InsertSortNo must
                    // follow it to number the final order.
                    Sort(m_Context, query);
                    InsertSortNo();
                    m_buffer = new BufferData() { SessionID = Context.GetRolContext(m_Context).SessionID, Blockid = m_Access.Block.Guid, Matrix = m_matrix, Access = this.m_Access, NZeroList = this.m_NZeros, SortNo = m_SortNo, MaxPageCount = this.m_PageCount, RowDimitionKeys = this.m_RowDimensionSets, RowdimensionSet = m_RowdimensionSet, RowDimenstion = m_RowdimensionSet, CellInfos = this.m_CellInfos, AutoCalcFieldIds = m_autoCalcFieldIds, EFDCCellJudge = m_EfdcCellJudge };

                }
                // The grid is built from the final matrices and page index.
                m_grid = FillDataToGrid(m_Access);
            } finally {
                // HasResult is taken from the table's record count, and the table is disposed
                // whether loading succeeded or not.
                if (m_Table != null) {
                    if (m_Table.Count <= 0) {
                        HasResult = false;
                    } else {
                        HasResult = true;
                    }
                    m_Table.Dispose();
                }
                // The buffer is pushed under this instance's drill index only when buffering is
                // allowed and a BufferInfo was given.
                if (m_buffer != null && m_NeedBuffer && m_bufferInfo != null) {
                    m_bufferInfo.PushBuffer(m_buffer, m_digIndex);
                }
            }
            // The OnQuery script runs after the grid exists so it can adjust the grid and the
            // matrix.
            IScriptManager scriptManager = (IScriptManager)Context.GetRolContext(m_Context).Instance.ScriptCache;
            object onQueryScript = scriptManager.GetScriptInstance(m_Context, GetTaskId(), "OnQuery");
            if (onQueryScript != null) {
                MethodInfo method = onQueryScript.GetType().GetMethod("OnQuery");
                if (method != null) {
                    object[] param = new object[4];
                    param[0] = m_grid;
                    param[1] = m_Access.Block.QueryInfo.ModalId;
                    param[2] = this;
                    param[3] = m_matrix;
                    method.Invoke(onQueryScript, param);
                }
            }
        }

        /// <summary>
        /// True when tableName appears followed or preceded by ';' in tableNames, or equals it; the
        /// match is by substring. newTableName is always set to tableNames.
        /// </summary>
        bool JudgeTableName(string tableNames, string tableName, out string newTableName) {
            newTableName = tableNames;
            if (tableNames.IndexOf(tableName + ";") >= 0) {
                newTableName = tableNames;
                return true;
            }
            if (tableNames.IndexOf(";" + tableName) >= 0) {
                newTableName = tableNames;
                return true;
            }
            if (tableName == tableNames) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Groups select items under a key of ';'-joined table names. An existing key overlapping
        /// the new name in either direction receives the item; when the combined name differs from
        /// that key, the entry is moved under it, merging into any list already there. The loop
        /// breaks right after changing the dictionary, so enumeration does not continue over the
        /// modified collection. A name overlapping no key starts a new entry.
        /// </summary>
        void AddField(Dictionary<string, List<QuerySelectItem>> fields, string tableName, QuerySelectItem field) {
            List<QuerySelectItem> sourcefield = null;
            bool tableExists = false;
            List<QuerySelectItem> newfs = null;
            foreach (var kv in fields) {
                string ptablename = "";
                newfs = null;
                if (JudgeTableName(tableName, kv.Key, out ptablename) || JudgeTableName(kv.Key, tableName, out ptablename)) {
                    sourcefield = kv.Value;
                    if (kv.Key != ptablename) {
                        if (!fields.TryGetValue(ptablename, out newfs)) {
                            fields.Add(ptablename, sourcefield);
                        }
                        if (newfs != null) {
                            sourcefield.ForEach(i => newfs.Add(i));
                        }
                        fields.Remove(kv.Key);
                    }
                    tableExists = true;
                    // Stopping at the first overlapping key means an item joins only one group.
                    break;
                }
            }
            if (tableExists) {
                if (newfs == null) {
                    sourcefield.Add(field);
                } else {
                    newfs.Add(field);
                }
            } else {
                var lst = new List<QuerySelectItem>();
                lst.Add(field);
                fields.Add(tableName, lst);
            }
        }
        /// <summary>
        /// First column drag of Field type, or null when the block has none.
        /// </summary>
        IQueryDrag GetFieldDrag(IQueryBlock block) {
            foreach (var drag in block.GetColDrags()) {
                if (drag.DragType == QueryDragType.Field) {
                    return drag;
                }
            }
            return null;
        }

        /// <summary>
        /// Splits a text block's field drag by the tables its items read. Numeric codes are field
        /// ids whose table name is looked up; other codes are expressions whose table names are
        /// joined with ';'. The first group stays in this block and each further group goes into a
        /// clone added to MergedRelatedblocks with MergeDirection "1", which SetRelationMergBlock
        /// loads and appends. Items from tables A, A and B leave the two A items here and put the B
        /// item in one related block.
        /// </summary>
        void SplitBlock(IQueryBlock block) {
            if (!_needSplitblock) return;

            var fieldDrag = GetFieldDrag(block);
            if (fieldDrag == null) {
                return;
            }
            Dictionary<string, List<QuerySelectItem>> fields = new Dictionary<string, List<QuerySelectItem>>();

            var dacahce = ((DefinitionsCache)Context.GetRolContext(m_Context).Instance.CompiledCache);
            foreach (var field1 in fieldDrag.SelectItems) {
                var code = field1.Code;
                int fieldId;
                if (int.TryParse(code, out fieldId)) {
                    var fieldDefine = dacahce.DataDefinitions.GetField(fieldId);
                    if (fieldDefine != null) {
                        AddField(fields, fieldDefine.TableName, field1);
                    }
                } else {
                    var sql = new DataAssistImpl(m_Context);

                    // An item without its own task id uses the block's first task id.
                    var tables = sql.GetExpressionTableNames(field1.TaskId == 0 ? block.QueryInfo.TaskIds[0] : field1.TaskId, code);
                    string tableNames = "";
                    string ptablename = "";
                    foreach (var table in tables) {
                        ptablename = tableNames;
                        if (!JudgeTableName(tableNames, table, out ptablename)) {
                            tableNames = string.IsNullOrEmpty(tableNames) ? table : tableNames + ";" + table;
                        }
                    }
                    AddField(fields, tableNames, field1);
                }
            }
            int i = 0;
            // Cloned before the field drag is reassigned, so every extra block starts from the
            // original select items before its own list replaces them.
            var rlt = block.Clone();
            foreach (var drag in fields.Values) {
                if (i == 0) {
                    fieldDrag.SelectItems = new QuerySelectItem[drag.Count];
                    for (int t = 0; t < drag.Count; t++)
                        fieldDrag.SelectItems[t] = drag[t];
                } else {
                    var newblock = rlt.Clone();
                    var dragx = GetFieldDrag(newblock);
                    dragx.SelectItems = new QuerySelectItem[drag.Count];
                    for (int t = 0; t < drag.Count; t++)
                        dragx.SelectItems[t] = drag[t];
                    newblock.MergeDirection = "1";
                    block.MergedRelatedblocks.Add(newblock);
                }
                i++;
            }

        }
        /// <summary>
        /// Cleared for related-block children so they neither split nor load related blocks again.
        /// </summary>
        private bool _needSplitblock = true;

        /// <summary>
        /// Used only for related-block children, which pass needSplitBlock false.
        /// </summary>
        private QueryData(IContext context, string dataAreaCode, IQueryBlock block, int maxpageRow,
            int pageIndex, int digIndex, BufferInfo bufferInfo, bool needSplitBlock)  {
            _needSplitblock = needSplitBlock;
            init(context, dataAreaCode, block, maxpageRow, pageIndex, digIndex, bufferInfo);
        }

        /// <summary>
        /// Sets the context before SplitBlock needs it, and splits a text block before the access
        /// object is built, so the access sees the reduced select list. A buffer for the drill
        /// index supplies its access object; otherwise a new QueryAccess is built. Page size
        /// defaults to 1000 when not positive.
        /// </summary>
        private void init(IContext context, string dataAreaCode, IQueryBlock block, int maxpageRow,
            int pageIndex, int digIndex, BufferInfo bufferInfo) {
            m_SessionID = Context.GetRolContext(context).SessionID;
            m_Context = context;
            m_DataAreaCode = dataAreaCode;
            m_bufferInfo = bufferInfo;
            if (block.BlockType == "text") {
                SplitBlock(block);
            }
            if (bufferInfo != null) {
                m_buffer = m_bufferInfo.GetBuffer(digIndex);
            }
            m_digIndex = digIndex;
            if (m_buffer != null) {
                m_Access = m_buffer.Access;
            }
            if (m_Access == null) {
                m_Access = new QueryAccess(m_Context, block, maxpageRow, pageIndex);
            }

            if (m_Access.Rows.LeafCount + m_Access.Cols.LeafCount > 100000) {
                m_NeedBuffer = false;
            } else
                m_NeedBuffer = true;


            if (maxpageRow <= 0)
                maxpageRow = 1000;
            m_Access.MaxPageRow = maxpageRow;
            m_Access.PageIndex = pageIndex;
            m_Access.Context = m_Context;
            m_Access.DataAreaCode = dataAreaCode;
            HasLoad = false;
        }
        /// <summary>
        /// Splitting stays enabled for instances built through this constructor.
        /// </summary>
        internal QueryData(IContext context, string dataAreaCode, IQueryBlock block, int maxpageRow,
                int pageIndex, int digIndex, BufferInfo bufferInfo) {
            init(context, dataAreaCode, block, maxpageRow, pageIndex, digIndex, bufferInfo);
        }

        /// <summary>
        /// Only when the access reports a sort level and at least one sort item resolved to
        /// columns. The paging side's tree is reordered using Compare, and FillMatrix is run again
        /// without buffer so the matrix follows the new leaf order, which re-executes the query.
        /// </summary>
        private void Sort(IContext context, ICommonQuery query) {
            int cl = m_Access.GetSortLevel();
            if (cl != -1) {
                initSort();
                if (sortflags.Count > 0) {
                    if (m_Access.PageDirect == PageDirect.RowDirect) {
                        m_Access.Rows.Sort(cl, true, this);
                    } else {
                        m_Access.Cols.Sort(cl, true, this);
                    }
                    FillMatrix(context, query, null, m_Access);
                }
            }
        }

        /// <summary>
        /// Empty input yields ""; otherwise the input is parsed for the field type and formatted
        /// with the current user's format, and on any failure the input is returned unchanged.
        /// </summary>
        public string FormatNumber(string input, int len, FieldType fieldType) {
            string result = input;
            if (result == null || result == "") {
                return "";
            }
            try {
                DataFormat df = new DataFormat(Context.GetRolContext(m_Context).UserID);
                AbstractData data = ParseAbstractData(input, fieldType);
                result = df.FormatData(data);

            } catch {
            }
            return result;
        }
        /// <summary>
        /// Keeps the first len characters, rounding the last kept digit up when the next character
        /// is 5 to 9; "12789" with len 2 gives "13", "12345" gives "12". Shorter input is padded
        /// with zeros ("1" with len 3 gives "100"), len 0 returns the first character, and a
        /// negative len counts as 0.
        /// </summary>
        public static string GetDecimal(string input, int len) {
            if (len < 0) {
                len = 0;
            }
            if (input.Length <= len) {
                return input.PadRight(len, '0'); ;
            }
            if (len > 0) {
                if (Regex.IsMatch(input[len].ToString(), "[5-9]")) {
                    return (Convert.ToInt32(input.Substring(0, len)) + 1).ToString().PadLeft(len, '0');
                }
            }
            if (len == 0) {
                return input.Substring(0, 1);
            }
            return input.Substring(0, len);
        }

        /// <summary>
        /// True when any drag is not a field drag, i.e. the side groups by something.
        /// </summary>
        bool has_group(List<QueryDragDefine> dragDefines) {
            foreach (var drag in dragDefines) {
                if (drag.DragType != QueryDragType.Field) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes rows and columns with no non-zero flag, unless their leaf is a field, sequence
        /// or sort node. Rows are checked in row direction or when row drags group data, columns
        /// likewise. Scanning from the last index down keeps the indices still to be checked valid
        /// after each delete.
        /// </summary>
        private void DeleteZeroNode() {
            List<LevelNode> dr = new List<LevelNode>();
            List<LevelNode> dc = new List<LevelNode>();
            // Rows are only removed when they are the record side or come from a grouping drag.
            bool rowNzZbGroup = m_Access.PageDirect == PageDirect.RowDirect || has_group(m_Access.Block.GetRowDrags());
            bool colNzZbGroup = m_Access.PageDirect == PageDirect.ColDirect || has_group(m_Access.Block.GetColDrags());
            if (rowNzZbGroup) {
                for (int i = m_NZeros.RowCount - 1; i >= 0; i--) {

                    bool opbool = false;
                    for (int j = m_NZeros.ColCount - 1; j >= 0; j--) {
                        bool value = m_NZeros.getItem(j, i);
                        if (value) {
                            opbool = true;
                            break;
                        }
                    }
                    if (!opbool) {
                        LevelNode node = m_Access.Rows.GetLeafNode(i);
                        if (node != null && node.NodeType != NodeType.Field && node.NodeType != NodeType.Seq && node.NodeType != NodeType.Sort) {
                            dr.Add(node);
                            m_matrix.deleteRow(i);
                            m_NZeros.deleteRow(i);
                            // Cell infos and dimension strings run along the paging direction
                            // only, so they are trimmed only for rows in row direction.
                            if (m_Access.MaxDetail && m_Access.PageDirect == Query.DataAccess.Common.PageDirect.RowDirect) {
                                m_CellInfos.deleteRow(i);
                                m_RowDimensionSets.RemoveAt(i);
                            }
                        }
                    }
                }
            }
            if (colNzZbGroup) {
                for (int k = m_NZeros.ColCount - 1; k >= 0; k--) {
                    bool opbool = false;
                    for (int j = m_NZeros.RowCount - 1; j >= 0; j--) {
                        bool value = m_NZeros.getItem(k, j);
                        if (value) {
                            opbool = true;
                            break;
                        }
                    }
                    if (!opbool) {
                        LevelNode node = m_Access.Cols.GetLeafNode(k);
                        if (node != null && node.NodeType != NodeType.Field && node.NodeType != NodeType.Seq && node.NodeType != NodeType.Sort) {
                            dc.Add(node);
                            m_matrix.deleteCol(k);
                            m_NZeros.deleteCol(k);
                            if (m_Access.MaxDetail && m_Access.PageDirect == Query.DataAccess.Common.PageDirect.ColDirect) {
                                m_CellInfos.deleteCol(k);
                                m_RowDimensionSets.RemoveAt(k);
                            }
                        }
                    }
                }
            }


            // Tree nodes are removed only after all matrix deletions, and the row nodes are kept
            // when the block is column-directed and the matrix ended empty.
            bool dodel = m_Access.PageDirect != PageDirect.ColDirect || m_matrix.ColCount + m_matrix.RowCount != 0;
            if (dodel) {
                if (rowNzZbGroup) {
                    foreach (LevelNode d in dr) {
                        d.ParentNode.DeleteChild(d.Name);
                    }
                }
            }

            bool doColDel = m_Access.PageDirect != PageDirect.RowDirect || m_matrix.RowCount + m_matrix.ColCount != 0;
            if (doColDel) {
                if (colNzZbGroup) {
                    foreach (LevelNode d in dc) {
                        d.ParentNode.DeleteChild(d.Name);
                    }
                }
            }
            // Both trees renumber their nodes so leaf indices match the trimmed matrices.
            m_Access.Cols.NodeChanaged();
            m_Access.Rows.NodeChanaged();
        }

        /// <summary>
        /// True when the field's table supports dated versions, or when the table's first business
        /// key field refers to a field whose table does. A null field or unknown table gives false.
        /// </summary>
        private bool SupportDatedVersion(FieldDefine fd) {
            if (fd != null) {
                var cache = (DefinitionsCache)Context.GetRolContext(m_Context).Instance.CompiledCache;
                TableDefine tableDefine = cache.DataDefinitions.FindTableByTableName(fd.TableName);
                if (tableDefine != null) {
                    if (tableDefine.SupportDatedVersion)
                        return true;
                    else {
                        FieldDefine bizField;
                        FieldDefine oldField = null;
                        TableDefine oldTable = null;
                        int fieldId = tableDefine.BizKeyFieldsID[0];
                        IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
                        IDataDefinitionsRuntimeController controller = manager.GetRuntimeController();
                        bizField = controller.QueryFieldDefine(fieldId);
                        if (bizField.ReferField > 0) {
                            oldField = controller.QueryFieldDefine(bizField.ReferField);
                            oldTable = controller.QueryTableDefine(oldField.OwnerTableID);
                        }
                        if (oldTable != null) {
                            if (oldTable.SupportDatedVersion)
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// For every level whose field supports dated versions and has a view id, the node field
        /// names are collected into one set per level and a validity helper is built per view. Each
        /// non-sum leaf is then checked on each such level for the given period, or, when none is
        /// given, for the leaf's own value on the period level; invalid fixed and zb leaves are
        /// removed and the tree renumbered.
        /// </summary>
        private void DeleteInvalidNode(DummyLevels levels, string period) {

            List<LevelNode> list = levels.GetLeafLevelNodes();
            if (list == null) {
                return;
            }
            List<LevelNode> invalidNodes = new List<LevelNode>();
            List<HashSet<string>> allFileds = new List<HashSet<string>>();
            DummyLevel periodLevel = null;

            // A set is created for each non-period level that supports dated versions and has a
            // view id; the following loops fill and read the sets in the same level order.
            for (int j = 0; j < levels.LevelCount; j++) {
                DummyLevel level = levels.GetLevel(j);
                // 维度中，包含时期维度
                if (level.isPeriod) {
                    periodLevel = levels.GetLevel(j);
                } else {
                    if (SupportDatedVersion(level.FieldDefine) && level.ViewId != 0) {
                        HashSet<string> hashset = new HashSet<string>();
                        allFileds.Add(hashset);
                    }
                }
            }
            int fieldSetIndex = 0;
            for (int j = 0; j < levels.LevelCount; j++) {
                DummyLevel level = levels.GetLevel(j);
                if (SupportDatedVersion(level.FieldDefine)) {
                    List<LevelNode> nodes = level.GetLevelNodes();
                    if (level.ViewId != 0) {
                        foreach (LevelNode node in nodes) {
                            var fieldstr = node.FieldName;
                            HashSet<string> hashset = allFileds[fieldSetIndex];
                            hashset.Add(fieldstr);
                        }
                        fieldSetIndex++;
                    }
                }

            }
            // Dictionary.Add throws if two levels share a view id.
            Dictionary<int, EntityValidityHelper> helpers = new Dictionary<int, EntityValidityHelper>();
            fieldSetIndex = 0;
            for (int j = 0; j < levels.LevelCount; j++) {
                DummyLevel level = levels.GetLevel(j);
                if (SupportDatedVersion(level.FieldDefine)) {

                    int viewid = level.ViewId;
                    if (level.ViewId != 0) {
                        HashSet<string> hashset = allFileds[fieldSetIndex];
                        helpers.Add(viewid, new EntityValidityHelper(viewid, hashset.ToList(), m_DataAreaCode, m_Context));
                        fieldSetIndex++;
                    }
                }
            }
            foreach (LevelNode node in list) {
                if (!node.isSum) {
                    for (int j = 0; j < levels.LevelCount; j++) {
                        DummyLevel level = levels.GetLevel(j);
                        if (SupportDatedVersion(level.FieldDefine)) {
                            int viewid = level.ViewId;
                            if (level.ViewId != 0) {
                                var helper = helpers[viewid];
                                var nodePeriod = period;
                                // Without a condition period, each leaf is checked for its own
                                // period node.
                                if (nodePeriod == null && periodLevel != null) {
                                    nodePeriod = periodLevel.GetNode(node).FieldName;
                                }
                                bool valid = helper.IsValid(level.GetNode(node).FieldName, nodePeriod, m_Access.Block.QueryInfo.TaskIds[0]);
                                if (!valid) {
                                    if (node.NodeType == NodeType.Fixed || node.NodeType == NodeType.Zb) {
                                        invalidNodes.Add(node);
                                    }
                                }
                            }
                        }
                    }

                }
            }
            // Nodes are removed after the scan so the leaf list is not changed while it is walked.
            foreach (LevelNode node in invalidNodes) {
                node.ParentNode.DeleteChild(node.Name);
            }

            levels.NodeChanaged();


        }
        /// <summary>
        /// A condition period filters both sides; each side with a period level is additionally
        /// checked per leaf.
        /// </summary>
        private void DeleteInvalidNodes() {
            if (m_Access.HasConditionPeriod) {
                DeleteInvalidNode(m_Access.Rows, m_Access.SelectConditionPeriod);
                DeleteInvalidNode(m_Access.Cols, m_Access.SelectConditionPeriod);
            }
            if (m_Access.Rows.HasPeriodLevel) {
                DeleteInvalidNode(m_Access.Rows, null);
            }
            if (m_Access.Cols.HasPeriodLevel) {
                DeleteInvalidNode(m_Access.Cols, null);
            }
        }

        /// <summary>
        /// Returns the index of the first matching dimension string, or -1.
        /// </summary>
        private int GetDimensionId(string key) {
            for (int i = 0; i < m_RowDimensionSets.Count; i++) {
                if (m_RowDimensionSets[i].Equals(key)) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Builds the display grid: only grid blocks and HTML or text link blocks get one, and
        /// children of merged blocks get none. The static layout supplies headers; body cells start
        /// after Rows.LevelCount + 1 columns and Cols.LevelCount + 1 rows. Each body cell is filled
        /// from the matrix, formatted, coloured by node type, widened to fit, given its cell
        /// format, and in detail mode marked editable or locked with its CellDefine.
        /// </summary>
        public GridData FillDataToGrid(QueryAccess access) {
            if (m_Access.Block.BlockType != "grid" && m_Access.Block.RelationType != BlockRelationType.HtmlLink && m_Access.Block.RelationType != BlockRelationType.TxtLink) {
                return null;
            }
            if (!m_needLoadGrid) {
                return null;
            }
            QueryRowColNum rowcoNum = new QueryRowColNum(access.Block);

            m_CellDefines.Clear();

            QueryGridData g = new QueryGridData();
            g.OnlyRead = true;
            //行列定位
            int curRow = 0;
            int curCol = 0;
            // The previously current cell is found again by its dimension string, moving to its
            // page.
            if (m_CurCellDefine != null) {
                string key = m_CurCellDefine.DimisionKey;
                int id = GetDimensionId(key);
                if (id >= 0) {
                    // With 50 rows per page, dimension index 130 selects page 2 and position 30 on
                    // it.
                    m_Access.PageIndex = id / m_Access.MaxPageRow;
                    curRow = m_Access.PageDirect == PageDirect.ColDirect ? m_CurCellDefine.Row :
                        id % m_Access.MaxPageRow;
                    curCol = m_Access.PageDirect == PageDirect.RowDirect ? m_CurCellDefine.Col :
                        id % m_Access.MaxPageRow;
                }
            }

            GridData gridData = g.MakeStaicGrid(access.Block, access);
            if (m_Access.Block.ShowList) {
                // An empty matrix returns the layout without a body.
                if (m_matrix.RowCount == 0 || m_matrix.ColCount == 0) {
                    return gridData;
                }
                // OnlyZB pages are sized to the fetched records and then capped by ViewRowCount;
                // with one column level, page 1 of 50, 50 records and a limit of 70, 50+52-2 = 100
                // exceeds 70, so the body is cut to 70-50 = 20 rows.
                if (m_Access.MaxDetail && m_Access.OnlyZB) {
                    if (m_Access.PageDirect == PageDirect.RowDirect) {
                        gridData.RowCount = m_Access.Cols.LevelCount + 1 + m_matrix.RowCount;
                    } else {
                        gridData.ColCount = m_Access.Rows.LevelCount + 1 + m_matrix.ColCount;
                    }
                    if (m_Access.Block.ViewRowCount > 0) {
                        if (m_Access.PageDirect == PageDirect.RowDirect) {
                            if (m_Access.PageIndex * m_Access.MaxPageRow + gridData.RowCount - m_Access.Cols.LevelCount - 1 > m_Access.Block.ViewRowCount) {
                                gridData.RowCount = m_Access.Cols.LevelCount + 1 + m_Access.Block.ViewRowCount - m_Access.PageIndex * m_Access.MaxPageRow;
                            }
                        } else {
                            if (m_Access.PageIndex * m_Access.MaxPageRow + gridData.ColCount - m_Access.Rows.LevelCount - 1 > m_Access.Block.ViewRowCount) {
                                gridData.ColCount = m_Access.Rows.LevelCount + 1 + m_Access.Block.ViewRowCount - m_Access.PageIndex * m_Access.MaxPageRow;
                            }
                        }
                    }
                } else {
                    // The last page is shortened to the remaining matrix entries; 120 rows with 50
                    // per page on page 2 keep 20 body rows.
                    if (m_Access.PageDirect == PageDirect.RowDirect) {
                        if (m_Access.PageIndex * m_Access.MaxPageRow + gridData.RowCount - m_Access.Cols.LevelCount - 1 > m_matrix.RowCount) {
                            gridData.RowCount = m_Access.Cols.LevelCount + 1 + m_matrix.RowCount - m_Access.PageIndex * m_Access.MaxPageRow;
                        }
                    } else {
                        if (m_Access.PageIndex * m_Access.MaxPageRow + gridData.ColCount - m_Access.Rows.LevelCount - 1 > m_matrix.ColCount) {
                            gridData.ColCount = m_Access.Rows.LevelCount + 1 + m_matrix.ColCount - m_Access.PageIndex * m_Access.MaxPageRow;
                        }
                    }
                }
                g.ColWidths.ColCount = gridData.ColCount;
                g.ColWidthsAdjust.ColCount = gridData.ColCount;
                // Grid positions are converted to matrix indices, adding the page offset along the
                // paging direction except in OnlyZB mode, where the matrix holds only the page.
                for (int c = m_Access.Rows.LevelCount + 1; c < gridData.ColCount; c++) {
                    for (int r = m_Access.Cols.LevelCount + 1; r < gridData.RowCount; r++) {
                        bool canEdit = false;
                        bool edited = false;

                        int colind = c - m_Access.Rows.LevelCount - 1;
                        int rowind = r - m_Access.Cols.LevelCount - 1;
                        if (!m_Access.OnlyZB) {
                            if (m_Access.PageDirect == PageDirect.RowDirect)
                                rowind = m_Access.PageIndex * m_Access.MaxPageRow + rowind;
                            else
                                colind = m_Access.PageIndex * m_Access.MaxPageRow + colind;
                        }
                        LevelNode colNode = m_Access.Cols.GetLeafNode(colind);
                        LevelNode rowNode = m_Access.Rows.GetLeafNode(rowind);
                        string cell = m_matrix.getItem(colind, rowind);
                        if (cell == null) {
                            cell = "";
                        }
                        GridCell gcell = gridData.getCell(c, r);
                        gcell.FitFontSize = true;
                        FieldType fieldtype = FieldType.STRING;
                        FieldDefine fieldDefine = null;
                        bool opexp = false;
                        bool hasrow = true;
                        LevelNode orignalNode = null;
                        // The leaf crossing the record direction defines the cell: in row
                        // direction the column leaf gives the type and field. Numeric types are
                        // marked editable; expression leaves or JECS values other than 0 and 1 are
                        // coloured as calculated and carry no field definition.
                        if (m_Access.PageDirect == PageDirect.RowDirect) {
                            if (colNode != null) {
                                fieldtype = colNode.DataType;
                                if (!colNode.isExp) {
                                    if (colNode.JECS == 1 || colNode.JECS == 0)
                                        fieldDefine = colNode.FieldDefine;
                                }
                                orignalNode = colNode;
                                if (fieldtype == FieldType.CURRENCY || fieldtype == FieldType.FLOAT ||
                                    fieldtype == FieldType.INTEGER) {
                                    canEdit = true;
                                }
                                if (colNode.isExp || (colNode.JECS != 0 && colNode.JECS != 1)) {
                                    opexp = true;
                                }
                            }

                        } else {
                            if (rowNode != null) {
                                fieldtype = rowNode.DataType;
                                if (!rowNode.isExp) {
                                    if (rowNode.JECS == 1 || rowNode.JECS == 0)
                                        fieldDefine = rowNode.FieldDefine;
                                }
                                orignalNode = rowNode;
                                if (fieldtype == FieldType.CURRENCY || fieldtype == FieldType.FLOAT ||
                                    fieldtype == FieldType.INTEGER) {
                                    canEdit = true;
                                }
                                if (rowNode.isExp || (rowNode.JECS != 0 && rowNode.JECS != 1)) {
                                    opexp = true;
                                }
                            }
                        }
                        if (colNode != null) {

                            // Row-number and sequence columns show numbers from QueryRowColNum:
                            // absolute record positions in OnlyZB mode, otherwise the row leaf's
                            // numbering, counting sums when the numbering includes them. A
                            // negative number leaves the cell empty.
                            if (colNode.NodeType == NodeType.Seq || colNode.NodeType == NodeType.Field) {
                                int rowRind = rowind + 1;
                                if (m_Access.OnlyZB) {
                                    rowRind = rowRind + m_Access.PageIndex * m_Access.MaxPageRow;
                                    if (colNode.NodeType == NodeType.Field) {
                                        cell = rowcoNum.GetRowNum(rowRind);
                                    } else if (colNode.NodeType == NodeType.Seq) {
                                        cell = rowcoNum.GetColNum(rowRind);
                                    }
                                    fieldtype = FieldType.STRING;
                                } else {
                                    if (rowNode != null && rowNode.NodeType != NodeType.Field && rowNode.NodeType != NodeType.Seq) {
                                        fieldtype = FieldType.STRING;
                                        if (rowcoNum.RowNumHasSum)
                                            rowRind = rowNode.NodeNoEx;
                                        else
                                            rowRind = rowNode.NodeNo;
                                        if (rowRind >= 0) {
                                            if (colNode.NodeType == NodeType.Field) {
                                                cell = rowcoNum.GetRowNum(rowRind);
                                            } else if (colNode.NodeType == NodeType.Seq) {
                                                cell = rowcoNum.GetColNum(rowRind);
                                            }
                                        } else {
                                            cell = "";
                                        }
                                    }
                                }
                            }
                            // Where a sum or sort row crosses a numbering column, a "-1" is
                            // blanked; crossing a non-numeric column it is blanked entirely.
                            if (rowNode != null) {
                                if (rowNode.NodeType == NodeType.Sum || rowNode.NodeType == NodeType.Sort) {
                                    if (colNode != null) {
                                        if (colNode.NodeType == NodeType.Field || rowNode.NodeType == NodeType.Sort || colNode.NodeType == NodeType.Seq) {
                                            if (cell == "-1")
                                                cell = "";
                                        } else if (fieldtype != FieldType.CURRENCY && fieldtype != FieldType.FLOAT && fieldtype != FieldType.INTEGER)
                                            cell = "";
                                    }
                                }
                            }
                        }
                        if (rowNode != null) {
                            if (rowNode.NodeType == NodeType.Field || rowNode.NodeType == NodeType.Seq) {
                                int colRind = colind + 1;
                                if (m_Access.OnlyZB) {
                                    colRind = colRind + m_Access.PageIndex * m_Access.MaxPageRow;
                                    if (rowNode.NodeType == NodeType.Field) {
                                        cell = rowcoNum.GetRowNum(colRind);
                                    }
                                    if (rowNode.NodeType == NodeType.Seq) {
                                        cell = rowcoNum.GetColNum(colRind);
                                    }
                                    fieldtype = FieldType.STRING;
                                } else {
                                    if (colNode != null && colNode.NodeType != NodeType.Field && colNode.NodeType != NodeType.Seq) {
                                        if (rowcoNum.ColNumHasSum)
                                            colRind = colNode.NodeNoEx;
                                        else
                                            colRind = colNode.NodeNo;
                                        if (colRind >= 0) {
                                            if (rowNode.NodeType == NodeType.Field) {
                                                cell = rowcoNum.GetRowNum(colRind);
                                            }
                                            if (rowNode.NodeType == NodeType.Seq) {
                                                cell = rowcoNum.GetColNum(colRind);
                                            }
                                        } else {
                                            cell = "";
                                        }
                                        fieldtype = FieldType.STRING;
                                    }
                                }
                            }
                            if (colNode != null) {
                                if (colNode.NodeType == NodeType.Sum || colNode.NodeType == NodeType.Sort) {
                                    if (rowNode != null) {
                                        if (rowNode.NodeType == NodeType.Field || rowNode.NodeType == NodeType.Seq || colNode.NodeType == NodeType.Sort) {
                                            if (cell == "-1")
                                                cell = "";
                                        } else if (fieldtype != FieldType.CURRENCY && fieldtype != FieldType.FLOAT && fieldtype != FieldType.INTEGER)
                                            cell = "";
                                    }
                                }
                            }
                        }
                        // Numbering and sort cells are centred, coloured as row numbers and never
                        // editable, and hasrow is cleared so the calculated colouring below skips
                        // them.
                        if ((colNode != null && colNode.NodeType == NodeType.Sort) ||
                            (rowNode != null && rowNode.NodeType == NodeType.Sort) ||
                            ((colNode != null && (colNode.NodeType == NodeType.Field || colNode.NodeType == NodeType.Seq)) ||
                            (rowNode != null && (rowNode.NodeType == NodeType.Field || rowNode.NodeType == NodeType.Seq)))) {
                            gcell.HorzAlign = com.miletra.grid.TextAlignments.Center;
                            gcell.BackColor = SystemOptionConst.TColorToInt(SystemOptionConst.Color_RowNumber);
                            canEdit = false;
                            hasrow = false;
                        }
                        LevelNode node = null;
                        // Editable numeric cells are formatted with the leaf's decimals, which are
                        // also stored in DataFlag.
                        if (canEdit && cell != NoAct) {
                            int dotLen = 0;
                            if (m_Access.PageDirect == PageDirect.RowDirect) {
                                node = m_Access.Cols.GetLeafNode(colind);
                                if (node != null) {
                                    dotLen = node.DotNum;
                                }
                            }
                            else {
                                node = m_Access.Rows.GetLeafNode(rowind);
                                if (node != null) {
                                    dotLen = node.DotNum;
                                }

                            }
                            gcell.DataFlag = dotLen;
                            gridData.setCellData(c, r, FormatNumber(cell, dotLen, node.DataType));
                        } else {
                            gridData.setCellData(c, r, cell);
                        }
                        // Numeric cells are right-aligned and get bit 0x8000 set in DataProperty,
                        // as the total cells in SetSumRow do.
                        if (canEdit) {
                            gcell.HorzAlign = com.miletra.grid.TextAlignments.Back;
                            gcell.DataProperty = gcell.DataProperty | 0x8000;
                        }
                        // A cell where a sum node crosses a data, fixed or sum node is a computed
                        // subtotal and is coloured as calculated.
                        if (m_Access.PageDirect == PageDirect.RowDirect) {
                            if (rowNode != null) {
                                edited = rowNode.NodeType == NodeType.Sum && colNode != null &&
                                    (colNode.NodeType == NodeType.Zb || colNode.NodeType == NodeType.Fixed || colNode.NodeType == NodeType.Sum);
                            }
                            if (!edited && colNode != null) {
                                edited = colNode.NodeType == NodeType.Sum && rowNode != null &&
                                    (rowNode.NodeType == NodeType.Zb || rowNode.NodeType == NodeType.Fixed || rowNode.NodeType == NodeType.Sum);
                            }
                        } else {
                            if (colNode != null) {
                                edited = colNode.NodeType == NodeType.Sum && rowNode != null &&
                                    (rowNode.NodeType == NodeType.Zb || rowNode.NodeType == NodeType.Fixed || rowNode.NodeType == NodeType.Sum);
                            }
                            if (!edited && rowNode != null) {
                                edited = rowNode.NodeType == NodeType.Sum && colNode != null &&
                                    (colNode.NodeType == NodeType.Zb || colNode.NodeType == NodeType.Fixed || colNode.NodeType == NodeType.Sum);
                            }
                        }
                        if (edited) {

                            gcell.BackColor = SystemOptionConst.TColorToInt(SystemOptionConst.Color_AutoCalc);
                        }
                        gcell.FontColor = 0;
                        string fontName = gcell.FontName;
                        int fontSize = gcell.FontSize;
                        FontStyle fs;
                        if (gcell.FontBold) {
                            fs = FontStyle.Bold;
                        } else {
                            fs = FontStyle.Regular;
                        }
                        // The column widens to the widest text measured so far, unless a cell
                        // format has already fixed its width.
                        int textWidth = -1;
                        if (!string.IsNullOrEmpty(gcell.CellData))
                            textWidth = g.GetStringWidth(fontName, fontSize, fs, gcell.CellData);
                        if (!g.ColWidthsAdjust.getItem(c, 0) && textWidth >= g.ColWidths.getItem(c, 0) && g.ColWidths.getItem(c, 0) >= 0 && textWidth > gcell.ColWidth) {
                            gridData.setColWidths(c, textWidth);
                            g.ColWidths.setItem(c, 0, textWidth);
                        }
                        // A format stored under the cell's name overrides the defaults, and a
                        // differing width fixes the column width for later cells.
                        string cellName = GetName(c, r);
                        QueryGridCell2 cellFormat = access.Block.GetGridCell(cellName);
                        if (cellFormat != null) {
                            cellFormat.OutGridCell(gcell);
                            if (gcell.ColWidth != g.ColWidths.getItem(c, 0)) {
                                g.ColWidthsAdjust.setItem(c, 0, true);
                                g.ColWidths.setItem(c, 0, gcell.ColWidth);
                            }
                        }
                        // Cells start read-only; only the detail branch below can open them for
                        // editing.
                        gcell.CanModify = false;
                        if (opexp && hasrow) {
                            if (hasrow) {
                                if (hasrow) {
                                    gcell.BackColor = SystemOptionConst.TColorToInt(SystemOptionConst.Color_AutoCalc);
                                }
                            }
                        }
                        // Detail cells with a field get a CellDefine, reused from m_CellInfos or
                        // created there, and start with update status and the stored write
                        // permission. A position without a dimension string is a new row: its
                        // dimensions come from GetDimension, the status becomes add, and it is
                        // editable only when those dimensions equal the result's row dimensions.
                        if (m_Access.MaxDetail) {
                            if (fieldDefine != null) {
                                string defineStr = m_Access.PageDirect == PageDirect.RowDirect ? m_RowDimensionSets[rowind] : m_RowDimensionSets[colind];
                                CellDefine cellInfo = m_CellInfos.getItem(colind, rowind);
                                if (cellInfo != null) {
                                    gcell.CanModify = cellInfo.CanWrite;
                                } else {
                                    cellInfo = new CellDefine();
                                    m_CellInfos.setItem(colind, rowind, cellInfo);
                                }
                                CellDefine defineCell = cellInfo;
                                defineCell.CellStatus = QueryCellStatus.StUpdate;
                                NameValueSet nv = new NameValueSet();
                                if (string.IsNullOrEmpty(defineStr)) {
                                    defineStr = GetDimension(c, r);
                                    gcell.CanModify = true;
                                    defineCell.CellStatus = QueryCellStatus.StAdd;
                                    nv.ParseString(defineStr);
                                    if (!nv.GetDimensions().Equals(m_RowdimensionSet)) {
                                        gcell.CanModify = false;
                                    }
                                } else {
                                    nv.ParseString(defineStr);
                                }

                                if (string.IsNullOrEmpty(defineStr)) {
                                    gcell.CanModify = false;
                                }
                                // Key fields are never editable, since they identify the row.
                                if ((Context.GetRolContext(m_Context).Instance.CompiledCache as DefinitionsCache).DataDefinitions.IsKeyField(fieldDefine)) {
                                    gcell.CanModify = false;
                                    if (hasrow) {
                                        if (hasrow) {
                                            gcell.BackColor = SystemOptionConst.TColorToInt(SystemOptionConst.Color_AutoCalc);
                                        }
                                    }
                                }
                                this._initCellStyle(gcell, fieldDefine);
                                defineCell.DimisionKey = defineStr;
                                defineCell.FieldDefine = fieldDefine;
                                defineCell.Row = r;
                                defineCell.Col = c;
                                // Fields written by auto-executing formulas are locked and
                                // coloured as calculated.
                                if (m_autoCalcFieldIds != null && m_autoCalcFieldIds.IndexOf(fieldDefine.ID) >= 0) {
                                    gcell.CanModify = false;
                                    if (hasrow) {
                                        if (hasrow) {
                                            gcell.BackColor = SystemOptionConst.TColorToInt(SystemOptionConst.Color_AutoCalc);
                                        }
                                    }
                                }

                                if (m_EfdcCellJudge != null)
                                {
                                    int taskid = access.Block.QueryInfo.TaskIds[0];
                                    string dataArea = access.Block.QueryInfo.DataArea;
                                    NameValueSet nSet = new NameValueSet();
                                    nSet.ParseString(defineStr);
                                    // The check runs only when the period dimension is found after
                                    // the first position; the first entry is then taken as the
                                    // other dimension value.
                                    int keyIndex = nSet.IndexOfName("时期");
                                    if (keyIndex > 0)
                                    {
                                        string period = keyIndex >= 0 ? nSet[keyIndex].ToString() : null;
                                        string dim = keyIndex >= 0 ? keyIndex == 0 ? nSet[1].ToString() : nSet[0].ToString() : nSet[0].ToString();
                                        bool isEfdcField = m_EfdcCellJudge.IsEfdcField(taskid, period, dataArea, dim, fieldDefine.ID);
                                        if (isEfdcField)
                                        {
                                            gcell.BackColor = SystemOptionConst.TColorToInt(CheckSysOption.EfdcColor);
                                            if (!EfdcSysOption.EfdcCellAllEdit)
                                                defineCell.CanWrite = false;
                                        }
                                    }

                                }

                                // The callback sees cells that are still editable and may lock
                                // them; its decision becomes the cell's write permission.
                                if (SetCell != null && gcell.CanModify && CanEdit) {
                                    this.SetCell(defineCell, gcell);
                                    defineCell.CanWrite = gcell.CanModify;
                                }
                                // Cells that stay editable are collected for saving and
                                // highlighted.
                                if (gcell.CanModify && CanEdit) {
                                    this.m_CellDefines.Add(defineCell);
                                    gcell.BackColor = SystemOptionConst.TColorToInt("#AAFFFF");
                                }
                                if (fieldDefine.Type == FieldType.BIG_DATA) {
                                    this.m_PicCells.Add(defineCell);
                                }
                            }
                        }

                        if (orignalNode != null) {
                            // Warning rules colour the cell by its numeric value; a value that
                            // does not parse leaves the colour unchanged.
                            if (orignalNode.QueryPerWarn != null && orignalNode.QueryPerWarn.Items.Count > 0 && !string.IsNullOrEmpty(cell)) {
                                try {
                                    string color = orignalNode.QueryPerWarn.GetWarnColor(Double.Parse(cell));

                                    if (IsExportGrid)
                                        gcell.BackColor = SystemOptionConst.TColorToInt(color);
                                    else
                                        gcell.BackColor = HtmlColor.Parse(color);
                                } catch (Exception) {

                                }
                            }
                            // Link nodes are underlined in blue; masking with 0xffffff keeps only
                            // the RGB part of the ARGB value.
                            if (orignalNode.IsLink) {
                                gcell.FontUnderLine = true;
                                gcell.FontColor = Color.Blue.ToArgb() & 0xffffff;
                            }
                        }
                        // The grid type follows the final field type, so numbering cells are typed
                        // as strings.
                        gcell.DataType = TransToGridDataType(fieldtype);
                        gridData.setCell(gcell);
                    }
                }
            }
            // The total row is added only on the first page of a detail block that shows totals.
            if (m_Access.MaxDetail && m_Access.PageIndex == 0 && m_Access.Block.ShowSum) {
                SetSumRow(gridData);
            }
            //指向当前格子
            if (m_CurCellDefine != null) {
                // Only positive positions are restored, so headers are never made current.
                if (curCol > 0) {
                    gridData.CurCol = curCol;
                }
                if (curRow > 0) {
                    gridData.CurRow = curRow;
                }
            }
            // Set on every grid returned with a body.
            gridData.ReverseColorWhenGet = true;
            return gridData;
        }

        /// <summary>
        /// Numeric types map to Number, DATETIME to Date_time, BOOLEAN to Boolean and every other
        /// type to String.
        /// </summary>
        private int TransToGridDataType(FieldType fieldType) {

            switch (fieldType) {
                case FieldType.FLOAT:
                case FieldType.INTEGER:
                case FieldType.CURRENCY:
                    return (int)CellDataType.Number;
                case FieldType.DATETIME:
                    return (int)CellDataType.Date_time;
                case FieldType.BOOLEAN:
                    return (int)CellDataType.Boolean;
            }
            return (int)CellDataType.String;
        }

        /// <summary>
        /// Inserts a total row after the headers (row direction) or a total column (column
        /// direction). An empty sum result inserts nothing. Numbering leaves show the total
        /// caption; numeric or count leaves show their total, formatted with their decimals. The
        /// sum table is disposed in the finally block.
        /// </summary>
        private void SetSumRow(GridData grid) {
            DummyLevels level;
            if (m_Access.PageDirect == PageDirect.RowDirect) {
                level = m_Access.Cols;
            } else {
                level = m_Access.Rows;
            }

            List<LevelNode> sumNodes = level.GetLeafLevelNodes();
            if (sumNodes == null) {
                return;
            }
            // The sum query covers the leaves that define the cells across the record direction.
            ICommonQuery quey = m_Access.GetMXSumQuery(sumNodes);
            quey.DataAreaCode = m_DataAreaCode;

            IReadonlyTable table = ((CaltaFen.ROL.DataAccess.IGroupingQuery)quey).ExecuteQuery(m_Context);

            GridCell sumcell = null;
            try {
                if (table.Count < 1) {
                    return;
                }
                if (m_Access.PageDirect == PageDirect.RowDirect) {
                    //添加行
                    int rowIndex = m_Access.Cols.LevelCount + 1;
                    grid.insertRow(rowIndex, 1);
                    if (m_Access.Rows.LevelCount > 0) {
                        sumcell = grid.getCell(1, rowIndex);
                        sumcell.SilverHead = true;
                        sumcell.HorzAlign = com.miletra.grid.TextAlignments.Center;
                        sumcell.CellData = "合计";
                        sumcell.FontColor = 0;
                        grid.setCell(1, rowIndex, sumcell);
                    }
                    for (int c = m_Access.Rows.LevelCount + 1; c < grid.ColCount; c++) {
                        LevelNode node = level.GetLeafNode(c - m_Access.Rows.LevelCount - 1);
                        if (node != null) {
                            GridCell cell = grid.getCell(c, rowIndex);
                            if (node.NodeType == NodeType.Field || node.NodeType == NodeType.Seq) {
                                cell.SilverHead = true;
                                cell.HorzAlign = com.miletra.grid.TextAlignments.Center;
                                grid.setCellData(c, rowIndex, "合计");
                            } else {
                                if (node.NodeType != NodeType.Sort) {
                                    int zbid = node.ZBFieldIndex; {
                                        cell.BackColor = SystemOptionConst.TColorToInt(SystemOptionConst.Color_AutoCalc);

                                        cell.FontColor = 0;
                                        FieldType fieldType = node.DataType;
                                        if (fieldType == FieldType.CURRENCY || fieldType == FieldType.FLOAT ||
                                            fieldType == FieldType.INTEGER || node.GatherType == FieldGatherType.Count) {
                                            cell.HorzAlign = com.miletra.grid.TextAlignments.Back;
                                            cell.DataProperty = cell.DataProperty | 0x8000;
                                            string cellstr = "";
                                            // Expression leaves with a gather type in non-OnlyZB
                                            // detail mode are totalled from the matrix, since the
                                            // sum query does not give them; all others read the
                                            // first row of the sum table.
                                            if (node.isExp && node.GatherType != FieldGatherType.None
                                                && !m_Access.OnlyZB && m_Access.MaxDetail) {
                                                cellstr = GetSumData(node.NodeIndex, node.GatherType, node.DotNum, fieldType);
                                            } else {
                                                cellstr = GetTableString(table, 0, zbid);
                                            }
                                            if (cellstr != NoAct) {
                                                cell.DataFlag = node.DotNum;
                                                grid.setCellData(c, rowIndex, FormatNumber(cellstr, node.DotNum, fieldType));
                                            } else {
                                                grid.setCellData(c, rowIndex, cellstr);
                                            }
                                        }
                                        grid.setCell(cell);
                                    }
                                }
                            }
                        }
                    }
                } else {
                    // Column-direction counterpart of the row branch, except that sort leaves are
                    // not skipped here.
                    int colIndex = m_Access.Rows.LevelCount + 1;
                    grid.insertCol(colIndex, 1);
                    if (m_Access.Cols.LevelCount > 0) {
                        sumcell = grid.getCell(colIndex, 1);
                        sumcell.SilverHead = true;
                        sumcell.HorzAlign = com.miletra.grid.TextAlignments.Center;
                        sumcell.FontColor = 0;
                        sumcell.CellData = "合计";
                        grid.setCell(colIndex, 1, sumcell);
                    }
                    for (int r = m_Access.Cols.LevelCount + 1; r < grid.RowCount; r++) {
                        LevelNode node = level.GetLeafNode(r - m_Access.Cols.LevelCount - 1);
                        if (node != null) {
                            GridCell cell = grid.getCell(colIndex, r);
                            if (node.NodeType == NodeType.Field || node.NodeType == NodeType.Seq) {
                                cell.SilverHead = true;
                                cell.HorzAlign = com.miletra.grid.TextAlignments.Center;
                                grid.setCellData(colIndex, r, "合计");
                            } else {
                                int zbid = node.ZBFieldIndex; {
                                    cell.BackColor = SystemOptionConst.TColorToInt(SystemOptionConst.Color_AutoCalc);
                                    cell.FontColor = 0;
                                    FieldType fieldType = node.DataType;
                                    if (fieldType == FieldType.CURRENCY || fieldType == FieldType.FLOAT ||
                                        fieldType == FieldType.INTEGER || node.GatherType == FieldGatherType.Count) {
                                        cell.HorzAlign = com.miletra.grid.TextAlignments.Back;
                                        cell.DataProperty = cell.DataProperty | 0x8000;
                                        string cellstr = "";
                                        if (node.isExp && node.GatherType != FieldGatherType.None
                                            && !m_Access.OnlyZB && m_Access.MaxDetail) {
                                            cellstr = GetSumData(node.NodeIndex, node.GatherType, node.DotNum, fieldType);
                                        } else {
                                            cellstr = GetTableString(table, 0, zbid);
                                        }
                                        if (cellstr != NoAct) {
                                            cell.DataFlag = node.DotNum;
                                            grid.setCellData(colIndex, r, FormatNumber(cellstr, node.DotNum, fieldType));
                                        } else {
                                            grid.setCellData(colIndex, r, cellstr);
                                        }
                                    }
                                    grid.setCell(cell);
                                }
                            }
                        }
                    }
                }
            } finally {
                table.Dispose();
            }
        }

        /// <summary>
        /// Aggregates the matrix entries for one leaf along the record direction: column id across
        /// every row in row direction, row id across every column otherwise. Unparsed entries count
        /// as 0, Count counts every entry, and Avg divides the sum by the entry count; 2, 4 and 6
        /// average to 4.
        /// </summary>
        private string GetSumData(int id, FieldGatherType gatherType, int dotLen, FieldType fieldType) {
            double sum = 0;
            int count = m_Access.PageDirect == PageDirect.RowDirect ?
                m_matrix.RowCount : m_matrix.ColCount;
            int r = m_Access.PageDirect == PageDirect.RowDirect ? id : 0;
            int c = m_Access.PageDirect == PageDirect.RowDirect ? 0 : id;
            for (int i = 0; i < count; i++) {
                if (m_Access.PageDirect == PageDirect.RowDirect) {
                    c = i;
                } else {
                    r = i;
                }
                double d = 0;
                Double.TryParse(m_matrix.getItem(r, c), out d);
                switch (gatherType) {
                    case FieldGatherType.Count:
                        sum++;
                        break;
                    case FieldGatherType.Avg:
                        sum += d;
                        break;
                    case FieldGatherType.Min:
                        if (d < sum)
                            sum = d;
                        break;
                    case FieldGatherType.Max:
                        if (d > sum)
                            sum = d;
                        break;
                    case FieldGatherType.Sum:
                        sum += d;
                        break;
                    default:
                        break;
                }
            }
            if (gatherType == FieldGatherType.Avg && count != 0) {
                sum = sum / count;
            }
            return FormatNumber(sum.ToString(), dotLen, fieldType);
        }

        /// <summary>
        /// Combines the drill actions possible at a cell. Header cells of non-field levels allow
        /// removing the dimension and drilling down, and up when the level has a parent, or refers
        /// to a hierarchical or period entity, is a period field, or is a caliber drill level. Data
        /// cells get the row and column variants by the same rules, and OnlyZB data cells only
        /// drilling up for hierarchical or period values.
        /// </summary>
        public DigType GetUsableDigType(int col, int row) {
            DigType retType = DigType.None;
            IDataDefinitionsManager manager = DataDefinitionsManagerFactory.NewInstance();
            IEntityViewRuntimeController viewRuntimeController =
                manager.GetEntityViewRuntimeController();
            ISimpleAccess simpleAccess = DefaultDataAccessProvider.NewSimpleAccess(m_Context);

            // DigCellInfo resolves the cell to its levels and nodes and says whether drilling
            // applies at all.
            DigCellInfo digInfo = new DigCellInfo(this, row, col);
            if (digInfo.IsEnable) {
                if (!digInfo.IsOnlyZB) {
                    if (digInfo.IsHead) {
                        DummyLevel level = digInfo.RowLevel == null ? digInfo.ColLevel : digInfo.RowLevel;
                        if (!level.IsField) {
                            retType |= DigType.DeleteDim;
                            retType |= DigType.DigDown;
                            if (level.Parent != null) {
                                retType |= DigType.DigUp;
                            } else {
                                if (level.RefFieldDefine != null) {
                                    EntityViewDefine entityViewDefine =
                                        viewRuntimeController.GetDefaultEntityViewByTable(level.RefFieldDefine.OwnerTableID);
                                    if (entityViewDefine.ParentPointerFieldID > 0 || simpleAccess.IsPeriodEntity(level.RefFieldDefine.OwnerTableID)) {
                                        retType |= DigType.DigUp;
                                    }
                                } else if (level.FieldDefine != null &&
                                    level.FieldDefine.ValueType == FieldValueType.PeriodField) {
                                    retType |= DigType.DigUp;
                                } else if (level.isCaliber && level.isDigLevel) {
                                    retType |= DigType.DigUp;
                                }
                            }
                        }
                    } else {
                        if (digInfo.RowLevel != null) {
                            DummyLevel level = digInfo.RowLevel;
                            if (!level.IsField) {
                                retType |= DigType.DigRowDown;
                                if (level.Parent != null) {
                                    retType |= DigType.DigRowUp;
                                } else {
                                    if (level.RefFieldDefine != null) {
                                        EntityViewDefine entityViewDefine =
                                            viewRuntimeController.GetDefaultEntityViewByTable(level.RefFieldDefine.OwnerTableID);
                                        if (entityViewDefine.ParentPointerFieldID > 0 || simpleAccess.IsPeriodEntity(
                                            level.RefFieldDefine.OwnerTableID)) {
                                            retType |= DigType.DigRowUp;
                                        }
                                    } else if (level.FieldDefine != null &&
                                        level.FieldDefine.ValueType == FieldValueType.PeriodField) {
                                        retType |= DigType.DigRowUp;
                                    }
                                }
                            }
                        }
                        if (digInfo.ColLevel != null) {
                            DummyLevel level = digInfo.ColLevel;
                            if (!level.IsField) {
                                retType |= DigType.DigColDown;
                                if (level.Parent != null) {
                                    retType |= DigType.DigColUp;
                                } else {
                                    if (level.RefFieldDefine != null) {
                                        EntityViewDefine entityViewDefine =
                                            viewRuntimeController.GetDefaultEntityViewByTable(level.RefFieldDefine.OwnerTableID);
                                        if (entityViewDefine.ParentPointerFieldID > 0 || simpleAccess.IsPeriodEntity(
                                            level.RefFieldDefine.OwnerTableID)) {
                                            retType |= DigType.DigColUp;
                                        }
                                    } else if (level.FieldDefine != null &&
                                        level.FieldDefine.ValueType == FieldValueType.PeriodField) {
                                        retType |= DigType.DigColUp;
                                    }
                                }
                            }
                        }
                    }
                } else if (!digInfo.IsHead) {
                    LevelNode node = digInfo.RowNode != null ? digInfo.RowNode : digInfo.ColNode;
                    if (node != null && node.RefField != null) {
                        EntityViewDefine entityViewDefine =
                            viewRuntimeController.GetDefaultEntityViewByTable(node.RefField.OwnerTableID);
                        if (entityViewDefine.ParentPointerFieldID > 0 || simpleAccess.IsPeriodEntity(
                            node.RefField.OwnerTableID)) {
                            retType |= DigType.DigUp;
                        }
                    } else if (node != null && node.FieldDefine != null &&
                        node.FieldDefine.ValueType == FieldValueType.PeriodField) {
                        retType |= DigType.DigUp;
                    }
                }
            }
            return retType;
        }

        /// <summary>
        /// True when either position is a header or outside the body (below 1), otherwise when the
        /// relation conditions of the two cells differ.
        /// </summary>
        public bool RelationChanged(int col, int row, int oldcol, int oldrow, List<int> relationDragids) {
            if (relationDragids.Count == 0) {
                return false;
            }
            if (!HasLoad) {
                return false;
            }
            if (col < 1 || row < 1) {
                return true;
            }
            if (oldcol < 1 || oldrow < 1) {
                return true;
            }
            RelationObject rConditon = GetRelationCondition(col, row, relationDragids);
            var newcondition = m_Access.GetRelationCondition(null, rConditon);
            RelationObject rOldConditon = GetRelationCondition(oldcol, oldrow, relationDragids);
            var oldcondition = m_Access.GetRelationCondition(null, rOldConditon);
            return newcondition != oldcondition;
        }

        /// <summary>
        /// Describes the cell for related blocks: relative leaf indices, zero-based grid positions
        /// and the drag ids. A leaf linked to another block's levels takes that block's nodes and
        /// leaf indices looked up by name; otherwise this block and its relation condition are
        /// used.
        /// </summary>
        public RelationObject GetRelationCondition(int col, int row, List<int> relationDragids) {
            if (relationDragids.Count == 0) {
                return null;
            }
            if (!HasLoad) {
                return null;
            }
            if (col < 1 || row < 1) {
                return null;
            }
            RelationObject reobject = new RelationObject();
            int ncol = m_Access.GetRelativeCol(col);
            int nrow = m_Access.GetRelativeRow(row);
            reobject.ColId = ncol;
            reobject.RowId = nrow;
            reobject.Col = col - 1;
            reobject.Row = row - 1;
            reobject.RelationDrags = relationDragids;
            LevelNode colNode = m_Access.Cols.GetLeafNode(ncol);
            LevelNode rowNode = m_Access.Rows.GetLeafNode(nrow);
            DummyLevels transferdl = null;
            if (colNode != null && colNode.RelatedLevels != null) {
                transferdl = colNode.RelatedLevels;
            } else if (rowNode != null && rowNode.RelatedLevels != null) {
                transferdl = rowNode.RelatedLevels;
            } else {
                transferdl = null;
            }
            if (transferdl != null) {
                QueryAccess access = (QueryAccess)transferdl.RelatedInfo;
                reobject.Relation = access.QueryNodes;
                reobject.RelationBlock = access.Block;
                if (colNode != null && colNode.RelatedLevels != null) {
                    reobject.ColId = access.QueryNodes.Cols.GetLeafNode(colNode.Name).NodeIndex;
                }
                if (rowNode != null && rowNode.RelatedLevels != null) {
                    reobject.RowId = access.QueryNodes.Rows.GetLeafNode(rowNode.Name).NodeIndex;
                }
            } else {
                reobject.RelationBlock = m_Access.Block;
                reobject.Relation = m_Access.QueryNodes;
                reobject.Parent = m_Access.Block.RelationCondition;
            }
            return reobject;
        }


        /// <summary>
        /// OnlyZB detail counts the query's total records; otherwise it counts matrix entries along
        /// the record direction, and text blocks count rows.
        /// </summary>
        public int QueryCount {
            get {
                if (m_Access.MaxDetail) {
                    if (m_Access.OnlyZB) {
                        return m_QueryCount;
                    } else {
                        if (m_Access.PageDirect == PageDirect.RowDirect) {
                            return m_matrix.RowCount;
                        } else {
                            return m_matrix.ColCount;
                        }
                    }
                } else {
                    if (m_Access.Block.BlockType == "text") {
                        return m_matrix.RowCount;
                    } else {
                        if (m_Access.PageDirect == PageDirect.RowDirect) {
                            return m_matrix.RowCount;
                        } else {
                            return m_matrix.ColCount;
                        }
                    }
                }
            }
        }

        public GridData GridData {
            get { return m_grid; }
        }

        public List<int> AutoCalcFieldIds {
            get { return m_autoCalcFieldIds; }
        }

        /// <summary>
        /// A page size of 0 means one page. OnlyZB returns the stored page count, or the pages
        /// needed for ViewRowCount when that limit is set, e.g. 70 at 50 per page gives 2.
        /// Otherwise the matrix size along the record direction is divided rounding up, with at
        /// least one page.
        /// </summary>
        public int GetQueryDataPageCount(int maxpageRow) {
            if (maxpageRow == 0) {
                return 1;
            }
            int result = 0;
            if (m_Access.OnlyZB) {
                int pagecount = m_PageCount;
                if (m_Access.Block.ViewRowCount>0) {
                    result = m_Access.Block.ViewRowCount % maxpageRow;
                    if (result==0) {
                        pagecount = m_Access.Block.ViewRowCount / maxpageRow;
                    } else
                        pagecount = m_Access.Block.ViewRowCount / maxpageRow + 1;
                }
                return pagecount;

            } else {
                if (this.PageDirect == PageDirect.RowDirect) {
                    result = m_matrix.RowCount % maxpageRow;
                    if (result == 0) {
                        int pageCount=  m_matrix.RowCount / maxpageRow;
                        if (pageCount==0) {
                            pageCount = 1;
                        }
                        return pageCount;
                    } else {
                        return m_matrix.RowCount / maxpageRow + 1;
                    }
                } else {
                    result = m_matrix.ColCount % maxpageRow;
                    if (result == 0) {
                        int pageCount = m_matrix.ColCount / maxpageRow;
                        if (pageCount == 0) {
                            pageCount = 1;
                        }
                        return pageCount;
                    } else {
                        return m_matrix.ColCount / maxpageRow + 1;
                    }
                }
            }
        }

        /// <summary>
        /// The context, data area and block are not needed; the count comes from the loaded data.
        /// </summary>
        public int GetQueryDataPageCount(IContext context, string dataAreaCode, IQueryBlock block, int maxpageRow) {
            return GetQueryDataPageCount(maxpageRow);
        }

        /// <summary>
        /// The type comes from the leaf crossing the record direction, and STRING when there is no
        /// leaf.
        /// </summary>
        public FieldType GetFieldType(int colid, int rowid) {
            if (m_Access.PageDirect == PageDirect.RowDirect) {
                LevelNode node = m_Access.Cols.GetLeafNode(colid);
                if (node != null) {
                    return node.DataType;
                }
                return FieldType.STRING;
            } else {
                LevelNode node = m_Access.Rows.GetLeafNode(rowid);
                if (node != null) {
                    return node.DataType;
                }
                return FieldType.STRING;
            }
        }

        public PageDirect PageDirect {
            get {
                return m_Access.PageDirect;
            }
        }

        /// <summary>
        /// In row direction the columns hold the zb fields.
        /// </summary>
        public bool ColIsZB {
            get {
                return m_Access.PageDirect == PageDirect.RowDirect;
            }
        }
        /// <summary>
        /// Deletes this session's cached buffer for the block, so the next load queries again.
        /// </summary>
        public void Refresh() {
            QueryBufferManager.GetQueryBufferManager().Delete(m_SessionID, m_Access.Block.Guid);
        }

        public void Refresh(string sessionId, IQueryBlock block) {
            QueryBufferManager.GetQueryBufferManager().Delete(sessionId, block.Guid);
        }

        /// <summary>
        /// 获得当前查询块对应的查询界面数据单元格中具备自动计算功能的公式字段
        /// </summary>
        /// <param name="context">IContext实例</param>
        /// <param name="access">当前查询访问对象</param>
        /// <returns>返回具备自动计算功能的指标ID集合，取不到公式方案则返回null</returns>
        private List<int> _queryAutoCalcFieldIds(IContext context, QueryAccess access)
        {
            //获得当前查询视图中的所有指标列表
            List<FieldDefine> fldList = access.GetZbFieldDefineList();

            List<int> retLst = new List<int>();

            // The first formula scheme the user may read that is not listed in the menu and is
            // used for calculation is chosen; without one, null is returned.
            FormulaCacheManager fc = (FormulaCacheManager)(Context.GetRolContext(context).Instance.FormulaCache);
            int taskId = m_Access.GetDefaultTaskId();

            var formulaSchemes = DefaultDataAccessProvider.NewRunTimeViewCtlWithAuthority(context).GetAllFormulaSchemeDefines(taskId);

            int formulaSchemeId = 0;

            foreach (var formulaScheme in formulaSchemes)
            {
                if (DataAuthority.CanReadScheme(context, formulaScheme.ID))
                {
                    if (formulaSchemeId <= 0 && formulaScheme.ListInMenu == false && formulaScheme.UseCalculate == true)
                    {
                        formulaSchemeId = formulaScheme.ID;
                        break;
                    }
                }
            }
            if (formulaSchemeId <= 0)
            {
                return null;
            }

            foreach (FieldDefine fld in fldList)
            {
                //先将fld转换为UID
                var cache = ((DefinitionsCache)Context.GetRolContext(context).Instance.CompiledCache);
                // Fields without a UID cannot have related formulas and are skipped.
                int uid = cache.GetFieldUID(fld);
                if (uid <= 0)
                {
                    continue;
                }

                // A field is collected when one of its related formulas writes it by automatic
                // execution.
                RelatedFormulas rf = fc.GetRelatedFormulas(context, taskId, formulaSchemeId, uid);

                //如果当前指标是公式计算后结果字段，且公式执行方式为【自动执行】
                if (rf != null && (rf.HasAutoExecWrite))
                {
                    retLst.Add(fld.ID);
                }
                else
                {
                    continue;
                }


            }

            return retLst;
        }

        /// <summary>
        /// Called for each detail data cell with a field, after the cell's own format has been
        /// applied.
        /// </summary>
        private void _initCellStyle(GridCell cell, FieldDefine fieldDefine)
        {
            if (fieldDefine != null)
            {
                if (fieldDefine.Type == FieldType.DATE || fieldDefine.Type == FieldType.DATETIME)
                {
                    cell.DataType = (int)CellDataType.Date_time;
                }
                else if (fieldDefine.Type == FieldType.CURRENCY || fieldDefine.Type == FieldType.FLOAT || fieldDefine.Type == FieldType.INTEGER)
                {
                    cell.DataType = (int)CellDataType.Number;
                }
                else if (fieldDefine.Type == FieldType.BOOLEAN)
                {
                    cell.DataType = (int)CellDataType.Boolean;
                }
            }

            cell.DataType = (int)CellDataType.String;
        }
    }
}
