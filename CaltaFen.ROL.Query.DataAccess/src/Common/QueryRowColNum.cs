/*
 * Produces row numbers, column numbers and sort-number settings for a query grid block, using the
 * GridExtendProperty decoded from the block's binary data. A row or column number is start plus
 * (index - 1) times distance, formatted through a style string. RowFirst, RowNext and RowPrevious,
 * and their column twins, move a stored cursor, so reading them changes state. Sort settings are
 * parsed from SortNoFlag against a field dimension. Suffixed codes become sorted copies of that
 * dimension's select items, and a leading number names the dimension to sort by within the block.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaltaFen.ROL.Query.DataAccess.Common
{
    /// <summary>
    ///  行列编号的生成规则
    /// </summary>
    public class QueryRowColNum
    {
        /// <summary>
        /// Every numbering and sort setting below is read through this object, and it is replaced
        /// each time initalize runs.
        /// </summary>
        private GridExtendProperty _gridProperty;
        /// <summary>
        /// The cursors start at 1 until RowFirst or ColFirst resets them to the configured start.
        /// </summary>
        private int _curRow = 1;
        private int _curCol = 1;
        /// <summary>
        /// _fieldDrags is the dimension whose select items the sort codes are looked up in;
        /// _sortNoDrags is the dimension named by the leading number in SortNoFlag.
        /// </summary>
        private QueryDragDefine _fieldDrags;
        private QueryDragDefine _sortNoDrags;
        private List<QuerySelectItem> _sortNoList = new List<QuerySelectItem>();

        /// <summary>
        /// Stays null when the object is built from raw bytes, in which case GetDragById cannot
        /// resolve a sort dimension.
        /// </summary>
        private IQueryBlock _block;
        private int _sortNoDragLevel;
        //生成区域行列编号需要来自控件的信息
        public QueryRowColNum(IQueryBlock block)
        {
            _block = block;
            // initalize must run first, because GetSortNOItemsByDrag reads SortNoFlag from the
            // grid property it creates.
            initalize(block.BinaryData);
            GetSortNOItemsByDrag(block.FindFieldDrag());
        }

        //生成区域行列编号需要来自控件的信息
        public QueryRowColNum(byte[] BlockData)
        {
            // This path loads only the settings; the sort items stay empty until
            // GetSortNOItemsByDrag is called.
            initalize(BlockData);
        }

        public void initalize(byte[] BlockData)
        {
            _gridProperty = new GridExtendProperty(BlockData);
        }
        #region 行编号属性
        public bool UseRowNum
        {
            get
            {
                return _gridProperty.UseRowNum;
            }
        }

        public bool RowNumHasSum
        {
            get
            {
                return _gridProperty.RowNumHasSum;
            }
        }

        public string RowName
        {
            get
            {
                return _gridProperty.RowName;
            }
        }

        public int RowPosition
        {
            get
            {
                return _gridProperty.RowPosition;
            }
        }

        public int RowStart
        {
            get
            {
                return _gridProperty.RowStart;
            }
        }

        public int RowDistance
        {
            get
            {
                return  _gridProperty.RowDistance;
            }
        }

        public string RowStyle
        {
            get
            {
                return _gridProperty.RowStyle;
            }
        }

        public int CurRowNo
        {
            get { return _curRow; }
            set { _curRow = value; }
        }

        public string RowFirst
        {
            get
            {
                // Resets the cursor to RowStart and formats it. After that, each read of RowNext
                // or RowPrevious moves the cursor by RowDistance.
                _curRow = this.RowStart;
                return GetRowNumString(_curRow);
            }
        }

        public string RowNext
        {
            get
            {
                _curRow = _curRow + this.RowDistance;
                return GetRowNumString(_curRow);
            }
        }

        public string RowPrevious
        {
            get
            {
                _curRow = _curRow - this.RowDistance;
                return GetRowNumString(_curRow);
            }
        }


        public string GetRowNum(Int64 index)
        {
            Int64 curno = 0;
            // Example: with RowStart 1 and RowDistance 2, index 3 gives 1 + 2 * 2 = 5. The
            // arithmetic is Int64 and the cursor is not touched.
            curno= this.RowStart + (index - 1) * this.RowDistance;
            return GetRowNumString(curno);
        }


        #endregion

        #region  行编号--得到行编号文本框的值
        public string GetRowNumString(Int64 rowno)
        {
            // An empty style prints the plain number and the exact style 一 hides it. Any other
            // style is a composite format string with the number as {0}, so "({0})" turns 5 into
            // (5).
            if (this.RowStyle == "")
            {
                return rowno.ToString();
            }
            
            if (this.RowStyle=="一")
            {
                return "";
            }
            return String.Format(this.RowStyle, rowno);
        }
        #endregion



        #region 列编号属性
        public bool UseColNum
        {
            get
            {
                return _gridProperty.UseColNum;
            }
        }

        public bool ColNumHasSum
        {
            get
            {
                return _gridProperty.ColNumHasSum;
            }
        }

        public string ColName
        {
            get
            {
                return this._gridProperty.ColName;
            }
        }

        public int ColPosition
        {
            get
            {
                return _gridProperty.ColPosition;
            }
        }
        public int ColStart
        {
            get
            {
                return _gridProperty.ColStart;
            }
        }

        public int ColDistance
        {
            get
            {
                return _gridProperty.ColDistance;
            }
        }

        public string ColStyle
        {
            get
            {
                return _gridProperty.ColStyle;
            }
        }

        public int CurColNo
        {
            get { return _curCol; }
            set { _curCol = value; }
        }

        public string ColFirst
        {
            get
            {
                // Column numbering mirrors the row logic, using ColStart, ColDistance and its own
                // cursor.
                _curCol = this.ColStart;
                return GetColNumString(_curCol);
            }
        }

        public string ColNext
        {
            get
            {
                _curCol = _curCol + this.ColDistance;
                return GetColNumString(_curCol);
            }
        }

        public string ColPrevious
        {
            get
            {
                _curCol = _curCol - this.ColDistance;
                return GetColNumString(_curCol);
            }
        }

        public string GetColNum(Int64 index)
        {
            Int64 curno = 0;
            curno = this.ColStart + (index - 1) * this.ColDistance;
            return GetColNumString(curno);
        }
        #endregion

        #region 列编号--得到列编号文本框的值
        public string GetColNumString(Int64 rowno)
        {
            // Same rules as GetRowNumString, applied to ColStyle.
            if (this.ColStyle == "")
            {
                return rowno.ToString();
            }
            
            if (this.ColStyle == "一")
            {
                return "";
            }
            return String.Format(this.ColStyle, rowno);
        }
        #endregion              

        #region 序号属性
        public bool UseSortNo
        {
            get
            {
                return _gridProperty.UseSortNo;
            }
        }
        public string SortNoName
        {
            get
            {
                return _gridProperty.SortNoName;
            }
        }

        public string SortNoFlag
        {
            get
            {              
                return _gridProperty.SortNoFlag;
            }
        }

        public QuerySortNoType SortNoType
        {
            get
            {
                return _gridProperty.SortNoType;
            }
        }

        public QuerySelectItem[] GetSortNoItems()
        {
            // Returns a new array, so callers cannot change the stored list through it.
            return this._sortNoList.ToArray();
        }

        public QuerySelectItem[] GetSortNOItemsByDrag(QueryDragDefine drag)
        {
            // Replaces the field dimension and rebuilds the sort items. Passing null leaves an
            // empty list and does not clear _sortNoDrags.
            this._fieldDrags = drag;
            this._sortNoList.Clear();
            if (this._fieldDrags != null)
            {
                updateSortNoItem();
            }
            return this._sortNoList.ToArray();
        }

        public QueryDragDefine GetSortNoDrag()
        {
            return this._sortNoDrags;
        }

        private void updateSortNoItem()
        {
            // The sort dimension is cleared up front, so it is only set again when the first entry
            // is a bare number.
            this._sortNoDrags = null;

            if (this._fieldDrags == null)
            {
                return;
            }

            this._sortNoList.Clear();
            // Example: SortNoFlag "12;A+;B-" resolves dimension 12, then adds copies of the items
            // coded A (ascending) and B (descending).
            string[] strArr = QueryArrayUtil.SplictStrArr(this.SortNoFlag, ';');
            if (strArr.Length == 0)
            {
                return;
            }

            for (int i = 0; i < strArr.Length; i++)
            {
                string sn = strArr[i];

                // Entries of one character or less are skipped, so a lone + or - is ignored.
                if (sn.Length <= 1)
                {
                    continue;
                }

                // Strips a trailing + and then a trailing - to get the item code; the unstripped
                // entry still decides the direction.
                string ds = sn.TrimEnd(new char[] { '+' });
                ds = ds.TrimEnd(new char[] { '-' });
                if (sn.EndsWith("+") || sn.EndsWith("-"))
                {
                    // Codes not found among the field dimension's select items are dropped without
                    // notice.
                    QuerySelectItem item = this.GetSelectItemByCode(ds);
                    if (item != null)
                    {
                        QuerySelectItem itemSort = new QuerySelectItem();
                        // A copy is sorted, so the field dimension's own select items keep their
                        // SortType.
                        itemSort.AsignFrom(item);
                        if (sn.EndsWith("+"))
                        {
                            itemSort.SortType = QuerySortType.UpSort;
                        }
                        else if (sn.EndsWith("-"))
                        {
                            itemSort.SortType = QuerySortType.DownSort;
                        }
                        else
                        {
                            itemSort.SortType = QuerySortType.None;
                        }
                        this._sortNoList.Add(itemSort);
                    }
                }
                else if (i == 0)
                {
                    // Only the first entry may be a dimension id; a bare entry anywhere else is
                    // ignored. int.Parse throws if the first entry is not numeric.
                    int regionId = int.Parse(ds);
                    this._sortNoDrags = this.GetDragById(regionId);
                } 
            }
        }

        private QuerySelectItem GetSelectItemByCode(string code)
        {
            for (int i = 0; i < this._fieldDrags.SelectItems.Length; i++)
            {
                if (this._fieldDrags.SelectItems[i].Code == code)
                {
                    return this._fieldDrags.SelectItems[i];
                }
            }
            return null;
        }

       
        /// <summary>
        /// Matches either a dimension Id or, through the bitwise complement, a ViewId: id -6
        /// matches ViewId 5 because ~(-6) is 5. _sortNoDragLevel ends as the 1-based position of
        /// the match, or 0 when nothing matches.
        /// </summary>
        private QueryDragDefine GetDragById(int id)
        {
            this._sortNoDragLevel = 0;
            if (this._block == null)
            {
                return null;
            }

            if (this._block.QueryDrags == null)
            {
                return null;
            }

            for (int i = 0; i < _block.QueryDrags.Count; i++)
            {
                this._sortNoDragLevel++;
                if (_block.QueryDrags[i].Id == id)
                {
                    return _block.QueryDrags[i];
                }
                else if (_block.QueryDrags[i].ViewId == ~id)
                {
                    return _block.QueryDrags[i];
                }
            }
            this._sortNoDragLevel = 0;
            return null;
        }
        #endregion

    }
    
}
