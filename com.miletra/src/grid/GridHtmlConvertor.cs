/*
 * Turns a GridData spreadsheet model into an HTML table or into the body of an XSLT template, and
 * rebuilds grid size, merges, sizes, visibility and cell styles from HTML. Write and WriteXslt
 * walk the table in fixed stages: BEGIN, the table, the tbody, each tr, then each td's attributes,
 * style and content, then END. At each stage they call every adapter registered for it, and Read
 * calls FromHtmlBegin and FromHtmlEnd the same way while walking an HtmlReader over table, tbody,
 * tr and td. The constructor's mode picks DefaultAdapter for view and XSLT output or
 * DesignDefaultAdapter for design output and reading, and NewGridHtmlConvertor registers that
 * adapter with the built-in td attribute handlers. GridData must be set before these calls, and
 * writing changes it: zero-size rows and columns are marked hidden, empty cells get the text "——",
 * and ShowText may be replaced by wrapped lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;

namespace com.miletra.grid
{
    /// <summary>
    /// Converts a GridData to an HTML table or an XSLT template and reads layout and styles back
    /// from HTML. Output is driven by adapters keyed by AdapterTypeCode; for each stage, every
    /// adapter registered for that code is called in registration order.
    /// </summary>
    public class GridHtmlConvertor : IGridConvertor
    {
        /// <summary>
        /// None selects DefaultAdapter (view or XSLT output); Design selects DesignDefaultAdapter,
        /// which also writes row and column counts and can read HTML back.
        /// Original and ModeValue are other names of None; Charles and ModeStyle of Design.
        /// </summary>
        public enum ModeCode { None, Design, Original = None, ModeValue = None, Charles = Design, ModeStyle = Design };
        /// <summary>
        /// Built by the mode constructors and registered for every stage from BEGIN to END; it also
        /// holds the td attribute handlers that AddTDAttributeAdapter adds. The parameterless
        /// constructor, and any mode value other than None and Design, leave it null. Then no stage
        /// has an adapter, so Write produces only the hidden input and a skeleton of empty tr and
        /// td elements.
        /// </summary>
        private readonly GridHtmlConvertorAdapter _defaultAdapter;
        /// <summary>
        /// Each AdapterTypeCode maps to an ordered list. The same adapter may be registered under
        /// several codes, and Write, WriteXslt and Read only visit codes that have an entry.
        /// </summary>
        private readonly Dictionary<AdapterTypeCode, List<GridHtmlConvertorAdapter>> _adpaters = new Dictionary<AdapterTypeCode, List<GridHtmlConvertorAdapter>>();
        /// <summary>
        /// Three buffers that XsltStr splices into the stylesheet. Slot 0 is the call when the
        /// script function is available, slot 1 is the fallback call, and slot 2 is the main
        /// template body. They are passed by ref to every ToXsltHtml call and are never reset, so
        /// calling WriteXslt again on the same instance keeps appending to them.
        /// </summary>
        private StringBuilder[] xsltstr = new StringBuilder[] { new StringBuilder(), new StringBuilder(), new StringBuilder() };

        /// <summary>
        /// The list for a code is created on first use. Adding the same adapter twice makes it run
        /// twice at that stage.
        /// </summary>
        public void AddAdapter(AdapterTypeCode typeCode, GridHtmlConvertorAdapter adapter)
        {
            // Lists are created lazily and kept for the life of the convertor. Write, WriteXslt
            // and Read walk them with foreach, so adding to the same code's list from inside an
            // adapter call during that stage would make the enumerator throw.
            if (!_adpaters.ContainsKey(typeCode))
            {
                _adpaters[typeCode] = new List<GridHtmlConvertorAdapter>();
            }
            // Nothing removes an entry, so once a code has an adapter every later Write, WriteXslt
            // and Read visits that stage.
            _adpaters[typeCode].Add(adapter);
        }

        /// <summary>
        /// Has no effect when the mode matched neither branch of the constructor, because
        /// _defaultAdapter is then null.
        /// </summary>
        public void AddTDAttributeAdapter(string attrName, ITDAttributeAdapter adapter)
        {
            if (_defaultAdapter != null)
            {
                // The handler joins the default adapter's handlers for that name. On output only
                // the last non-null value per name is kept, so this handler's position among the
                // others for the same name decides which value wins.
                _defaultAdapter.AddTDAttributeAdapter(attrName, adapter);
            }
        }
        /// <summary>
        /// 生成HTML的Node节点
        /// </summary>
        private class DesignDefaultAdapter : GridHtmlConvertorAdapter
        {
            /// <summary>
            /// Passed on to WriteStyleNode and WriteCellStyle, where it only decides whether a
            /// border-width property is written. Design output never adds the b-mask border class
            /// that DefaultAdapter can put in front of the style class, whatever this flag is.
            /// </summary>
            private readonly bool _writeAllStyle;

            public DesignDefaultAdapter(bool writeAllStyle)
            {
                _writeAllStyle = writeAllStyle;
            }

            /// <summary>
            /// Builds design markup stage by stage. BEGIN, TABLE_ATTR, TR_STYLE, TD_ATTR, TD_STYLE
            /// and TD_HTML each have a branch, and END falls through every test, writing nothing.
            /// rowNum and colNum are -1 at the table-level stages and colNum is -1 at TR_STYLE, so
            /// only the td branches use both coordinates.
            /// </summary>
            public override void ToHtml(HtmlWriter writer, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode)
            {
                // Rules must be written before the table, so the style block goes out at BEGIN.
                if (typeCode == AdapterTypeCode.BEGIN)
                {
                    GridHtmlConvertorHelper.WriteStyleNode(writer, gridData, _writeAllStyle);
                }
                else if (typeCode == AdapterTypeCode.TABLE_ATTR)
                {
                    // rowcount and colcount carry the grid size, and FromHtmlBegin sets RowCount
                    // and ColCount from them before any row is read. DefaultAdapter writes neither
                    // attribute.
                    GridHtmlConvertorHelper.WriteTableRowColCount(writer, gridData);
                    // FromHtmlBegin asks for these lower-case names, while DefaultAdapter writes
                    // lockHeadRows and lockHeadCols. Values of 1 or less are not written, so on
                    // reading ScrollTopRow and ScrollTopCol keep their current value in that case.
                    GridHtmlConvertorHelper.WriteTableLockHeadRowCol(writer, gridData);
                }
                else if (typeCode == AdapterTypeCode.TR_STYLE)
                {
                    // Row 0 is collapsed to 1px and invisible rows get display:none. On reading,
                    // FromHtmlBegin's TR_STYLE branch turns display:none back into row visibility
                    // for rows 1 and on, and also extends merges over those rows.
                    GridHtmlConvertorHelper.WriteTRStyle(writer, gridData, rowNum);
                }
                else if (typeCode == AdapterTypeCode.TD_ATTR)
                {
                    // getCellEx is used here while TD_STYLE and TD_HTML use getCell.
                    GridCell cell = gridData.getCellEx(colNum, rowNum);
                    // When getCellEx returns null, the td gets no design attributes at all: no
                    // spans, no class, no hidden markers and no attribute handler values.
                    if (cell != null)
                    {
                        // Runs before the class and attributes are written, so a cell with
                        // DataType 0 is emitted, and stored back, as DataType 1.
                        GridHtmlConvertorHelper.SetDesignMode(gridData, cell);
                        // The spans written here leave out hidden rows and columns. On reading,
                        // FromHtmlBegin's TD_ATTR branch adds hidden columns back while rebuilding
                        // the merge, and its TR_STYLE branch extends merges over hidden rows.
                        GridHtmlConvertorHelper.WriteTDRowColSpan(writer, gridData, cell);
                        // Cells in row 0 or column 0 get no class in design output, whereas
                        // DefaultAdapter gives them "first".
                        GridHtmlConvertorHelper.WriteTDClass(writer, gridData, cell, rowNum, colNum);
                        // WriteTDDisplay uses the same two merge tests to decide display:none, and
                        // also hides every cell of an invisible column. Cells of an invisible
                        // column get neither marker here.
                        GridHtmlConvertorHelper.WriteTDRowColHidden(writer, gridData, cell, colNum);

                        // For each attribute name, the last attribute adapter to return non-null
                        // wins. If every adapter returns null, the attribute is left out.
                        foreach (string attrName in AttrNames)
                        {
                            string attr = null;
                            foreach (ITDAttributeAdapter adater in GetTDAttributeAdapters(attrName))
                            {
                                string v = adater.GetAttrValue(gridData, rowNum, colNum, attrName);
                                if (v != null)
                                {
                                    attr = v;
                                }
                            }
                            if (attr != null)
                            {
                                writer.WriteAttribute(attrName, attr);
                            }
                        }
                    }
                }
                else if (typeCode == AdapterTypeCode.TD_STYLE)
                {
                    // TD_ATTR looked this cell up with getCellEx, while this stage and TD_HTML use
                    // getCell. A null result writes nothing inside the style attribute, which
                    // Write has already opened.
                    GridCell cell = gridData.getCell(colNum, rowNum);
                    if (cell != null)
                    {
                        // This can overwrite cell.ShowText with the wrapped lines joined by '\n'.
                        // TD_HTML runs after TD_STYLE, so it renders the joined text, with each
                        // '\n' becoming <br/>.
                        GridHtmlConvertorHelper.WriteTDWripeLine(writer, cell);
                        GridHtmlConvertorHelper.WriteTDSize(writer, gridData, cell, rowNum, colNum);
                        GridHtmlConvertorHelper.WriteTDDisplay(writer, gridData, cell, rowNum, colNum);
                        // The full cell style is written inline on every td, after the size and
                        // display properties and on top of the .cN class from BEGIN.
                        // FromHtmlBegin's TD_STYLE branch reads this inline style back through
                        // ReadCellStyle. So font, edge styles, background and alignment are
                        // restored from what is written here, and alignment follows
                        // WriteCellStyle's rules in design output.
                        WriteCellStyle(cell, writer, _writeAllStyle);
                    }
                }
                else if (typeCode == AdapterTypeCode.TD_HTML)
                {
                    GridCell cell = gridData.getCell(colNum, rowNum);
                    // A null ShowText leaves the td without content.
                    if (cell != null && cell.ShowText != null)
                    {
                        // Encoding must happen before the replacements. Otherwise the '&' in
                        // "&nbsp;" and the '<' in "<br/>" would be escaped themselves.
                        writer.WriteRaw(EncodeText(cell.ShowText).Replace("\n", "<br/>").Replace(" ", "&nbsp;"));
                    }
                }
            }
            /// <summary>
            /// WriteXslt calls this for BEGIN before anything else, so WriteXslt or ToXsltString on
            /// a Design-mode convertor throws before any markup is written.
            /// </summary>
            public override void ToXsltHtml(HtmlWriter writer, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode, ref StringBuilder[] xsltsb)
            {
                // XSLT output is only available in None mode.
                throw new NotSupportedException();
            }


            /// <summary>
            /// Reads back the attributes written by ToHtml. Row 0 and column 0 are the sizing row
            /// and column, so only rows and columns of 1 or more carry merges and cell data.
            /// </summary>
            public override void FromHtmlBegin(HtmlReader reader, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode)
            {
                if (typeCode == AdapterTypeCode.TABLE_ATTR)
                {
                    // Read calls this while the reader sits on the table start tag, so these
                    // values come from the table's own attributes. A missing attribute leaves the
                    // grid's current value untouched.
                    string lockHeadRows = reader.GetAttribute("lockheadrows");
                    if (lockHeadRows != null)
                    {
                        // int.Parse throws on anything that is not an integer, so a malformed
                        // attribute aborts the whole Read.
                        gridData.ScrollTopRow = int.Parse(lockHeadRows);
                    }
                    string lockHeadCols = reader.GetAttribute("lockheadcols");
                    if (lockHeadCols != null)
                    {
                        gridData.ScrollTopCol = int.Parse(lockHeadCols);
                    }

                    // RowCount and ColCount are restored before any row is read. The hidden-row
                    // loop in TR_STYLE and the hidden-column check in TD_ATTR therefore run
                    // against the restored column count.
                    string rowCount = reader.GetAttribute("rowcount");
                    if (rowCount != null)
                    {
                        gridData.RowCount = int.Parse(rowCount);
                    }

                    string colCount = reader.GetAttribute("colcount");
                    if (colCount != null)
                    {
                        gridData.ColCount = int.Parse(colCount);
                    }
                }
                else if (typeCode == AdapterTypeCode.TR_STYLE)
                {
                    // Row 0 is the sizing row. Its 1px style is not read, and it never becomes
                    // hidden here.
                    if (rowNum > 0)
                    {
                        string display = reader.GetStyleAttribute("display");
                        // A missing display style counts as visible.
                        gridData.setRowVisible(rowNum, !"none".Equals(display));
                        if ("none".Equals(display))
                        {
                            // A rowspan is written without the hidden rows it covers, so a merge
                            // read above that reaches this hidden row takes one row more.
                            for (int col = 1; col < gridData.ColCount; col++)
                            {
                                CellField field = gridData.expandCell(col, rowNum);
                                if (field.top < rowNum)
                                {
                                    gridData.mergeCells(field.left, field.top, field.right, field.bottom + 1);
                                    // col jumps to the merge's right edge, and the loop's col++
                                    // then moves past it, so a merge spanning several columns is
                                    // extended only once. Example: a merge over cols 2 to 4 that
                                    // starts at row 1, seen at hidden row 3, grows one row past
                                    // its bottom, and the next column tested is 5.
                                    col = field.right;
                                }
                            }
                        }
                    }
                }
                else if (typeCode == AdapterTypeCode.TD_ATTR)
                {
                    // Row 0 and column 0 carry no merges here, but the attribute handler loop
                    // further down still runs for them.
                    if (rowNum > 0 && colNum > 0)
                    {
                        string rowSpan = reader.GetAttribute("rowspan");
                        string colSpan = reader.GetAttribute("colspan");
                        if (rowSpan != null || colSpan != null)
                        {
                            // The spans are converted to an inclusive end cell. For example, at
                            // col 2, row 3 with colspan 3 and rowspan 2, the merge covers cols 2–4
                            // and rows 3–4. A colspan is written without the hidden columns it
                            // covers, so the end moves one column on for each hidden one inside;
                            // hidden rows are added as TR_STYLE reads them.
                            int right = colNum + ((colSpan == null) ? 1 : int.Parse(colSpan)) - 1;
                            // right can grow inside the loop, which also raises the loop bound, so
                            // a hidden column just past the original end is absorbed too. Example:
                            // colNum 2 with colspan 2 gives right 3; if col 3 is hidden, right
                            // becomes 4 and col 4 is tested as well. The ColCount test stops the
                            // widening at the last column.
                            for (int col = colNum + 1; col <= right && col < gridData.ColCount; col++)
                            {
                                if (!gridData.getColVisible(col))
                                {
                                    right++;
                                }
                            }
                            // A missing rowspan counts as 1, so the merge runs from rowNum to
                            // rowNum + rowspan - 1. For example, rowspan 3 at row 5 ends at row 7.
                            // With only colspan="1" present, a one-cell merge is still requested.
                            // int.Parse throws on a span that is not an integer.
                            gridData.mergeCells(colNum, rowNum, right, rowNum + ((rowSpan == null) ? 1 : int.Parse(rowSpan)) - 1);
                        }
                    }

                    // Every registered adapter for the attribute is given the value, unlike output
                    // where only the last non-null one is used.
                    foreach (string attrName in AttrNames)
                    {
                        string attr = reader.GetAttribute(attrName);
                        if (attr != null)
                        {
                            // Each handler may change the grid through its setter. The built-in
                            // ow, oh and iM setters ignore the value, so those attributes change
                            // nothing when read.
                            foreach (ITDAttributeAdapter adapter in GetTDAttributeAdapters(attrName))
                            {
                                adapter.SetAttrValue(gridData, rowNum, colNum, attrName, attr);
                            }
                        }
                    }
                }
                else if (typeCode == AdapterTypeCode.TD_STYLE)
                {
                    // Column widths come from the cells of row 0, and row heights from the cells
                    // of column 0.
                    if (rowNum == 0 && colNum > 0)
                    {
                        // Only row-0 cells with colNum above 0 carry column widths. The corner
                        // cell's fixed 30px width is not read.
                        string width = reader.GetStyleAttribute("width");
                        if (width != null)
                        {
                            // ParseInt keeps only the leading digits. For example, "120px" gives
                            // 120.
                            gridData.setColWidths(colNum, ParseInt(width));
                        }
                        // Row 0 is read before any other row, so column visibility is already
                        // known when TD_ATTR in later rows uses getColVisible to widen colspans.
                        // In design output a row-0 cell gets display:none when its column is
                        // hidden, and that becomes the column's visibility here. It is set even
                        // when the width is missing.
                        gridData.setColVisible(colNum, !"none".Equals(reader.GetStyleAttribute("display")));
                    }
                    if (colNum == 0 && rowNum > 0)
                    {
                        // Column 0 cells carry the height that WriteTDSize writes from
                        // cell.Height. When no height is written, the row keeps its current
                        // height.
                        string height = reader.GetStyleAttribute("height");
                        if (height != null)
                        {
                            gridData.setRowHeights(rowNum, ParseInt(height));
                        }
                    }
                    if (rowNum > 0 && colNum > 0)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            // ReadCellStyle overwrites only the properties present in the style.
                            // The exceptions are the bold, italic, underline, strike-out and wrap
                            // flags, which are reset to false when their properties are missing.
                            ReadCellStyle(cell, reader);
                            // Reading the style changes the cell object, so setCell is needed to
                            // store it back in the grid.
                            gridData.setCell(cell);
                        }
                    }
                }
            }

            /// <summary>
            /// Nothing is done at element end in design mode. Every value is taken from start-tag
            /// attributes in FromHtmlBegin.
            /// </summary>
            public override void FromHtmlEnd(HtmlReader reader, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode)
            {
            }

            /// <summary>
            /// Region lookup is used only by WriteXslt, and in this mode WriteXslt throws at its
            /// BEGIN stage before it reaches the region lookup.
            /// </summary>
            public override String getRegion(GridData gridData, int rowNum, int colNum)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// View and XSLT adapter. It emits style classes, hidden-cell markers and alignment, and in
        /// XSLT mode it binds cell values and attributes to XPath into /root.
        /// </summary>
        private class DefaultAdapter : GridHtmlConvertorAdapter
        {
            /// <summary>
            /// When true, style rules get a border-width property and each td's class is just the
            /// style class. When false, border-width is left out, and GetBorderClassStyle's b-mask
            /// class is put in front of the style class.
            /// </summary>
            private readonly bool _writeAllStyle;

            public DefaultAdapter(bool writeAllStyle)
            {
                _writeAllStyle = writeAllStyle;
            }

            /// <summary>
            /// Builds view markup. The sizing row and column are squeezed to 1px, alignment and
            /// wrapping are written on each td, and the cell's full style appears only in the .cN
            /// rules written at BEGIN. END and the stages without a branch write nothing.
            /// </summary>
            public override void ToHtml(HtmlWriter writer, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode)
            {
                if (typeCode == AdapterTypeCode.BEGIN)
                {
                    // Class names are positional. The style at index i becomes ".ci", which is
                    // what getCellStyleIndex is matched against in TD_ATTR.
                    GridCell[] cellStyles = gridData.CellSytles;
                    int index = 0;
                    // The block is raw text written before the table. With no styles an empty
                    // style element is still written, and WriteCellStyle writes each rule's
                    // properties inside its braces.
                    writer.WriteRaw("<style type='text/css'>");
                    foreach (GridCell styleCell in cellStyles)
                    {
                        // index++ takes effect after use, so the first style becomes ".c0", the
                        // second ".c1", and so on.
                        writer.WriteRaw(".c" + index++);
                        writer.WriteRaw(" {\n");
                        WriteCellStyle(styleCell, writer, this._writeAllStyle);
                        writer.WriteRaw("}\n");
                    }
                    writer.WriteRaw("</style>\n");
                }
                else if (typeCode == AdapterTypeCode.TABLE_ATTR)
                {
                    // A value of 1 or less means there is no locked head, so the attribute is left
                    // out.
                    if (gridData.ScrollTopRow > 1)
                    {
                        writer.WriteAttribute("lockHeadRows", gridData.ScrollTopRow.ToString());
                    }

                    if (gridData.ScrollTopCol > 1)
                    {
                        writer.WriteAttribute("lockHeadCols", gridData.ScrollTopCol.ToString());
                    }
                }
                else if (typeCode == AdapterTypeCode.TR_STYLE)
                {
                    // Row 0 is the sizing row, squeezed to 1px. Other rows are hidden only when
                    // they are marked invisible.
                    if (rowNum == 0)
                    {
                        writer.WriteStyleAttribute("height", "1px");
                        writer.WriteStyleAttribute("overflow", "hidden");
                    }
                    else
                    {
                        // Rows that Write marked invisible because their height is 0 also get
                        // display:none here, since that marking happens before any stage runs.
                        if (!gridData.getRowVisible(rowNum))
                        {
                            writer.WriteStyleAttribute("display", "none");
                        }
                    }
                }
                else if (typeCode == AdapterTypeCode.TD_ATTR)
                {
                    // A null cell writes no attributes, so the td also gets no class.
                    GridCell cell = gridData.getCell(colNum, rowNum);
                    if (cell != null)
                    {
                        // "emt" marks empty cells. Write also sets their text to "——" before this
                        // runs.
                        if (cell.EmptyCell)
                        {
                            writer.WriteAttribute("emt", "1");
                        }

                        if (cell.RowSpan > 1)
                        {
                            // The span loses one for each hidden row it covers. For example,
                            // RowSpan 3 with one hidden row gives rowspan="2". If every covered
                            // row is hidden, the span reaches 0 and no attribute is written.
                            int rspan = cell.RowSpan;
                            // The count starts at the cell's own RowNum and runs RowSpan rows
                            // down, checking the visibility of each row, the cell's own row
                            // included.
                            for (int row = cell.RowNum; row < cell.RowNum + rspan; row++)
                            {
                                if (!gridData.getRowVisible(row))
                                {
                                    rspan--;
                                }
                            }
                            if (rspan > 0)
                            {
                                writer.WriteAttribute("rowspan", rspan.ToString());
                            }
                        }

                        if (cell.ColSpan > 1)
                        {
                            // The loop bound uses cspan, which is never changed. Only cspan_full
                            // is reduced, once for each hidden column.
                            int cspan =cell.ColSpan;
                            int cspan_full = cell.ColSpan;
                            for (int col = cell.ColNum; col < cell.ColNum + cspan; col++)
                            {
                                if (!gridData.getColVisible(col))
                                {
                                    cspan_full--;
                                }
                            }
                            // Example: ColSpan 4 starting at col 2 with cols 3 and 5 hidden gives
                            // colspan="2". If all four columns are hidden, no colspan is written.
                            if (cspan_full > 0)
                            {
                                writer.WriteAttribute("colspan", cspan_full.ToString());
                            }
                        }

                        // Marks cells that lie inside a merge. "rowhidden" means the cell is not
                        // in the merge's top row. "colhidden" means it is in the top row but not
                        // the left column, and the merge's left column is visible.
                        if (gridData.getColVisible(colNum))
                        {
                            if (cell.CellTop != cell.RowNum)
                            {
                                writer.WriteAttribute("rowhidden", "1");
                            }
                            else
                            {
                                if (cell.CellLeft != cell.ColNum)
                                {
                                    // A continuation whose anchor column is hidden gets no
                                    // colhidden. WriteTDDisplay in design output treats the same
                                    // case as visible.
                                    if (gridData.getColVisible(cell.CellLeft))
                                    {
                                        writer.WriteAttribute("colhidden", "1");
                                    }
                                }
                            }
                        }

                        string className;
                        // Cells in the sizing row and column always get the class "first", even
                        // when they have their own CssClass.
                        if ((rowNum == 0) || (colNum == 0) )
                        {
                            className = "first";
                        }
                        else if (cell.CssClass != null)
                        {
                            className = cell.CssClass;
                        }
                        else
                        {
                            className = "c" + gridData.getCellStyleIndex(colNum, rowNum);
                        }
                        // When _writeAllStyle is false, a border class is put first. For example,
                        // a cell with top and left borders gets "b9 c4".
                        writer.WriteAttribute("class", _writeAllStyle ? className : (GetBorderClassStyle(cell) + " " + className));

                        // Values here are the handlers' static text. The XSLT variant also
                        // collects lid, reg and rk, rewrites rOC into a data binding and adds rv.
                        foreach (string attrName in AttrNames)
                        {
                            string attr = null;
                            foreach (ITDAttributeAdapter adater in GetTDAttributeAdapters(attrName))
                            {
                                string v = adater.GetAttrValue(gridData, rowNum, colNum, attrName);
                                if (v != null)
                                {
                                    attr = v;
                                }
                            }
                            if (attr != null)
                            {
                                writer.WriteAttribute(attrName, attr);
                            }
                        }
                    }
                }
                else if (typeCode == AdapterTypeCode.TD_STYLE)
                {
                    // A null cell writes nothing, so the style attribute that Write opened stays
                    // empty.
                    GridCell cell = gridData.getCell(colNum, rowNum);
                    if (cell != null)
                    {
                        // ShowText, backShowText and sb serve only the wrap and fit calculations
                        // below. cell.ShowText itself may be overwritten.
                        String ShowText = cell.ShowText;
                        String backShowText = ShowText;
                        StringBuilder sb = new StringBuilder();
                        if (cell.WrapLine)
                        {
                            // 处理自动换行的内容自由变化大小
                            IList<String> textLines = GetWrapLineText(cell);
                            // The lines are joined only when there is more than one. A single line
                            // leaves the original text untouched.
                            if (textLines != null && textLines.Count > 1)
                            {
                                cell.ShowText = String.Join("\n", textLines.ToArray());

                            }
                            if (cell.FitFontSize)
                            {
                                if (textLines != null && textLines.Count > 0)
                                {
                                    backShowText = GetMaxLenText(textLines);
                                }
                                // The size is measured against the longest wrapped line, or the
                                // whole text when wrapping produced no lines. It is written only
                                // if it is smaller than the cell's own size. A result of 0 means
                                // the text cannot fit even at 1pt, and nothing is written.
                                int newFontSize = this.getSuitableFontSize(new System.Drawing.Font(cell.FontName, (float)cell.FontSize, cell.FontBold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular), backShowText, cell.Width);
                                // Example: a 12pt cell whose longest line fits at 10pt gets
                                // font-size:10pt. If the line already fits at 12pt, the result
                                // equals FontSize and nothing is written.
                                if ((newFontSize > 0) && (newFontSize < cell.FontSize))
                                {
                                    writer.WriteStyleAttribute("font-size", newFontSize.ToString() + "pt");
                                }
                            }


                        }

                        if (cell.WrapLine)
                        {
                            // white-space:normal lets the text wrap inside the td. The '\n' breaks
                            // added to ShowText above become <br/> in the TD_HTML stage.
                            writer.WriteStyleAttribute("white-space", "normal");
                        }

                        // Only row-0 cells carry column widths, so the widths of the whole table
                        // come from the sizing row.
                        if (rowNum == 0)
                        {
                            writer.WriteStyleAttribute("height", "1px");
                            writer.WriteStyleAttribute("overflow", "hidden");
                            // The corner cell gets both a 1px height and a 1px width, and
                            // overflow:hidden is written twice.
                            if (colNum == 0)
                            {
                                writer.WriteStyleAttribute("width", "1px");
                                writer.WriteStyleAttribute("overflow", "hidden");
                            }
                            else
                            {
                                // Auto-size columns get no width and are sized by the browser. For
                                // example, a width of 120 becomes width:120px.
                                if (!gridData.getColAutoSize(colNum))
                                {
                                    writer.WriteStyleAttribute("width", gridData.getColWidths(colNum) + "px");
                                }
                            }
                        }
                        if (colNum == 0)
                        {
                            if (rowNum != 0)
                            {
                                // Row auto-size is looked up with colNum, which is always 0 in
                                // this branch.
                                if (!gridData.getRowAutoSize(colNum))
                                {
                                    // The height comes from the cell's own Height rather than from
                                    // getRowHeights. It is written on column 0 only, so row
                                    // heights are carried by the sizing column.
                                    writer.WriteStyleAttribute("height", cell.Height + "px");
                                }
                                writer.WriteStyleAttribute("width", "1px");
                                writer.WriteStyleAttribute("overflow", "hidden");
                            }

                        }
                        // Hides cells covered by a merge, and cells in hidden columns unless a
                        // later visible column inside their span keeps them shown.
                        if (IsCellHidden(gridData, colNum, cell))
                        {
                            writer.WriteStyleAttribute("display", "none");
                        }

                        // DataType 8 always gets vertical writing mode. The VertText branch below
                        // may write the same property again.
                        if (cell.DataType == 8)
                        {
                            writer.WriteStyleAttribute("writing-mode", "tb-rl");
                        }

                        // With vertical text the two axes swap: VertAlign controls text-align and
                        // HorzAlign controls vertical-align.
                        if (cell.VertText && !cell.EmptyCell)
                        {
                            writer.WriteStyleAttribute("writing-mode", "tb-rl");
                            // HorzAlign 4 or 5 spreads the text with letter-spacing in place of
                            // text-align. Vertical text uses "em" and horizontal text uses "px"
                            // plus a matching left padding.
                            if (4 == cell.HorzAlign || 5 == cell.HorzAlign)
                            {
                                // GetLetterSpacing is given the Regular style whatever FontBold
                                // says. It is also given the current ShowText, which may already
                                // hold the '\n' breaks added above.
                                int letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(cell.FontName, cell.FontSize, System.Drawing.FontStyle.Regular, cell.ShowText, cell.Width);
                                if (letterSpacing > 0)
                                {
                                    writer.WriteStyleAttribute("letter-spacing", letterSpacing + "em");
                                }
                            }
                            else
                            {
                                switch (cell.VertAlign)
                                {
                                    case 1:
                                        writer.WriteStyleAttribute("text-align", "left");
                                        break;
                                    case 2:
                                        writer.WriteStyleAttribute("text-align", "right");
                                        break;
                                    default:
                                        writer.WriteStyleAttribute("text-align", "center");
                                        break;
                                }
                            }
                            // HorzAlign values other than 2 and 3 give vertical-align:bottom. That
                            // includes 1 and the spread values 4 and 5.
                            switch (cell.HorzAlign)
                            {
                                case 2:
                                    writer.WriteStyleAttribute("vertical-align", "top");
                                    break;
                                case 3:
                                    writer.WriteStyleAttribute("vertical-align", "middle");
                                    break;
                                default:
                                    writer.WriteStyleAttribute("vertical-align", "bottom");
                                    break;
                            }
                        }
                        else
                        {
                            // Empty cells skip letter spacing and alignment and take the centred
                            // branch at the end.
                            if (!cell.EmptyCell)
                            {
                                if (4 == cell.HorzAlign || 5 == cell.HorzAlign)
                                {
                                    int letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(cell.FontName, cell.FontSize, System.Drawing.FontStyle.Regular, cell.ShowText, cell.Width);
                                    if (letterSpacing > 0)
                                    {
                                        // Example: a letter spacing of 3 writes letter-spacing:3px
                                        // and padding-left:3px. A result of 0 or less writes
                                        // neither, and spread cells get no text-align in either
                                        // case.
                                        writer.WriteStyleAttribute("letter-spacing", letterSpacing + "px");
                                        writer.WriteStyleAttribute("padding-left", letterSpacing + "px");
                                    }
                                }
                                else
                                {
                                    string textAlign;
                                    // HorzAlign 0 and any value not listed fall back to left. 4
                                    // and 5 never reach this switch.
                                    switch (cell.HorzAlign)
                                    {
                                        case 1:
                                            textAlign = "left";
                                            break;
                                        case 2:
                                            textAlign = "right";
                                            break;
                                        case 3:
                                            textAlign = "center";
                                            break;
                                        default:
                                            textAlign = "left";
                                            break;
                                    }
                                    // This test is always true here, because the enclosing branch
                                    // already excludes empty cells.
                                    if (!cell.EmptyCell)
                                    {
                                        writer.WriteStyleAttribute("text-align", textAlign);
                                    }
                                    else
                                    {
                                        writer.WriteStyleAttribute("text-align", "center");
                                        writer.WriteStyleAttribute("vertical-align", "middle");
                                    }
                                }
                                string verticalAlign;
                                // vertical-align is written for every non-empty horizontal cell,
                                // spread ones included. VertAlign 0, or any value other than 1 and
                                // 2, gives middle.
                                switch (cell.VertAlign)
                                {
                                    case 1:
                                        verticalAlign = "top";
                                        break;
                                    case 2:
                                        verticalAlign = "bottom";
                                        break;
                                    default:
                                        verticalAlign = "middle";
                                        break;
                                }
                                writer.WriteStyleAttribute("vertical-align", verticalAlign);
                            }
                            else
                            {
                                // Empty cells, which Write has given the text "——", are centred
                                // both ways.
                                writer.WriteStyleAttribute("text-align", "center");
                                writer.WriteStyleAttribute("vertical-align", "middle");
                            }
                        }
                    }

                }
                else if (typeCode == AdapterTypeCode.TD_HTML)
                { 
                    GridCell cell = gridData.getCell(colNum , rowNum );
                    // A null ShowText leaves the td empty. Example: "a b" followed by a line break
                    // and "c" is written as a&nbsp;b<br/>c.
                    if (cell != null && cell.ShowText != null)
                    {
                        String v = cell.ShowText;
                        // This is the same escaping as in Design mode. TD_STYLE ran first and may
                        // have put '\n' breaks into ShowText.
                        writer.WriteRaw(EncodeText(v).Replace("\n", "<br/>").Replace(" ", "&nbsp;"));
                    }
                }
            }

            /// <summary>
            /// Builds a bitmask from which edges have a border, using top 1, right 2, bottom 4 and
            /// left 8, and writes it in hex. For example, all four edges give "bf" and no edges
            /// give "b0".
            /// </summary>
            private static String GetBorderClassStyle(GridCell cell)
            {
                // Top and left are read through getter methods, right and bottom through
                // properties. Any edge style other than EdgeStyles.None counts as a border.
                int tEdgeStyle = cell.getTEdgeStyle() == EdgeStyles.None ? 0 : 1;
                int rEdgeStyle = cell.REdgeStyle == EdgeStyles.None ? 0 : 2;
                int bEdgeStyle = cell.BEdgeStyle == EdgeStyles.None ? 0 : 4;
                int lEdgeStyle = cell.getLEdgeStyle() == EdgeStyles.None ? 0 : 8;
                int edgeStyle = tEdgeStyle + rEdgeStyle + bEdgeStyle + lEdgeStyle;
                // Example: right, bottom and left borders give 2 + 4 + 8 = 14, which becomes "be".
                // A top border alone gives "b1".
                String className = "b" + Convert.ToString(edgeStyle, 16).ToLower();
                return className;
            }

            /// <summary>
            /// Returns true when the cell should render with display:none. A merge continuation is
            /// hidden unless the merge's top-left anchor is itself hidden, in which case this cell
            /// shows in its place.
            /// </summary>
            private static bool IsCellHidden(GridData gridData, int colNum, GridCell cell)
            {
                if (!gridData.getColVisible(colNum))
                {
                    if (cell.ColSpan <= 1)
                    {
                        return true;
                    }

                    // A hidden column keeps a cell shown if any later column inside its own span
                    // is visible.
                    for (int col = 1; col < cell.ColSpan; col++)
                    {
                        // Example: a cell in hidden col 3 with ColSpan 3 stays shown if col 4 or
                        // col 5 is visible, so the merged cell still appears when only its first
                        // column is hidden.
                        if (gridData.getColVisible(colNum + col))
                        {
                            return false;
                        }
                    }

                    return true;
                }

                // A cell below its merge's top row is hidden whatever state the anchor is in.
                if (cell.CellTop != cell.RowNum)
                {
                    return true;
                }
                if (cell.CellLeft != cell.ColNum)
                {
                    GridCell leftCell = gridData.getCell(cell.CellLeft, cell.CellTop);
                    // Recursion on the anchor cell, which lies in the top row, so it cannot take
                    // the CellTop branch again.
                    return !IsCellHidden(gridData, colNum, leftCell);
                }
                return false;
            }

            /// <summary>
            /// Mirrors ToHtml stage by stage, but the text it writes is part of an XSLT template.
            /// Attribute values in braces are attribute value templates, evaluated against the data
            /// when the template runs. For cells with a lid value, TD_ATTR, TD_STYLE and TD_HTML
            /// add bindings and xsl elements to /root data.
            /// </summary>
            public override void ToXsltHtml(HtmlWriter writer, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode, ref StringBuilder[] xsltsb)
            {
                if (typeCode == AdapterTypeCode.BEGIN)
                {
                    GridCell[] cellStyles = gridData.CellSytles;
                    int index = 0;
                    // Identical to ToHtml's BEGIN. The style element becomes a literal result
                    // element of the template.
                    writer.WriteRaw("<style type='text/css'>");
                    foreach (GridCell styleCell in cellStyles)
                    {
                        writer.WriteRaw(".c" + index++);
                        writer.WriteRaw(" {\n");
                        WriteCellStyle(styleCell, writer, this._writeAllStyle);
                        writer.WriteRaw("}\n");
                    }
                    writer.WriteRaw("</style>\n");
                }
                else if (typeCode == AdapterTypeCode.TABLE_ATTR)
                {
                    if (gridData.ScrollTopRow > 1)
                    {
                        writer.WriteAttribute("lockHeadRows", gridData.ScrollTopRow.ToString());
                    }

                    if (gridData.ScrollTopCol > 1)
                    {
                        writer.WriteAttribute("lockHeadCols", gridData.ScrollTopCol.ToString());
                    }
                }
                else if (typeCode == AdapterTypeCode.TR_STYLE)
                {
                    if (rowNum == 0)
                    {
                        writer.WriteStyleAttribute("height", "1px");
                        writer.WriteStyleAttribute("overflow", "hidden");
                    }
                    else
                    {
                        if (!gridData.getRowVisible(rowNum))
                        {
                            writer.WriteStyleAttribute("display", "none");
                        }
                    }
                }
                else if (typeCode == AdapterTypeCode.TD_ATTR)
                {
                    // Up to the class attribute this matches ToHtml's TD_ATTR. It then collects
                    // lid, reg and rk, rewrites rOC as a binding for cells that have a lid, and
                    // adds an rv binding.
                    GridCell cell = gridData.getCell(colNum, rowNum);
                    if (cell != null)
                    {
                        if (cell.EmptyCell)
                        {
                            writer.WriteAttribute("emt", "1");
                        }

                        if (cell.RowSpan > 1)
                        {
                            int rspan = cell.RowSpan;
                            for (int row = cell.RowNum; row < cell.RowNum + rspan; row++)
                            {
                                if (!gridData.getRowVisible(row))
                                {
                                    rspan--;
                                }
                            }
                            if (rspan > 0)
                            {
                                writer.WriteAttribute("rowspan", rspan.ToString());
                            }
                        }

                        if (cell.ColSpan > 1)
                        {
                            int cspan = cell.ColSpan;
                            int cspan_full = cell.ColSpan;
                            for (int col = cell.ColNum; col < cell.ColNum + cspan; col++)
                            {
                                if (!gridData.getColVisible(col))
                                {
                                    cspan_full--;
                                }
                            }
                            if (cspan_full > 0)
                            {
                                writer.WriteAttribute("colspan", cspan_full.ToString());
                            }
                        }

                        if (gridData.getColVisible(colNum))
                        {
                            if (cell.CellTop != cell.RowNum)
                            {
                                writer.WriteAttribute("rowhidden", "1");
                            }
                            else
                            {
                                if (cell.CellLeft != cell.ColNum)
                                {
                                    if (gridData.getColVisible(cell.CellLeft))
                                    {
                                        writer.WriteAttribute("colhidden", "1");
                                    }
                                }
                            }
                        }

                        string className;
                        if ((rowNum == 0) || (colNum == 0))
                        {
                            className = "first";
                        }
                        else if (cell.CssClass != null)
                        {
                            className = cell.CssClass;
                        }
                        else
                        {
                            className = "c" + gridData.getCellStyleIndex(colNum, rowNum);
                        }
                        writer.WriteAttribute("class", _writeAllStyle ? className : (GetBorderClassStyle(cell) + " " + className));

                        // Collects lid, reg and rk first so they can be used to build the rOC
                        // binding below. Only the first comma-separated field of rk is kept.
                        string[] attrNames = new string[] { "lid", "reg", "rk" };

                        string lid = null;
                        string reg = null;
                        string rk = null;

                        // Within each name the last non-null handler value is kept, as in ToHtml's
                        // attribute loop.
                        for (int i = 0; i < attrNames.Length; i++)
                        {
                            string attrName = attrNames[i];
                            foreach (ITDAttributeAdapter adater in GetTDAttributeAdapters(attrName))
                            {
                                string v = adater.GetAttrValue(gridData, rowNum, colNum, attrName);
                                if (v != null)
                                {
                                    if (attrName == "lid")
                                    {
                                        lid = v;
                                    }
                                    if (attrName == "reg")
                                    {
                                        reg = v;
                                    }
                                    if (attrName == "rk")
                                    {
                                        // Example: an rk value "2,4,6,7" keeps "2". A value
                                        // without a comma is kept whole.
                                        rk = v.Split(',')[0];
                                    }
                                }

                            }
                        }


                        foreach (string attrName in AttrNames)
                        {
                            string attr = null;
                            foreach (ITDAttributeAdapter adater in GetTDAttributeAdapters(attrName))
                            {
                                string v = adater.GetAttrValue(gridData, rowNum, colNum, attrName);
                                if (v != null)
                                {
                                    attr = v;
                                    // Editability of a bound cell is read from @EditAble in the
                                    // data and not fixed at design time.
                                    // string-length(substring-before(concat('a',x),c)) is 1 when x
                                    // starts with c and 0 otherwise. So with v="1" the value
                                    // becomes (0-(n-1))*1*1, which is 1 when EditAble does not
                                    // start with '0' and 0 when it does.
                                    if (!string.IsNullOrEmpty(lid) && attrName == "rOC")
                                    {
                                        string t = string.Empty;
                                        // rk "2" and "3" use a path relative to the current node,
                                        // which inside WriteXslt's region loops is a Row element.
                                        // "0" and every other value, null included, read from
                                        // /root/Fixed/Reg keyed by reg.
                                        if (rk == "0")
                                        {
                                            if (v == "1")
                                            {
                                                attr = "{(0-(string-length(substring-before(concat('a',/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@EditAble),'0'))-1))*" + v + "*1}";
                                            }
                                            else
                                            {
                                                // Example: with v "2" and EditAble "1", concat gives
                                                // "a1", substring-before '1' gives "a" of length 1,
                                                // and the value is 2. With EditAble "0" there is no
                                                // '1', so the value is 0. The built-in rOC handler
                                                // returns only "1" or null, so this branch is
                                                // reached only through another rOC handler.
                                                attr = "{string-length(substring-before(concat('a',/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@EditAble), '1'))*" + v + "}";
                                            }
                                        }
                                        else if (rk == "2")
                                        {
                                            if (v == "1")
                                            {
                                                attr = "{(0-(string-length(substring-before(concat('a',Lid[@Key = '" + lid + "']/@EditAble),'0'))-1))*" + v + "*1}";
                                            }
                                            else
                                            {
                                                attr = "{string-length(substring-before(concat('a',Lid[@Key = '" + lid + "']/@EditAble), '1'))*" + v + "}";
                                            }

                                        }
                                        else if (rk == "3")
                                        {
                                            if (v == "1")
                                            {
                                                attr = "{(0-(string-length(substring-before(concat('a',Lid[@Key = '" + lid + "']/@EditAble),'0'))-1))*" + v + "*1}";
                                            }
                                            else
                                            {
                                                attr = "{string-length(substring-before(concat('a',Lid[@Key = '" + lid + "']/@EditAble), '1'))*" + v + "}";
                                            }
                                        }
                                        else
                                        {
                                            if (v == "1")
                                            {
                                                attr = "{(0-(string-length(substring-before(concat('a',/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@EditAble),'0'))-1))*" + v + "*1}";
                                            }
                                            else
                                            {
                                                attr = "{string-length(substring-before(concat('a',/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@EditAble), '1'))*" + v + "}";
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // When no adapter gives rOC, a bound cell takes EditAble
                                    // directly from the data.
                                    if (!string.IsNullOrEmpty(lid) && attrName == "rOC")
                                    {
                                        string t = string.Empty;
                                        // This runs for each rOC handler that returns null, so for
                                        // a cell with a lid the last handler decides. If a handler
                                        // returning null comes after one returning "1", the plain
                                        // EditAble binding replaces the computed one. With no rOC
                                        // handler at all, no rOC attribute is written.
                                        attr = "";
                                        if (rk == "0")
                                        {
                                            attr = "{/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@EditAble}";
                                        }
                                        else if (rk == "2")
                                        {
                                            attr = "{Lid[@Key = '" + lid + "']/@EditAble}";
                                        }
                                        else if (rk == "3")
                                        {
                                            attr = "{Lid[@Key = '" + lid + "']/@EditAble}";
                                        }
                                        else
                                        {
                                            attr = "{/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@EditAble}";
                                        }
                                    }
                                }
                            }
                            if (attr != null)
                            {
                                writer.WriteAttribute(attrName, attr);
                            }
                        }

                        //加入Stauts 根据key属性
                        if (!string.IsNullOrEmpty(lid))
                        {
                            // rv binds the cell's value to the Lid element's @Value, choosing the
                            // path by rk in the same way as rOC. Cells without a lid get no rv.
                            string t = string.Empty;
                            if (rk == "0")
                            {
                                writer.WriteAttribute("rv", "{/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@Value}");
                            }
                            else if (rk == "2")
                            {
                                writer.WriteAttribute("rv", "{Lid[@Key = '" + lid + "']/@Value}");
                            }
                            else if (rk == "3")
                            {
                                writer.WriteAttribute("rv", "{Lid[@Key = '" + lid + "']/@Value}");
                            }
                            else
                            {
                                writer.WriteAttribute("rv", "{/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@Value}");
                            }
                        }
                    }
                }
                else if (typeCode == AdapterTypeCode.TD_STYLE)
                {
                    // The static part follows ToHtml's TD_STYLE with two differences: wrapped
                    // cells get no white-space:normal, and left-aligned cells get no text-align.
                    // Cells with a lid then also get background-color and font-size bound to the
                    // data.
                    GridCell cell = gridData.getCell(colNum, rowNum);

                    if (cell != null)
                    {
                        String ShowText = cell.ShowText;
                        String backShowText = ShowText;
                        StringBuilder sb = new StringBuilder();
                        if (cell.WrapLine)
                        {
                            // 处理自动换行的内容自由变化大小
                            IList<String> textLines = GetWrapLineText(cell);
                            if (textLines != null && textLines.Count > 1)
                            {
                              
                                cell.ShowText = String.Join("\n", textLines.ToArray());

                            }
                            if (cell.FitFontSize)
                            {
                                if (textLines != null && textLines.Count > 0)
                                {
                                    backShowText = GetMaxLenText(textLines);
                                }
                                int newFontSize = this.getSuitableFontSize(new System.Drawing.Font(cell.FontName, (float)cell.FontSize, cell.FontBold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular), backShowText, cell.Width);
                                if ((newFontSize > 0) && (newFontSize < cell.FontSize))
                                {
                                    writer.WriteStyleAttribute("font-size", newFontSize.ToString() + "pt");
                                }
                            }

                        }

                        // The sizing rules are the same as in ToHtml. Unlike ToHtml,
                        // white-space:normal is not written for wrapped cells.
                        if (rowNum == 0)
                        {
                            writer.WriteStyleAttribute("height", "1px");
                            writer.WriteStyleAttribute("overflow", "hidden");
                            if (colNum == 0)
                            {
                                writer.WriteStyleAttribute("width", "1px");
                                writer.WriteStyleAttribute("overflow", "hidden");
                            }
                            else
                            {
                                if (!gridData.getColAutoSize(colNum))
                                {
                                    writer.WriteStyleAttribute("width", gridData.getColWidths(colNum) + "px");
                                }
                            }
                        }
                        if (colNum == 0)
                        {
                            if (rowNum != 0)
                            {
                                if (!gridData.getRowAutoSize(colNum))
                                {
                                    writer.WriteStyleAttribute("height", cell.Height + "px");
                                }
                                writer.WriteStyleAttribute("width", "1px");
                                writer.WriteStyleAttribute("overflow", "hidden");
                            }

                        }
                        if (IsCellHidden(gridData, colNum, cell))
                        {
                            writer.WriteStyleAttribute("display", "none");
                        }

                        if (cell.DataType == 8)
                        {
                            writer.WriteStyleAttribute("writing-mode", "tb-rl");
                        }

                        if (cell.VertText && !cell.EmptyCell)
                        {
                            writer.WriteStyleAttribute("writing-mode", "tb-rl");
                            if (4 == cell.HorzAlign || 5 == cell.HorzAlign)
                            {
                                int letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(cell.FontName, cell.FontSize, System.Drawing.FontStyle.Regular, cell.ShowText, cell.Width);
                                if (letterSpacing > 0)
                                {
                                    writer.WriteStyleAttribute("letter-spacing", letterSpacing + "em");
                                }
                            }
                            else
                            {
                                switch (cell.VertAlign)
                                {
                                    case 1:
                                        writer.WriteStyleAttribute("text-align", "left");
                                        break;
                                    case 2:
                                        writer.WriteStyleAttribute("text-align", "right");
                                        break;
                                    default:
                                        writer.WriteStyleAttribute("text-align", "center");
                                        break;
                                }
                            }
                            switch (cell.HorzAlign)
                            {
                                case 2:
                                    writer.WriteStyleAttribute("vertical-align", "top");
                                    break;
                                case 3:
                                    writer.WriteStyleAttribute("vertical-align", "middle");
                                    break;
                                default:
                                    writer.WriteStyleAttribute("vertical-align", "bottom");
                                    break;
                            }
                        }
                        else
                        {
                            if (!cell.EmptyCell)
                            {
                                if (4 == cell.HorzAlign || 5 == cell.HorzAlign)
                                {
                                    int letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(cell.FontName, cell.FontSize, System.Drawing.FontStyle.Regular, cell.ShowText, cell.Width);
                                    if (letterSpacing > 0)
                                    {
                                        writer.WriteStyleAttribute("letter-spacing", letterSpacing + "px");
                                        writer.WriteStyleAttribute("padding-left", letterSpacing + "px");
                                    }
                                }
                                else
                                {
                                    string textAlign;
                                    switch (cell.HorzAlign)
                                    {
                                        case 1:
                                            textAlign = "left";
                                            break;
                                        case 2:
                                            textAlign = "right";
                                            break;
                                        case 3:
                                            textAlign = "center";
                                            break;
                                        default:
                                            textAlign = "left";
                                            break;
                                    }
                                    if (!cell.EmptyCell)
                                    {
                                        // Left is the browser default, so text-align is written
                                        // only when it is not left.
                                        if (!"left".Equals(textAlign))
                                        {
                                            writer.WriteStyleAttribute("text-align", textAlign);
                                        }
                                    }
                                    else
                                    {
                                        writer.WriteStyleAttribute("text-align", "center");
                                        writer.WriteStyleAttribute("vertical-align", "middle");
                                    }
                                }
                                string verticalAlign;
                                switch (cell.VertAlign)
                                {
                                    case 1:
                                        verticalAlign = "top";
                                        break;
                                    case 2:
                                        verticalAlign = "bottom";
                                        break;
                                    default:
                                        verticalAlign = "middle";
                                        break;
                                }
                                writer.WriteStyleAttribute("vertical-align", verticalAlign);
                            }
                            else
                            {
                                writer.WriteStyleAttribute("text-align", "center");
                                writer.WriteStyleAttribute("vertical-align", "middle");
                            }
                        }

                        // lid, reg and rk are collected again because nothing is kept between the
                        // TD_ATTR and TD_STYLE calls for a cell.
                        string[] attrNames = new string[] { "lid", "reg", "rk" };

                        string lid = null;
                        string reg = null;
                        string rk = null;

                        for (int i = 0; i < attrNames.Length; i++)
                        {
                            string attrName = attrNames[i];
                            foreach (ITDAttributeAdapter adater in GetTDAttributeAdapters(attrName))
                            {
                                string v = adater.GetAttrValue(gridData, rowNum, colNum, attrName);
                                if (v != null)
                                {
                                    if (attrName == "lid")
                                    {
                                        lid = v;
                                    }
                                    if (attrName == "reg")
                                    {
                                        reg = v;
                                    }
                                    if (attrName == "rk")
                                    {
                                        rk = v.Split(',')[0];
                                    }
                                }

                            }
                        }
                        // In XSLT output, background colour and font size for bound cells come
                        // from the data. Because these are written after the earlier style
                        // properties, they follow the static values in the style attribute.
                        if (!string.IsNullOrEmpty(lid))
                        {
                            // Example: rk "2" with lid "A" writes background-color:{Lid[@Key =
                            // 'A']/@BackColor}. The same lid with rk "0" and reg "R" goes through
                            // /root/Fixed/Reg[@Key ='R'].
                            if (rk == "0")
                            {
                                writer.WriteStyleAttribute("background-color", "{/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@BackColor}");
                                writer.WriteStyleAttribute("font-size", "{/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@FontSize}");
                            }
                            else if (rk == "2")
                            {
                                writer.WriteStyleAttribute("background-color", "{Lid[@Key = '" + lid + "']/@BackColor}");
                                writer.WriteStyleAttribute("font-size", "{Lid[@Key = '" + lid + "']/@FontSize}");
                            }
                            else if (rk == "3")
                            {
                                writer.WriteStyleAttribute("background-color", "{Lid[@Key = '" + lid + "']/@BackColor}");
                                writer.WriteStyleAttribute("font-size", "{Lid[@Key = '" + lid + "']/@FontSize}");
                            }
                            else
                            {
                                writer.WriteStyleAttribute("background-color", "{/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@BackColor}");
                                writer.WriteStyleAttribute("font-size", "{/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']/@FontSize}");
                            }
                        }

                    }

                }
                else if (typeCode == AdapterTypeCode.TD_HTML)
                {
                    GridCell cell = gridData.getCell(colNum, rowNum);
                    if (cell != null && cell.ShowText != null)
                    {
                        String v = cell.ShowText;
                        // Space is written as the numeric "&#160;" because an XSLT template is XML
                        // and does not know the "&nbsp;" entity. '&' is escaped first, spaces next
                        // and '<' and '>' after them, so "&#160;" and "<br/>" come through unchanged.
                        writer.WriteRaw(v.Replace("&", "&amp;").Replace(" ", "&#160;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\n", "<br/>"));
                    }

                    string[] attrNames = new string[] { "lid", "reg", "rk" };

                    string lid = null;
                    string reg = null;
                    string rk = null;

                    for (int i = 0; i < attrNames.Length; i++)
                    {
                        string attrName = attrNames[i];
                        foreach (ITDAttributeAdapter adater in GetTDAttributeAdapters(attrName))
                        {
                            string v = adater.GetAttrValue(gridData, rowNum, colNum, attrName);
                            if (v != null)
                            {
                                if (attrName == "lid")
                                {
                                    lid = v;
                                }
                                if (attrName == "reg")
                                {
                                    reg = v;
                                }
                                if (attrName == "rk")
                                {
                                    rk = v.Split(',')[0];
                                }
                            }

                        }
                    }

                    // For a bound cell the static ShowText written above stays in the td, and the
                    // bound value or the im4 block follows it.
                    if (!string.IsNullOrEmpty(lid))
                    {
                        // "1" is the default. When several adapters give iM, the last one wins,
                        // even if it returns null.
                        string n = "1";
                        foreach (ITDAttributeAdapter adater in this.GetTDAttributeAdapters("iM"))
                        {
                            n = adater.GetAttrValue(gridData, rowNum, colNum, "iM");
                        }
                        // iM "4", which comes from DataType 10, shows the im4 gridwindow's
                        // showhtml. It is wrapped in a link when showtype is '1'. Otherwise the
                        // cell shows the bound Lid value.
                        if (n == "4")
                        {
                            writer.WriteRaw("<xsl:choose>");
                            writer.WriteRaw("<xsl:when test=\"/root/imConfigs/gridwindow[@key = 'im4']/showhtml/@showtype='1'\">");
                            writer.WriteRaw("<a style='{/root/imConfigs/gridwindow[@key=\"im4\"]/showhtml/@showstyle}' onclick='{/root/imConfigs/gridwindow[@key=\"im4\"]/showhtml/@showclick}'><xsl:value-of select=\"/root/imConfigs/gridwindow[@key = 'im4']/showhtml \"/></a>");
                            writer.WriteRaw("</xsl:when>");
                            writer.WriteRaw("<xsl:otherwise>");
                            writer.WriteRaw("<xsl:value-of select=\"/root/imConfigs/gridwindow[@key = 'im4']/showhtml \"/>");
                            writer.WriteRaw("</xsl:otherwise>");
                            writer.WriteRaw("</xsl:choose>");
                        }
                        else
                        {

                            // The value-of selects the Lid element's text content, while rv in
                            // TD_ATTR selects its @Value attribute.
                            if (rk == "0")
                            {
                                writer.WriteRaw("<xsl:value-of select=\"/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']\"/>");
                            }
                            else if (rk == "2")
                            {
                                writer.WriteRaw("<xsl:value-of select=\"Lid[@Key='" + lid + "']\"/>");
                            }
                            else if (rk == "3")
                            {
                                writer.WriteRaw("<xsl:value-of select=\"Lid[@Key='" + lid + "']\"/>");
                            }
                            else
                            {
                                writer.WriteRaw("<xsl:value-of select=\"/root/Fixed/Reg[@Key ='" + reg + "']/Lid[@Key = '" + lid + "']\"/>");
                            }
                        }
                    }
                }
            }


            /// <summary>
            /// Returns the first line of greatest length. For an empty list it indexes position 0,
            /// which throws.
            /// </summary>
            private string GetMaxLenText(IList<String> wrapLineTexts)
            {
                if (wrapLineTexts == null)
                {
                    return null;
                }
                int maxLen = 0;
                int index = 0;
                for (int i = 0; i < wrapLineTexts.Count; i++)
                {
                    // The strict comparison keeps the first of several equally long lines. A list
                    // of only empty strings returns the line at index 0.
                    if (wrapLineTexts[i].Length > maxLen)
                    {
                        maxLen = wrapLineTexts[i].Length;
                        index = i;
                    }
                }
                return wrapLineTexts[index];
            }

            /// <summary>
            /// Shrinks the font 1pt at a time until the measured text width fits maxWidth. Returns
            /// 0 for empty text or when even 1pt does not fit. For example, 12pt text measuring
            /// 130px in a 100px cell keeps shrinking until it fits. The Bitmap, Graphics and each
            /// Font built here are never disposed.
            /// </summary>
            private int getSuitableFontSize(System.Drawing.Font font, String text, int maxWidth)
            {
                if (String.IsNullOrEmpty(text))
                {
                    return 0;
                }
                // The 100x100 bitmap only supplies a Graphics to measure with. MeasureString's
                // result is not limited by the bitmap's size.
                System.Drawing.Image image = new System.Drawing.Bitmap(100, 100);
                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image);
                System.Drawing.SizeF sizeF = graphics.MeasureString(text, font);
                // The width is truncated before it is compared, so a measured 100.9 against
                // maxWidth 100 counts as fitting.
                int width = (int)sizeF.Width;
                while (width > maxWidth)
                {
                    if (font.Size > 1)
                    {
                        // Each step builds a Font one point smaller with the same family, style
                        // and unit, and measures the text again.
                        font = new System.Drawing.Font(font.FontFamily, font.Size - 1f, font.Style, font.Unit);
                        width = (int)graphics.MeasureString(text, font).Width;
                    }
                    else
                    {
                        return 0;
                    }
                }
                return (int)font.Size;
            }

            /// <summary>
            /// Splits ShowText into lines that fit the cell, measured with System.Drawing. Spaces
            /// are measured as '@' so they count with a visible width.
            /// </summary>
            private IList<String> GetWrapLineText(GridCell cell)
            {
                System.Drawing.Image image = new System.Drawing.Bitmap(100, 100);
                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image);
                IList<String> textLines = new List<String>();
                // Null or empty ShowText gives an empty list, and the callers then leave ShowText
                // as it is.
                if (String.IsNullOrEmpty(cell.ShowText))
                {
                    return textLines;
                }
                // 画图 单元格宽度减掉 左右两个边框 1px
                int cellWidth = cell.CellWidth - 2;
                // cellHeight only limits the line count in the centred branch. The left-to-right
                // branch ignores it.
                int cellHeight = cell.CellHeight + 2;
                String text = cell.ShowText;
                int len = text.Length;
                // 最多画的行数
                int rowMax = 0;

                // The font takes FontBold into account but not FontItalic, so italic text is
                // measured upright.
                System.Drawing.Font font = new System.Drawing.Font(cell.FontName, (float)cell.FontSize, cell.FontBold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);

                // 替换空格
                String replaceSpaceTxt = cell.ShowText.Replace(' ', '@');

                // 宽度高度变量
                float textW = graphics.MeasureString(replaceSpaceTxt, font).Width;
                // The height of a single wide character is used as the line height.
                float letterH = graphics.MeasureString("赢", font).Height;
                // isOk marks that the current character is the '\r' of a "\r\n" pair, so the '\n'
                // that follows is skipped.
                bool isOk = false;

                // 水平居中时 先判断剩余空间和
                if (cell.HorzAlign == 3)
                {
                    // Centred text is split into the fewest lines that hold its width, a ceiling
                    // division. For example, textW 250 with cellWidth 100 gives 3 lines. The count
                    // is then capped at the number of characters and at the number of lines that
                    // fit the cell height.
                    rowMax = (int)((textW + cellWidth - 1) / cellWidth);
                    // 画图行数调整
                    if (rowMax > len)
                    {
                        rowMax = len;
                    }

                    // Example: letterH 16, cellHeight 40 and rowMax 3 give 48 > 40, so rowMax
                    // becomes 2. If not even one line fits the height, rowMax becomes 0, no line
                    // is built, and the caller keeps ShowText as it was.
                    if (rowMax * letterH > cellHeight)
                    {
                        rowMax = (int)(cellHeight / letterH);
                    }
                    // start counts the characters not yet taken, measured from the end of the
                    // text.
                    int start = len;
                    // Lines are built from the end of the text backwards. Each one takes
                    // characters until its width reaches an equal share of the width still left,
                    // so the lines come out roughly even. Each line is inserted at the front to
                    // keep them in reading order.
                    for (int j = rowMax; j != 0; j--)
                    {
                        if (start == 0)
                        {
                            // When the text runs out before rowMax lines are built, the remaining
                            // lines are not created.
                            break;
                        }
                        StringBuilder sb = new StringBuilder();
                        // avg is the remaining width shared over the lines still to build.
                        // Example: textW 250 with 3 lines gives about 83.3 for the last line. If
                        // that line measures 90, the next share is 160 / 2 = 80.
                        float avg = (float)(textW / j);
                        float lineW = 0;
                        do
                        {
                            // Characters are inserted at the front, so each line grows leftward
                            // from start. Spaces are measured as '@', as in the full-text width.
                            sb.Insert(0, text[start - 1]);
                            String temp = sb.ToString().Replace(' ', '@');
                            lineW = graphics.MeasureString(temp, font).Width;
                            start--;
                            // j is never 0 inside the loop, so this reduces to lineW >= avg.
                            if (lineW >= avg && j > 0)
                            {
                                break;
                            }
                        } while (start != 0);
                        textW -= lineW;
                        textLines.Insert(0, sb.ToString());
                    }

                }
                // 非居中 多少行都没事
                else
                {
                    // prev is the index at which the current line started.
                    int prev = 0;
                    String peerRow = "";
                    // line stays -1 only until i is 0, and i == 0 always opens a line, so the else
                    // branch never indexes textLines at -1.
                    int line = -1;
                    // Lines are filled left to right. A new line starts at the first character, at
                    // '\r', or when the current line reaches cellWidth. The character that
                    // overflowed opens the new line.
                    for (int i = 0; i != len; i++)
                    {
                        // 回车省略
                        if (isOk)
                        {
                            isOk = false;
                            continue;
                        }
                        peerRow += text[i];
                        // 替换空格
                        String t = peerRow.Replace(' ', '@');
                        textW = graphics.MeasureString(t, font).Width;
                        // Example: with cellWidth 98 and "abcdef", suppose "abcd" measures 100. At
                        // i = 3 the width reaches 98, "d" opens a second line, and the first line
                        // stays "abc". A lone '\n' does not open a line; it stays in the line's
                        // text.
                        if ((textW >= cellWidth && i > prev) || i == 0 || text[i] == '\r')
                        {
                            prev = i;
                            peerRow = Convert.ToString(text[i]);
                            // For "\r\n" the new line starts empty and the '\n' is skipped on the
                            // next pass. A bare '\r' starts the new line with the '\r' itself.
                            if (text[i] == '\r' && i + 1 < len && text[i + 1] == '\n')
                            {
                                isOk = true;
                                peerRow = "";
                            }
                            textLines.Add(peerRow);
                            line = textLines.Count - 1;
                        }
                        else
                        {
                            textLines[line] = peerRow;
                        }

                    }

                }
                return textLines;
            }

            /// <summary>
            /// View output is not read back. Read on a None-mode convertor walks the table, but
            /// this adapter changes nothing.
            /// </summary>
            public override void FromHtmlBegin(HtmlReader reader, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode)
            {
            }

            public override void FromHtmlEnd(HtmlReader reader, GridData gridData, int rowNum, int colNum, AdapterTypeCode typeCode)
            {
            }

            /// <summary>
            /// Returns the first rk adapter's value, even when it is null. WriteXslt splits this as
            /// "kind,start,end,key".
            /// </summary>
            public override String getRegion(GridData gridData, int rowNum, int colNum)
            {
                foreach (ITDAttributeAdapter adater in this.GetTDAttributeAdapters("rk"))
                {
                    String attr = adater.GetAttrValue(gridData, rowNum, colNum, "rk");
                    return attr;
                }
                return null;
            }
        }

        /// <summary>
        /// Shared pieces used by DesignDefaultAdapter. They mirror the DefaultAdapter logic, with
        /// design-mode sizes: a 23px sizing row and a 30px sizing column.
        /// </summary>
        private class GridHtmlConvertorHelper
        {
            public static void SetDesignMode(GridData gridData, GridCell cell)
            {
                if (cell.DataType == 0)
                {
                    cell.DataType = 1;
                    gridData.setCell(cell);
                }
            }

            public static void WriteStyleNode(HtmlWriter writer, GridData gridData, bool writeAllStyle)
            {
                // Writes the same style block as DefaultAdapter's BEGIN, so .cN refers to style
                // index N in both modes.
                GridCell[] cellSytles = gridData.CellSytles;
                int index = 0;
                writer.WriteRaw("<style type='text/css'>");
                foreach (GridCell styleCell in cellSytles)
                {
                    writer.WriteRaw(".c" + index++);
                    writer.WriteRaw(" {\n");
                    GridHtmlConvertor.WriteCellStyle(styleCell, writer, writeAllStyle);
                    writer.WriteRaw("}\n");
                }
                writer.WriteRaw("</style>\n");
            }

            public static void WriteTableRowColCount(HtmlWriter writer, GridData gridData)
            {
                writer.WriteAttribute("rowcount", gridData.RowCount.ToString());
                writer.WriteAttribute("colcount", gridData.ColCount.ToString());
            }

            public static void WriteTableLockHeadRowCol(HtmlWriter writer, GridData gridData)
            {
                if (gridData.ScrollTopRow > 1)
                {
                    writer.WriteAttribute("lockheadrows", gridData.ScrollTopRow.ToString());
                }

                if (gridData.ScrollTopCol > 1)
                {
                    writer.WriteAttribute("lockheadcols", gridData.ScrollTopCol.ToString());
                }
            }

            public static void WriteTRStyle(HtmlWriter writer, GridData gridData, int rowNum)
            {
                if (rowNum == 0)
                {
                    writer.WriteStyleAttribute("height", "1px");
                    writer.WriteStyleAttribute("overflow", "hidden");
                }
                else
                {
                    if (!gridData.getRowVisible(rowNum))
                    {
                        writer.WriteStyleAttribute("display", "none");
                    }
                }
            }

            public static void WriteTDRowColSpan(HtmlWriter writer, GridData gridData, GridCell cell)
            {
                // Example: RowSpan 4 starting at row 1 with rows 2 and 3 hidden gives rowspan="2".
                // When every covered row is hidden, nothing is written.
                if (cell.RowSpan > 1)
                {
                    int rspan = cell.RowSpan;
                    for (int row = cell.RowNum; row < cell.RowNum + rspan; row++)
                    {
                        if (!gridData.getRowVisible(row))
                        {
                            rspan--;
                        }
                    }

                    if (rspan > 0)
                    {
                        writer.WriteAttribute("rowspan", rspan.ToString());
                    }
                }

                if (cell.ColSpan > 1)
                {
                    int cspan = cell.ColSpan;

                    // Unlike DefaultAdapter, this writes the reduced count, so hidden columns
                    // inside a span are taken off.
                    for (int col = cell.ColNum; col < cell.ColNum + cell.ColSpan; col++)
                    {
                        if (!gridData.getColVisible(col))
                        {
                            --cspan;
                        }
                    }

                    if (cspan > 0)
                    {
                        writer.WriteAttribute("colspan", cspan.ToString());
                    }
                }
            }

            public static void WriteTDClass(HtmlWriter writer, GridData gridData, GridCell cell, int rowNum, int colNum)
            {
                // The sizing row and column get no class in design mode.
                if (rowNum != 0)
                {
                    // A CssClass set on the cell is written in place of the cN style class.
                    if (colNum == 0)
                    {
                        return;
                    }
                    if (cell.CssClass != null)
                    {
                        writer.WriteAttribute("class", cell.CssClass);
                        return;
                    }
                    writer.WriteAttribute("class", "c" + gridData.getCellStyleIndex(colNum, rowNum));
                }
            }

            public static void WriteTDRowColHidden(HtmlWriter writer, GridData gridData, GridCell cell, int colNum)
            {
                // Cells in hidden columns get neither marker. Otherwise the checks match
                // DefaultAdapter's TD_ATTR.
                if (gridData.getColVisible(colNum))
                {
                    if (cell.CellTop != cell.RowNum)
                    {
                        writer.WriteAttribute("rowhidden", "1");
                    }
                    else
                    {
                        if (cell.CellLeft != cell.ColNum)
                        {
                            if (gridData.getColVisible(cell.CellLeft))
                            {
                                writer.WriteAttribute("colhidden", "1");
                            }
                        }
                    }
                }
            }

            public static void WriteTDWripeLine(HtmlWriter writer, GridCell cell)
            {
                String ShowText = cell.ShowText;
                String backShowText = ShowText;
                StringBuilder sb = new StringBuilder();
                if (cell.WrapLine)
                {
                    // 处理自动换行的内容自由变化大小
                    IList<String> textLines = GetWrapLineText(cell);
                    if (textLines != null && textLines.Count > 1)
                    {
                        cell.ShowText = String.Join("\n", textLines.ToArray());
                    }
                    if (cell.FitFontSize)
                    {
                        if (textLines != null && textLines.Count > 0)
                        {
                            backShowText = GetMaxLenText(textLines);
                        }

                        // Same fit rule as DefaultAdapter: the text is measured against
                        // cell.Width, and a size is written only when it is smaller than FontSize.
                        int newFontSize = getSuitableFontSize(new System.Drawing.Font(cell.FontName, (float)cell.FontSize, cell.FontBold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular), backShowText, cell.Width);
                        if ((newFontSize > 0) && (newFontSize < cell.FontSize))
                        {
                            writer.WriteStyleAttribute("font-size", newFontSize + "pt");
                        }
                    }
                }
            }

            public static void WriteTDSize(HtmlWriter writer, GridData gridData, GridCell cell, int rowNum, int colNum)
            {
                if (rowNum == 0)
                {
                    // In design mode the sizing row and column are kept visible, at 23px and 30px,
                    // so they can be used.
                    writer.WriteStyleAttribute("height", "23px");
                    writer.WriteStyleAttribute("overflow", "hidden");
                    if (colNum == 0)
                    {
                        writer.WriteStyleAttribute("width", "30px");
                        writer.WriteStyleAttribute("overflow", "hidden");
                    }
                    else
                    {
                        if (!gridData.getColAutoSize(colNum))
                        {
                            writer.WriteStyleAttribute("width",gridData.getColWidths(colNum) + "px");
                        }
                    }
                }
                if (colNum == 0)
                {
                    if (rowNum != 0)
                    {
                        if (!gridData.getRowAutoSize(colNum))
                        {
                            writer.WriteStyleAttribute("height", cell.Height + "px");
                        }
                        writer.WriteStyleAttribute("width", "30px");
                        writer.WriteStyleAttribute("overflow", "hidden");
                    }
                }
            }

            /// <summary>
            /// This simpler hiding rule does not look inside a span for a visible column, and does
            /// not test whether the anchor is hidden.
            /// </summary>
            public static void WriteTDDisplay(HtmlWriter writer, GridData gridData, GridCell cell, int rowNum, int colNum)
            {
                if (!gridData.getColVisible(colNum))
                {
                    writer.WriteStyleAttribute("display", "none");
                }
                else if (cell.CellTop != cell.RowNum)
                {
                    writer.WriteStyleAttribute("display", "none");
                }
                else
                {
                    // Example: a continuation to the right of a visible anchor column is hidden.
                    // If the anchor's column is hidden, the continuation stays shown and takes the
                    // anchor's place.
                    if (cell.CellLeft != cell.ColNum)
                    {
                        if (gridData.getColVisible(cell.CellLeft))
                        {
                            writer.WriteStyleAttribute("display", "none");
                        }
                    }
                }
            }

            /// <summary>
            /// This helper mirrors the alignment rules of DefaultAdapter.
            /// </summary>
            public static void WriteTDAlignment(HtmlWriter writer, GridCell cell)
            {
                // These rules match DefaultAdapter's td-level alignment, except that text-align is
                // left out for left alignment, as in ToXsltHtml.
                if (cell.DataType == 8)
                {
                    writer.WriteStyleAttribute("writing-mode", "tb-rl");
                }
                if (cell.VertText && !cell.EmptyCell)
                {
                    writer.WriteStyleAttribute("writing-mode", "tb-rl");
                    if (4 == cell.HorzAlign || 5 == cell.HorzAlign)
                    {
                        int letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(cell.FontName, cell.FontSize, System.Drawing.FontStyle.Regular, cell.ShowText, cell.Width);
                        if (letterSpacing > 0)
                        {
                            writer.WriteStyleAttribute("letter-spacing", letterSpacing + "em");
                        }
                    }
                    else
                    {
                        switch (cell.VertAlign)
                        {
                            case 1:
                                writer.WriteStyleAttribute("text-align", "left");
                                break;
                            case 2:
                                writer.WriteStyleAttribute("text-align", "right");
                                break;
                            default:
                                writer.WriteStyleAttribute("text-align", "center");
                                break;
                        }
                    }
                    switch (cell.HorzAlign)
                    {
                        case 2:
                            writer.WriteStyleAttribute("vertical-align", "top");
                            break;
                        case 3:
                            writer.WriteStyleAttribute("vertical-align", "middle");
                            break;
                        default:
                            writer.WriteStyleAttribute("vertical-align", "bottom");
                            break;
                    }
                }
                else if (!cell.EmptyCell)
                {
                    if (4 == cell.HorzAlign || 5 == cell.HorzAlign)
                    {
                        int letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(cell.FontName, cell.FontSize, System.Drawing.FontStyle.Regular, cell.ShowText, cell.Width);
                        if (letterSpacing > 0)
                        {
                            writer.WriteStyleAttribute("letter-spacing", letterSpacing + "px");
                            writer.WriteStyleAttribute("padding-left", letterSpacing + "px");
                        }
                    }
                    else
                    {
                        string textAlign;
                        switch (cell.HorzAlign)
                        {
                            case 1:
                                textAlign = "left";
                                break;
                            case 2:
                                textAlign = "right";
                                break;
                            case 3:
                                textAlign = "center";
                                break;
                            default:
                                textAlign = "left";
                                break;
                        }
                        if (!"left".Equals(textAlign))
                        {
                            writer.WriteStyleAttribute("text-align", textAlign);
                        }
                    }
                    string verticalAlign;
                    switch (cell.VertAlign)
                    {
                        case 1:
                            verticalAlign = "top";
                            break;
                        case 2:
                            verticalAlign = "bottom";
                            break;
                        default:
                            verticalAlign = "middle";
                            break;
                    }
                    writer.WriteStyleAttribute("vertical-align", verticalAlign);
                }
                else
                {
                    writer.WriteStyleAttribute("text-align", "center");
                    writer.WriteStyleAttribute("vertical-align", "middle");
                }
            }

            /// <summary>
            /// Static copy of DefaultAdapter.GetMaxLenText, used by WriteTDWripeLine.
            /// </summary>
            private static string GetMaxLenText(IList<String> wrapLineTexts)
            {
                if (wrapLineTexts == null)
                {
                    return null;
                }
                int maxLen = 0;
                int index = 0;
                for (int i = 0; i < wrapLineTexts.Count; i++)
                {
                    if (wrapLineTexts[i].Length > maxLen)
                    {
                        maxLen = wrapLineTexts[i].Length;
                        index = i;
                    }
                }
                return wrapLineTexts[index];
            }

            /// <summary>
            /// Static copy of DefaultAdapter.getSuitableFontSize. It returns 0 for empty text or
            /// when even 1pt does not fit.
            /// </summary>
            private static int getSuitableFontSize(System.Drawing.Font font, String text, int maxWidth)
            {
                if (String.IsNullOrEmpty(text))
                {
                    return 0;
                }
                System.Drawing.Image image = new System.Drawing.Bitmap(100, 100);
                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image);
                System.Drawing.SizeF sizeF = graphics.MeasureString(text, font);
                int width = (int)sizeF.Width;
                while (width > maxWidth)
                {
                    if (font.Size > 1)
                    {
                        font = new System.Drawing.Font(font.FontFamily, font.Size - 1f, font.Style, font.Unit);
                        width = (int)graphics.MeasureString(text, font).Width;
                    }
                    else
                    {
                        return 0;
                    }
                }
                return (int)font.Size;
            }

            /// <summary>
            /// Static copy of DefaultAdapter.GetWrapLineText with the same centred and
            /// left-to-right splitting rules, used by WriteTDWripeLine in design output.
            /// </summary>
            private static IList<String> GetWrapLineText(GridCell cell)
            {
                System.Drawing.Image image = new System.Drawing.Bitmap(100, 100);
                System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(image);
                IList<String> textLines = new List<String>();
                if (String.IsNullOrEmpty(cell.ShowText))
                {
                    return textLines;
                }
                // 画图 单元格宽度减掉 左右两个边框 1px
                int cellWidth = cell.CellWidth - 2;
                int cellHeight = cell.CellHeight + 2;
                String text = cell.ShowText;
                int len = text.Length;
                // 最多画的行数
                int rowMax = 0;

                // 当前循环位置，用作换行时的prev
                int prev = 0;

                System.Drawing.Font font = new System.Drawing.Font(cell.FontName, (float)cell.FontSize, cell.FontBold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);

                // 替换空格
                String replaceSpaceTxt = cell.ShowText.Replace(' ', '@');

                // 宽度高度变量
                float textW = graphics.MeasureString(replaceSpaceTxt, font).Width;
                float letterH = graphics.MeasureString("赢", font).Height;
                bool isOk = false;

                // 水平居中时 先判断剩余空间和
                if (cell.HorzAlign == 3)
                {
                    rowMax = (int)((textW + cellWidth - 1) / cellWidth);
                    // 画图行数调整
                    if (rowMax > len)
                    {
                        rowMax = len;
                    }

                    if (rowMax * letterH > cellHeight)
                    {
                        rowMax = (int)(cellHeight / letterH);
                    }
                    int start = len;
                    for (int j = rowMax; j != 0; j--)
                    {
                        if (start == 0)
                        {
                            break;
                        }
                        StringBuilder sb = new StringBuilder();
                        float avg = (float)(textW / j);
                        float lineW = 0;
                        do
                        {
                            sb.Insert(0, text[start - 1]);
                            String temp = sb.ToString().Replace(' ', '@');
                            lineW = graphics.MeasureString(temp, font).Width;
                            start--;
                            if (lineW >= avg && j > 0)
                            {
                                break;
                            }
                        } while (start != 0);
                        textW -= lineW;
                        textLines.Insert(0, sb.ToString());
                    }

                }
                // 非居中 多少行都没事
                else
                {
                    int line = -1;
                    String peerRow = "";
                    for (int i = 0; i != len; i++)
                    {
                        // 回车省略
                        if (isOk)
                        {
                            isOk = false;
                            continue;
                        }
                        peerRow = peerRow + text[i];
                        // 替换空格
                        String t = peerRow.Replace(' ', '@');
                        textW = graphics.MeasureString(t, font).Width;
                        if ((textW >= cellWidth && i > prev) || i == 0 || text[i] == '\r')
                        {
                            prev = i;
                            peerRow = Convert.ToString(text[i]);
                            if (text[i] == '\r' && i + 1 < len && text[i + 1] == '\n')
                            {
                                isOk = true;
                                peerRow = "";
                            }
                            textLines.Add(peerRow);
                            line = textLines.Count - 1;
                        }
                        else
                        {
                            textLines[line] = peerRow;
                        }

                    }

                }
                return textLines;
            }
        }

        /// <summary>
        /// Mode stays at its default, None, and no adapter is registered. Write then emits only the
        /// hidden input and a table of empty tds, and Read changes nothing.
        /// </summary>
        public GridHtmlConvertor()
        {

        }

        /// <summary>
        /// Same as passing no extra attribute handlers, and the adapter's writeAllStyle flag is
        /// false.
        /// </summary>
        public GridHtmlConvertor(ModeCode mode)
            : this(mode, new String[0], new TDAttriubteAdapter[0])
        {

        }

        /// <summary>
        /// Only None and Design pick an adapter. For any other mode nothing is registered and
        /// output is empty markup. tdAttrNames and tdAttriubteAdapters are paired by index, so the
        /// adapters array must be at least as long as the names array.
        /// </summary>
        public GridHtmlConvertor(ModeCode mode, String[] tdAttrNames, ITDAttributeAdapter[] tdAttriubteAdapters)
        {
            Mode = mode;
            if (mode == ModeCode.None)
            {
                _defaultAdapter = new DefaultAdapter(false);
            }
            else if (mode == ModeCode.Design)
            {
                _defaultAdapter = new DesignDefaultAdapter(false);
            }
            // Registration runs after the adapter is chosen, so the handlers go to the adapter for
            // this mode. When neither mode matched, nothing at all is registered.
            NewGridHtmlConvertor(tdAttrNames, tdAttriubteAdapters);
        }

        /// <summary>
        /// ignoreFormStyle becomes the adapter's writeAllStyle flag. True adds border-width to the
        /// style rules and, in view mode, drops the b-mask border class.
        /// </summary>
        public GridHtmlConvertor(ModeCode mode, String[] tdAttrNames, ITDAttributeAdapter[] tdAttriubteAdapters, bool ignoreFormStyle)
        {
            Mode = mode;
            if (mode == ModeCode.None)
            {
                _defaultAdapter = new DefaultAdapter(ignoreFormStyle);
            }
            else if (mode == ModeCode.Design)
            {
                _defaultAdapter = new DesignDefaultAdapter(ignoreFormStyle);
            }
            NewGridHtmlConvertor(tdAttrNames, tdAttriubteAdapters);
        }

        /// <summary>
        /// Registers the default adapter for every stage except TABLE_STYLE, TBODY_* and TR_ATTR,
        /// and registers the built-in td attribute handlers. Caller-supplied handlers are added
        /// last, so on output their non-null values override the built-in ones.
        /// </summary>
        private void NewGridHtmlConvertor(String[] tdAttrNames, ITDAttributeAdapter[] tdAttriubteAdapters)
        {
            if (_defaultAdapter != null)
            {
                // One adapter instance serves each of the stages below and dispatches on the
                // typeCode it is given.
                AddAdapter(AdapterTypeCode.BEGIN, _defaultAdapter);
                AddAdapter(AdapterTypeCode.TABLE_ATTR, _defaultAdapter);
                AddAdapter(AdapterTypeCode.TR_STYLE, _defaultAdapter);
                AddAdapter(AdapterTypeCode.TD_ATTR, _defaultAdapter);
                AddAdapter(AdapterTypeCode.TD_STYLE, _defaultAdapter);
                AddAdapter(AdapterTypeCode.TD_HTML, _defaultAdapter);
                // END is registered, but neither default adapter writes anything for it.
                AddAdapter(AdapterTypeCode.END, _defaultAdapter);

                // fa and fFS both report FitFontSize as "1". Reading fa sets FitFontSize from the
                // value, while reading fFS can only set it to true.
                _defaultAdapter.AddTDAttributeAdapter("fa", new TDAttriubteAdapter(
                    delegate(GridData gridData, int rowNum, int colNum, String attrName)
                    {
                        // Output uses getCell here and input uses getCellEx. A missing cell gives
                        // no attribute.
                        GridCell cell = gridData.getCell(colNum, rowNum);
                        if (cell != null && cell.FitFontSize)
                        {
                            return "1";
                        }
                        return null;
                    },
                    delegate(GridData gridData, int rowNum, int colNum, String attrName, String attrValue)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            cell.FitFontSize = attrValue == "1";
                            gridData.setCell(cell);
                        }
                    }));

                _defaultAdapter.AddTDAttributeAdapter("rV", new TDAttriubteAdapter(
                    delegate(GridData gridData, int rowNum, int colNum, String attrName)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            // The value is written only for types other than 0, 6 and 9. The read
                            // side does accept type 0, but only when CellData is already set.
                            if (cell.CellData != null && cell.DataType != 9 && cell.DataType != 6 && cell.DataType != 0)
                            {
                                return cell.CellData;
                            }
                        }
                        return null;
                    },
                    delegate(GridData gridData, int rowNum, int colNum, String attrName, String attrValue)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            if (cell.CellData != null && cell.DataType != 9 && cell.DataType != 6)
                            {
                                // The changed cell is not passed to setCell here, unlike the other
                                // setters.
                                cell.CellData = attrValue;
                            }
                        }
                    }));

                _defaultAdapter.AddTDAttributeAdapter("iM", new TDAttriubteAdapter(
                    delegate(GridData gridData, int rowNum, int colNum, String attrName)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            if (cell.CanInput)
                            {
                                // For input cells, DataType 5 maps to "5", 10 to "4" and 11 to
                                // "3", and every other type maps to "1". Cells that do not take
                                // input get no attribute.
                                switch (cell.DataType)
                                {
                                    case 5:
                                        {
                                            return "5";
                                        }
                                    case 10:
                                        {
                                            return "4";
                                        }
                                    case 11:
                                        {
                                            return "3";
                                        }
                                }
                                return "1";
                            }
                        }
                        return null;
                    },
                    delegate(GridData gridData, int rowNum, int colNum, String attrName, String attrValue)
                    {
                        // The value read from HTML is not stored.
                        gridData.getCellEx(colNum, rowNum);
                    }));

                _defaultAdapter.AddTDAttributeAdapter("dT", new TDAttriubteAdapter(
                 delegate(GridData gridData, int rowNum, int colNum, String attrName)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            int dataType = cell.DataType;
                            switch (dataType)
                            {
                                // DataType 0 is written as "1", the same value SetDesignMode
                                // assigns.
                                case 0:
                                    {
                                        return "1";
                                    }
                                default:
                                    {
                                        return dataType.ToString();
                                    }
                            }
                        }
                        return null;
                    },
                    delegate(GridData gridData, int rowNum, int colNum, String attrName, String attrValue)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            // int.Parse throws for any value that is not empty and not an integer.
                            if (attrValue != "")
                            {
                                cell.DataType = int.Parse(attrValue);
                            }
                        }
                    }));

                _defaultAdapter.AddTDAttributeAdapter("rOC", new TDAttriubteAdapter(
                    delegate(GridData gridData, int rowNum, int colNum, String attrName)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            // Any of these conditions marks the cell read-only with "1". Reading
                            // it back only sets CanModify.
                            if (cell.DataType == 8 || cell.DataType == 9 || cell.DataType == 6 || cell.ReadOnly || !cell.CanWrite || !cell.CanModify || !cell.CanInput)
                            {
                                return "1";
                            }
                        }
                        return null;
                    },
                    delegate(GridData gridData, int rowNum, int colNum, String attrName, String attrValue)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            // Example: rOC="1" sets CanModify to false, and any other value sets
                            // it to true. The other read-only conditions, such as DataType or
                            // CanInput, are not restored from the attribute.
                            cell.CanModify = "1" != attrValue;
                            gridData.setCell(cell);
                        }
                    }));



                // Indent is written only when it is positive. Reading parses it with int.Parse,
                // which throws on a value that is not an integer.
                _defaultAdapter.AddTDAttributeAdapter("sj", new TDAttriubteAdapter(
                    delegate(GridData gridData, int rowNum, int colNum, String attrName)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null && cell.Indent > 0)
                        {
                            return cell.Indent.ToString();
                        }
                        return null;
                    },
                    delegate(GridData gridData, int rowNum, int colNum, String attrName, String attrValue)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            cell.Indent = int.Parse(attrValue);
                            gridData.setCell(cell);
                        }
                    }));

                // DataFormat 0 is not written. Reading uses int.Parse, so a value that is not an
                // integer throws.
                _defaultAdapter.AddTDAttributeAdapter("fT", new TDAttriubteAdapter(
                    delegate(GridData gridData, int rowNum, int colNum, String attrName)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null && cell.DataFormat != 0)
                        {
                            return cell.DataFormat.ToString();
                        }
                        return null;
                    },
                    delegate(GridData gridData, int rowNum, int colNum, String attrName, String attrValue)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            cell.DataFormat = int.Parse(attrValue);
                            gridData.setCell(cell);
                        }
                    }));

                // The flag is bit 15 of DataProperty, 1 << 15 = 32768. Other bits are neither
                // written nor read here.
                _defaultAdapter.AddTDAttributeAdapter("ths", new TDAttriubteAdapter(
                    delegate(GridData gridData, int rowNum, int colNum, String attrName)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null && (cell.DataProperty & (1 << 15)) != 0)
                        {
                            return "1";
                        }
                        return null;
                    },
                    delegate(GridData gridData, int rowNum, int colNum, String attrName, String attrValue)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            // This sets bit 15 whenever the attribute is present, whatever its
                            // value, and never clears it.
                            cell.DataProperty |= (1 << 15);
                            gridData.setCell(cell);
                        }
                    }));

                _defaultAdapter.AddTDAttributeAdapter("fFS", new TDAttriubteAdapter(
                    delegate(GridData gridData, int rowNum, int colNum, String attrName)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null && cell.FitFontSize)
                        {
                            return "1";
                        }
                        return null;
                    },
                    delegate(GridData gridData, int rowNum, int colNum, String attrName, String attrValue)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            cell.FitFontSize = true;
                            gridData.setCell(cell);
                        }
                    }));

                // ow and oh are output-only. Their setters ignore the value.
                _defaultAdapter.AddTDAttributeAdapter("ow", new TDAttriubteAdapter(
                    delegate(GridData gridData, int rowNum, int colNum, String attrName)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            // ow falls back to "auto" only when getCellEx returns null, so an
                            // existing cell always yields its Width.
                            return cell.Width.ToString();
                        }
                        return "auto";
                    },
                    delegate(GridData gridData, int rowNum, int colNum, String attrName, String attrValue)
                    {
                        return;
                    }));

                _defaultAdapter.AddTDAttributeAdapter("oh", new TDAttriubteAdapter(
                    delegate(GridData gridData, int rowNum, int colNum, String attrName)
                    {
                        GridCell cell = gridData.getCellEx(colNum, rowNum);
                        if (cell != null)
                        {
                            return cell.Height.ToString();
                        }
                        return "auto";
                    },
                    delegate(GridData gridData, int rowNum, int colNum, String attrName, String attrValue)
                    {
                        return;
                    }));
                // Names and handlers are paired by index, and handlers beyond the number of names
                // are ignored. Example: names {"x"} with two handlers registers only the first,
                // under "x".
                for (int i = 0; i < tdAttrNames.Length; i++)
                {
                    _defaultAdapter.AddTDAttributeAdapter(tdAttrNames[i], tdAttriubteAdapters[i]);
                }
            }
        }


        /// <summary>
        /// Fills the cell from the inline style of a td, as design output writes it through
        /// WriteCellStyle. Missing or empty properties leave colours, edge styles, font size and
        /// name, background and alignment as they were. Bold, italic, underline, strike-out and
        /// wrap are always overwritten.
        /// </summary>
        private static void ReadCellStyle(GridCell cell, HtmlReader reader)
        {
            String v;
            v = reader.GetStyleAttribute("color");
            if (!String.IsNullOrEmpty(v))
            {
                cell.FontColor = HtmlColor.Parse(v);
            }
            v = reader.GetStyleAttribute("border-color");

            if (!String.IsNullOrEmpty(v))
            {
                String vc = v.ToLower();
                // A shorthand border colour is applied to all four edges only when it holds
                // exactly one rgb( or one '#', meaning a single colour. Any "buttonface" keyword
                // is removed first. Per-edge colours read below override it.
                if ((vc.LastIndexOf("rgb") == vc.IndexOf("rgb") && vc.IndexOf("rgb") != -1) || (vc.LastIndexOf("#") == vc.IndexOf("#") && vc.IndexOf("#") != -1))
                {
                    // Example: "buttonface #ff0000" has one '#' and no rgb, so all four edges get
                    // #ff0000. "rgb(1,2,3) rgb(4,5,6)" has two rgb and no '#', so nothing is set
                    // in this block.
                    v = v.Replace("buttonface", "").Trim();
                    cell.REdgeColor = HtmlColor.Parse(v);
                    cell.BEdgeColor = HtmlColor.Parse(v);
                    cell.setTEdgeColor(HtmlColor.Parse(v));
                    cell.setLEdgeColor(HtmlColor.Parse(v));
                }
            }

            v = reader.GetStyleAttribute("border-top-color");
            if (!String.IsNullOrEmpty(v))
            {
                cell.setTEdgeColor(HtmlColor.Parse(v));
            }
            v = reader.GetStyleAttribute("border-left-color");
            if (!String.IsNullOrEmpty(v))
            {
                cell.setLEdgeColor(HtmlColor.Parse(v));
            }
            v = reader.GetStyleAttribute("border-right-color");
            if (!String.IsNullOrEmpty(v))
            {
                cell.REdgeColor = HtmlColor.Parse(v);
            }
            v = reader.GetStyleAttribute("border-bottom-color");
            if (!String.IsNullOrEmpty(v))
            {
                cell.BEdgeColor = HtmlColor.Parse(v);
            }
            v = reader.GetStyleAttribute("border-top-style");
            if (!String.IsNullOrEmpty(v))
            {
                cell.setTEdgeStyle(EdgeStyle.Parse(v));
            }
            v = reader.GetStyleAttribute("border-left-style");
            if (!String.IsNullOrEmpty(v))
            {
                cell.setLEdgeStyle(EdgeStyle.Parse(v));
            }
            v = reader.GetStyleAttribute("border-right-style");
            if (!String.IsNullOrEmpty(v))
            {
                cell.REdgeStyle = EdgeStyle.Parse(v);
            }
            v = reader.GetStyleAttribute("border-bottom-style");
            if (!String.IsNullOrEmpty(v))
            {
                cell.BEdgeStyle = EdgeStyle.Parse(v);
            }
            v = reader.GetStyleAttribute("font-size");
            if (!String.IsNullOrEmpty(v))
            {
                // ParseInt keeps only the leading digits, so "10pt" gives 10. WriteCellStyle
                // writes sizes in pt, so the number comes back unchanged.
                cell.FontSize = ParseInt(v);
            }
            v = reader.GetStyleAttribute("font-weight");
            // Missing, "normal" or "400" counts as not bold. Any other value, such as "bold" or
            // "700", counts as bold.
            cell.FontBold = !String.IsNullOrEmpty(v) && !"normal".Equals(v.Trim()) && !"400".Equals(v.Trim());
            v = reader.GetStyleAttribute("font-style");
            // Only an exact "italic" after trimming counts, so "oblique" does not.
            cell.FontItalic = !String.IsNullOrEmpty(v) && "italic".Equals(v.Trim());
            v = reader.GetStyleAttribute("text-decoration");
            // Contains is case-sensitive. A value holding both words sets both flags, and an
            // upper-case value sets neither.
            cell.FontUnderLine = !String.IsNullOrEmpty(v) && v.Contains("underline");
            cell.FontStrikeOut = !String.IsNullOrEmpty(v) && v.Contains("line-through");
            v = reader.GetStyleAttribute("font-family");
            if (!String.IsNullOrEmpty(v))
            {
                cell.FontName = v;
            }
            v = reader.GetStyleAttribute("background-color");
            if (!String.IsNullOrEmpty(v))
            {
                cell.BackColor = HtmlColor.Parse(v);
            }
            v = reader.GetStyleAttribute("word-wrap");
            // Wrapping is set only for an exact "break-word". Any other value or a missing one
            // turns it off.
            cell.WrapLine = "break-word".Equals(v);
            v = reader.GetStyleAttribute("text-align");
            // WriteCellStyle leaves text-align out for left alignment, so a left-aligned cell read
            // back from its output keeps whatever HorzAlign the cell already had.
            if (!String.IsNullOrEmpty(v))
            {
                // Any value other than left, start or right, including "justify", maps to centred,
                // which is 3.
                if ("left".Equals(v.Trim()) || "start".Equals(v.Trim()))
                {
                    cell.HorzAlign = 1;
                }
                else if ("right".Equals(v.Trim()))
                {
                    cell.HorzAlign = 2;
                }
                else
                {
                    cell.HorzAlign = 3;
                }
            }
            // top gives 1, bottom gives 2, and any other value gives 3. WriteCellStyle writes 1 as
            // top, 2 as bottom and anything else as middle.
            v = reader.GetStyleAttribute("vertical-align");
            if (!String.IsNullOrEmpty(v))
            {
                if ("top".Equals(v.Trim()))
                {
                    cell.VertAlign = 1;
                }
                else if ("bottom".Equals(v.Trim()))
                {
                    cell.VertAlign = 2;
                }
                else
                {
                    cell.VertAlign = 3;
                }
            }
        }

        /// <summary>
        /// '&amp;' has to be replaced first, or the '&amp;' in the entities added afterwards would
        /// be escaped again.
        /// </summary>
        private static String EncodeText(String text)
        {
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        private static bool IsNum(String value)
        {
            // True only for a non-empty run of digits with no sign, space or unit. In .NET, \d
            // also matches decimal digits of other scripts.
            return Regex.IsMatch(value, "^\\d+$");
        }

        /// <summary>
        /// Parses the leading decimal digits after any leading whitespace and stops at the first
        /// non-digit. For example, " 12pt" gives 12. A sign or no digits gives 0, and very long
        /// digit runs overflow silently.
        /// </summary>
        private static int ParseInt(String value)
        {
            int b = 0;

            int n = 0;
            char ch = '0';

            // Only leading whitespace is skipped, and a null value throws here.
            value = value.TrimStart();

            // ch is assigned inside the condition, and n++ has already moved past the character
            // that ends the loop. Example: "12.5px" gives 12.
            while (n < value.Length && (ch = value[n++]) >= '0' && ch <= '9')
            {
                b = b * 10 + (ch - '0');
            }
            return b;
        }

        /// <summary>
        /// Writes the CSS for one cell style. Each edge's width and colour is then overridden with
        /// 1px and #afbcc4, so only edge styles, font, background and alignment come from the cell.
        /// The border width is written only when writeWholeStyle is true.
        /// </summary>
        private static void WriteCellStyle(GridCell cell, HtmlWriter writer, bool writeWholeStyle)
        {
            // The explicit string casts use conversion operators of HtmlColor and EdgeStyle to get
            // the CSS text for each colour and edge style.
            String color = (String)new HtmlColor(cell.FontColor);
            String buttomColor = (String)new HtmlColor(cell.BEdgeColor);
            String rightColor = (String)new HtmlColor(cell.REdgeColor);
            String leftColor = (String)new HtmlColor(cell.getLEdgeColor());
            String topColor = (String)new HtmlColor(cell.getTEdgeColor());
            String rightStyle = (String)new EdgeStyle(cell.REdgeStyle);
            String bottomStyle = (String)new EdgeStyle(cell.BEdgeStyle);
            String topStyle = (String)new EdgeStyle(cell.getTEdgeStyle());
            String leftStyle = (String)new EdgeStyle(cell.getLEdgeStyle());
            String backColor = (String)new HtmlColor(cell.BackColor);
            int fontsize = cell.FontSize;
            int rightWidth = cell.REdgeStyle > 4 ? 2 : 1;//REdgeStyle
            int buttomWidth = cell.BEdgeStyle > 4 ? 2 : 1;//
            int leftWidth = cell.BackStyle == BackStyles.TLRaised ? 1 : 0;//BackStyle 
            int topWidth = cell.BackStyle == BackStyles.TLRaised ? 1 : 0;//BackStyle 

            // Black or an empty colour is left out, so it falls back to the page's text colour.
            if (!color.Equals("#000000") && !color.Equals(""))
            {
                writer.WriteRaw("color:" + color + ";");
            }

            //默认加边框
            leftWidth = 1;
            rightWidth = 1;
            topWidth = 1;
            buttomWidth = 1;

            topColor = "#afbcc4";
            rightColor = "#afbcc4";
            buttomColor = "#afbcc4";
            leftColor = "#afbcc4";

            if (writeWholeStyle)
            {
                // By this point all four widths are 1, so the rule gets border-width:1px 1px 1px
                // 1px.
                writer.WriteStyleAttribute("border-width", String.Format("{0}px {1}px {2}px {3}px", topWidth, rightWidth, buttomWidth, leftWidth));
            }
            writer.WriteStyleAttribute("border-top-color", topColor);
            writer.WriteStyleAttribute("border-left-color", leftColor);
            writer.WriteStyleAttribute("border-right-color", rightColor);
            writer.WriteStyleAttribute("border-bottom-color", buttomColor);
            writer.WriteStyleAttribute("border-top-style", topStyle);
            writer.WriteStyleAttribute("border-left-style", leftStyle);
            writer.WriteStyleAttribute("border-right-style", rightStyle);
            writer.WriteStyleAttribute("border-bottom-style", bottomStyle);


            // The font size is always written in points, and a size of 0 is written as 0pt.
            writer.WriteStyleAttribute("font-size", fontsize + "pt");



            if (cell.FontBold)
            {
                writer.WriteStyleAttribute("font-weight", "bold");
            }
            if (cell.FontItalic)
            {
                writer.WriteStyleAttribute("font-style", "italic");
            }

            string fontDecoration = "";
            if (cell.FontUnderLine)
            {
                fontDecoration += "underline";
            }
            if (cell.FontStrikeOut)
            {
                // The leading space separates it from "underline". When there is no underline, the
                // value keeps the space.
                fontDecoration += " line-through";
            }
            // Example: underline alone gives "underline", and underline with strike-out gives
            // "underline line-through".
            if (!string.IsNullOrEmpty(fontDecoration))
            {
                writer.WriteStyleAttribute("text-decoration", fontDecoration);
            }
            string fontname = cell.FontName;
            // FontName must not be null, because Trim is called on it.
            if (!"".Equals(fontname.Trim()))
            {
                writer.WriteStyleAttribute("font-family", fontname);
            }
            if (cell.WrapLine)
            {
                // These let the browser break long words itself. The line breaks from
                // GetWrapLineText are added separately, as <br/> in the cell content.
                writer.WriteStyleAttribute("word-wrap", "break-word");
                writer.WriteStyleAttribute("word-break", "break-all");
            }
            // background-color is written unconditionally, even when the colour string is empty.
            writer.WriteStyleAttribute("background-color", backColor);
            if (cell.DataType == 8)
            {
                writer.WriteStyleAttribute("writing-mode", "tb-rl");
            }
            if (cell.VertText && !cell.EmptyCell)
            {
                writer.WriteStyleAttribute("writing-mode", "tb-rl");
                // Unlike the td-level rules, this style-class path only treats HorzAlign 4 as
                // spread text. Its vertical-text case maps HorzAlign 1, not 2, to top.
                if (4 == cell.HorzAlign)
                {
                    int letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(cell.FontName, cell.FontSize, System.Drawing.FontStyle.Regular, cell.ShowText, cell.Width);
                    if (letterSpacing > 0)
                    {
                        writer.WriteStyleAttribute("letter-spacing", letterSpacing + "em");
                    }
                }
                else
                {
                    switch (cell.HorzAlign)
                    {
                        case 1:
                            writer.WriteStyleAttribute("text-align", "left");
                            break;
                        case 2:
                            writer.WriteStyleAttribute("text-align", "right");
                            break;
                        default:
                            writer.WriteStyleAttribute("text-align", "center");
                            break;
                    }
                }
                switch (cell.HorzAlign)
                {
                    case 1:
                        writer.WriteStyleAttribute("vertical-align", "top");
                        break;
                    case 3:
                        writer.WriteStyleAttribute("vertical-align", "middle");
                        break;
                    default:
                        writer.WriteStyleAttribute("vertical-align", "bottom");
                        break;
                }
            }
            else
            {
                if (!cell.EmptyCell)
                {
                    if (4 == cell.HorzAlign)
                    {
                        int letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(cell.FontName, cell.FontSize, System.Drawing.FontStyle.Regular, cell.ShowText, cell.Width);
                        if (letterSpacing > 0)
                        {
                            writer.WriteStyleAttribute("letter-spacing", letterSpacing + "em");
                        }
                    }
                    else
                    {
                        string textAlign;
                        switch (cell.HorzAlign)
                        {
                            case 1:
                                textAlign = "left";
                                break;
                            case 2:
                                textAlign = "right";
                                break;
                            case 3:
                                textAlign = "center";
                                break;
                            default:
                                textAlign = "left";
                                break;
                        }
                        if (!"left".Equals(textAlign))
                        {
                            writer.WriteStyleAttribute("text-align", textAlign);
                        }
                    }
                    string verticalAlign;
                    switch (cell.VertAlign)
                    {
                        case 1:
                            verticalAlign = "top";
                            break;
                        case 2:
                            verticalAlign = "bottom";
                            break;
                        default:
                            verticalAlign = "middle";
                            break;
                    }
                    writer.WriteStyleAttribute("vertical-align", verticalAlign);
                }
                else
                {
                    writer.WriteStyleAttribute("text-align", "center");
                    writer.WriteStyleAttribute("vertical-align", "middle");
                }
            }

        }
        /// <summary>
        /// Writes the plain HTML table. The order is BEGIN output, then a hidden state input, then
        /// table, tbody, and each tr and td with their attribute, style and content stages, then
        /// END.
        /// </summary>
        public void Write(TextWriter writer)
        {
            GridData gridData = this.GridData;
                
            // With no GridData nothing is written, not even the hidden input, and the writer is
            // not closed.
            if (gridData != null)
            {
                
                // 行高为0的行不显示，原本是可以显示的行，就设置为不可显示
                for (int row = 0; row < gridData.RowCount; row++)
                {
                    // This changes the grid itself. Rows with height 0 stay invisible after Write
                    // returns, and no row is made visible here.
                    if (gridData.getRowHeights(row) == 0)
                    {
                        gridData.setRowVisible(row, false);
                    }
                }

                // 列宽为0的行不显示，原本是可以显示的行，就设置为不可显示
                for (int col = 0; col < gridData.ColCount; col++)
                {
                    if (gridData.getColWidths(col) == 0)
                    {
                        gridData.setColVisible(col, false);
                    }
                }

                HtmlWriter htmlWriter = new HtmlWriter(writer);
                // 最开始加载
                if (_adpaters.ContainsKey(AdapterTypeCode.BEGIN))
                {
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.BEGIN])
                    {
                        // -1 stands for the row and column at table-level stages.
                        adapter.ToHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.BEGIN);
                    }
                }

                int scrollTopCol = 0;
                int scrollTopRow = 0;
                // Design mode always writes 0 for both scroll values, so the editor starts
                // unscrolled.
                if (Mode == ModeCode.None)
                {
                    scrollTopCol = gridData.ScrollTopCol;
                    scrollTopRow = gridData.ScrollTopRow;
                }
                // The hidden input carries ScrollTopCol and ScrollTopRow as unquoted numbers, with
                // an empty value.
                htmlWriter.WriteRaw(String.Format("<input type='hidden' class='hiddenSTATE' id='hiddenSTATE' ScrollTopCol={0} ScrollTopRow={1} value=''  />", scrollTopCol, scrollTopRow));
                htmlWriter.WriteRaw("<table ");
                if (_adpaters.ContainsKey(AdapterTypeCode.TABLE_ATTR))
                {
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TABLE_ATTR])
                    {
                        adapter.ToHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.TABLE_ATTR);
                    }
                }
                // The constructors register nothing for TABLE_STYLE, TBODY_ATTR, TBODY_STYLE or
                // TR_ATTR, so these blocks write only when another adapter has been added for
                // them.
                if (_adpaters.ContainsKey(AdapterTypeCode.TABLE_STYLE))
                {
                    htmlWriter.WriteRaw(" style=\"");
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TABLE_STYLE])
                    {
                        adapter.ToHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.TABLE_STYLE);
                    }
                    htmlWriter.WriteRaw("\" ");
                }
                htmlWriter.WriteRaw(">");

                htmlWriter.WriteRaw("<tbody ");
                if (_adpaters.ContainsKey(AdapterTypeCode.TBODY_ATTR))
                {
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TBODY_ATTR])
                    {
                        adapter.ToHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.TBODY_ATTR);
                    }
                }
                if (_adpaters.ContainsKey(AdapterTypeCode.TBODY_STYLE))
                {
                    htmlWriter.WriteRaw(" style=\"");
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TBODY_STYLE])
                    {
                        adapter.ToHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.TBODY_STYLE);
                    }
                    htmlWriter.WriteRaw("\" ");
                }
                htmlWriter.WriteRaw(">");

                // Every row and every cell is written, hidden ones included, so td positions match
                // grid coordinates. Read numbers rows and columns by counting tr and td elements
                // the same way.
                for (int row = 0; row < gridData.RowCount; row++)
                {
                    htmlWriter.WriteRaw("<tr ");
                    if (_adpaters.ContainsKey(AdapterTypeCode.TR_ATTR))
                    {
                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TR_ATTR])
                        {
                            adapter.ToHtml(htmlWriter, gridData, row, -1, AdapterTypeCode.TR_ATTR);
                        }
                    }
                    if (_adpaters.ContainsKey(AdapterTypeCode.TR_STYLE))
                    {
                        htmlWriter.WriteRaw(" style=\"");
                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TR_STYLE])
                        {
                            adapter.ToHtml(htmlWriter, gridData, row, -1, AdapterTypeCode.TR_STYLE);
                        }
                        htmlWriter.WriteRaw("\" ");
                    }
                    htmlWriter.WriteRaw(">");

                    for (int col = 0; col < gridData.ColCount; col++)
                    {
                        // Each position's cell is dereferenced here, so getCell must return a cell
                        // for every coordinate, even though the adapters check for null
                        // themselves.
                        GridCell cell = gridData.getCell(col, row);
                        // Empty cells are given the text "——" in the grid itself, before TD_HTML
                        // renders it.
                        if (cell.EmptyCell)
                        {
                            cell.ShowText = "——";
                        }
                        htmlWriter.WriteRaw("<td ");
                        if (_adpaters.ContainsKey(AdapterTypeCode.TD_ATTR))
                        {
                            foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_ATTR])
                            {
                                adapter.ToHtml(htmlWriter, gridData, row, col, AdapterTypeCode.TD_ATTR);
                            }
                        }
                        if (_adpaters.ContainsKey(AdapterTypeCode.TD_STYLE))
                        {
                            // Adapters write style properties between the opening and closing
                            // quotes written here, so a value containing a double quote would end
                            // the attribute early.
                            htmlWriter.WriteRaw(" style=\"");
                            foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_STYLE])
                            {
                                adapter.ToHtml(htmlWriter, gridData, row, col, AdapterTypeCode.TD_STYLE);
                            }
                            htmlWriter.WriteRaw("\" ");
                        }
                        // TD_ATTR and TD_STYLE run before TD_HTML, which is how the wrapped
                        // ShowText from TD_STYLE reaches the cell content.
                        htmlWriter.WriteRaw(">");
                        if (_adpaters.ContainsKey(AdapterTypeCode.TD_HTML))
                        {
                            foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_HTML])
                            {
                                adapter.ToHtml(htmlWriter, gridData, row, col, AdapterTypeCode.TD_HTML);
                            }
                        }
                        htmlWriter.WriteRaw("</td>");
                    }
                    htmlWriter.WriteRaw("</tr>");
                }
                htmlWriter.WriteRaw("</tbody>");
                htmlWriter.WriteRaw("</table>");
                if (_adpaters.ContainsKey(AdapterTypeCode.END))
                {
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.END])
                    {
                        adapter.ToHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.END);
                    }
                }
                htmlWriter.Close();
            }

        }

        public void WriteXslt(TextWriter writer)
        {
            GridData gridData = this.GridData;
            if (gridData != null)
            {
                // 行高为0的行不显示，原本是可以显示的行，就设置为不可显示
                for (int row = 0; row < gridData.RowCount; row++)
                {
                    if (gridData.getRowHeights(row) == 0)
                    {
                        gridData.setRowVisible(row, false);
                    }
                }

                // 列宽为0的行不显示，原本是可以显示的行，就设置为不可显示
                for (int col = 0; col < gridData.ColCount; col++)
                {
                    if (gridData.getColWidths(col) == 0)
                    {
                        gridData.setColVisible(col, false);
                    }
                }

                HtmlWriter htmlWriter = new HtmlWriter(writer);
                // 最开始加载
                if (_adpaters.ContainsKey(AdapterTypeCode.BEGIN))
                {
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.BEGIN])
                    {
                        adapter.ToXsltHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.BEGIN, ref xsltstr);
                    }
                }

                // ScrollTopCol is 0 when the data's /root/ScrollTopCol is '0', and otherwise the
                // grid's value.
                string scrollTopColVariable = "<xsl:variable name=\"ScrollTopCol\"><xsl:choose><xsl:when test=\"/root/ScrollTopCol='0'\">0</xsl:when><xsl:otherwise>{0}</xsl:otherwise></xsl:choose></xsl:variable>";
                // ScrollTopCol becomes an XSLT variable evaluated when the template runs, while
                // ScrollTopRow is written as a fixed number from the grid.
                htmlWriter.WriteRaw(String.Format(scrollTopColVariable, gridData.ScrollTopCol));
                htmlWriter.WriteRaw("<input type='hidden' class='hiddenSTATE' id='hiddenSTATE' ScrollTopCol='{$ScrollTopCol}' ScrollTopRow='" + gridData.ScrollTopRow + "' value=''  />");
                htmlWriter.WriteRaw("<table ");
                if (_adpaters.ContainsKey(AdapterTypeCode.TABLE_ATTR))
                {
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TABLE_ATTR])
                    {
                        adapter.ToXsltHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.TABLE_ATTR, ref xsltstr);
                    }
                }
                if (_adpaters.ContainsKey(AdapterTypeCode.TABLE_STYLE))
                {
                    htmlWriter.WriteRaw(" style=\"");
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TABLE_STYLE])
                    {
                        adapter.ToXsltHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.TABLE_STYLE, ref xsltstr);
                    }
                    htmlWriter.WriteRaw("\" ");
                }
                htmlWriter.WriteRaw(">");

                htmlWriter.WriteRaw("<tbody ");
                if (_adpaters.ContainsKey(AdapterTypeCode.TBODY_ATTR))
                {
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TBODY_ATTR])
                    {
                        adapter.ToXsltHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.TBODY_ATTR, ref xsltstr);
                    }
                }
                if (_adpaters.ContainsKey(AdapterTypeCode.TBODY_STYLE))
                {
                    htmlWriter.WriteRaw(" style=\"");
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TBODY_STYLE])
                    {
                        adapter.ToXsltHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.TBODY_STYLE, ref xsltstr);
                    }
                    htmlWriter.WriteRaw("\" ");
                }
                htmlWriter.WriteRaw(">");

                // Each entry holds start, end, kind and key, taken from "kind,start,end,key".
                // Regions are found by probing column 1 of each row for row regions and row 1 of
                // each column for column regions, and only the first TD_ATTR adapter is asked.
                List<int[]> rows = new List<int[]>();
                for (int row = 0; row < gridData.RowCount; row++)
                {
                    if (_adpaters.ContainsKey(AdapterTypeCode.TD_ATTR))
                    {
                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_ATTR])
                        {
                            var reg = adapter.getRegion(gridData, row, 1);
                            if (reg == null) break;
                            // Only kind "3" counts as a row region. Example: "3,2,4,7" is stored
                            // as {2, 4, 3, 7}, which means rows 2 to 4 with key 7. A value with
                            // fewer than four fields, or with a field that is not a number,
                            // throws.
                            if (reg.Split(',')[0] != "3")
                            {
                                break;
                            }
                            rows.Add(new int[] { int.Parse(reg.Split(',')[1]), int.Parse(reg.Split(',')[2]), int.Parse(reg.Split(',')[0]), int.Parse(reg.Split(',')[3]) });
                            break;
                        }
                    }
                }
                List<int[]> cols = new List<int[]>();
                for (int col = 0; col < gridData.ColCount; col++)
                {
                    if (_adpaters.ContainsKey(AdapterTypeCode.TD_ATTR))
                    {
                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_ATTR])
                        {
                            var reg = adapter.getRegion(gridData, 1, col);
                            if (reg == null) break;
                            // Kind "2" counts as a column region. Example: "2,1,3,5" covers
                            // columns 1 to 3 with key 5.
                            if (reg.Split(',')[0] != "2")
                            {
                                break;
                            }
                            cols.Add(new int[] { int.Parse(reg.Split(',')[1]), int.Parse(reg.Split(',')[2]), int.Parse(reg.Split(',')[0]), int.Parse(reg.Split(',')[3]) });
                            break;
                        }
                    }
                }

                for (int row = 0; row < gridData.RowCount; row++)
                {
                    Boolean ss = false;
                    // Opens at most one region per row. If two regions start on the same row, only
                    // the first is opened, yet both would be closed.
                    foreach (int[] c in rows)
                    {
                        // The row region opens before the tr. The rows from c[0] to c[1] are
                        // therefore repeated once for each Row of every Reg whose @Key equals the
                        // region key.
                        if (c[0] == row)
                        {
                            // 待生成的区域开始 
                            htmlWriter.WriteRaw("<xsl:for-each select=\"/root/Fload/Reg[@Key='" + c[3] + "']\">");
                            htmlWriter.WriteRaw("<xsl:for-each select=\"Row\">");
                            break;
                        }
                    }

                    // A row counts as inside a region when any row region spans it, its first and
                    // last rows included.
                    foreach (int[] c in rows)
                    {
                        // Cells inside a repeating row region get fkey set to the current Row's
                        // @Key.
                        if (c[0] <= row && c[1] >= row)
                        {
                            ss = true;
                        }
                    }

                    htmlWriter.WriteRaw("<tr ");
                    if (_adpaters.ContainsKey(AdapterTypeCode.TR_ATTR))
                    {
                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TR_ATTR])
                        {
                            adapter.ToXsltHtml(htmlWriter, gridData, row, -1, AdapterTypeCode.TR_ATTR, ref xsltstr);
                        }
                    }
                    if (_adpaters.ContainsKey(AdapterTypeCode.TR_STYLE))
                    {
                        htmlWriter.WriteRaw(" style=\"");
                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TR_STYLE])
                        {
                            adapter.ToXsltHtml(htmlWriter, gridData, row, -1, AdapterTypeCode.TR_STYLE, ref xsltstr);
                        }
                        htmlWriter.WriteRaw("\" ");
                    }
                    htmlWriter.WriteRaw(">");
                    for (int col = 0; col < gridData.ColCount; col++)
                    {
                        foreach (int[] c in cols)
                        {
                            // The column region opens before the td, so the cells from c[0] to
                            // c[1] are repeated inside this tr once for each Row of the keyed Reg.
                            if (c[0] == col)
                            {
                                //写入判断开始（包含块级别）
                                htmlWriter.WriteRaw("<xsl:for-each select=\"/root/Fload/Reg[@Key='" + c[3] + "']\">");
                                htmlWriter.WriteRaw("<xsl:for-each select=\"Row\">");
                                break;
                            }
                        }

                        // As in Write, every cell is dereferenced, and empty cells get "——" before
                        // the adapters run.
                        GridCell cell = gridData.getCell(col, row);
                        if (cell.EmptyCell)
                        {
                            cell.ShowText = "——";
                        }
                        htmlWriter.WriteRaw("<td ");
                        if (_adpaters.ContainsKey(AdapterTypeCode.TD_ATTR))
                        {
                            foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_ATTR])
                            {
                                adapter.ToXsltHtml(htmlWriter, gridData, row, col, AdapterTypeCode.TD_ATTR, ref xsltstr);
                            }
                        }
                        if (ss)
                        {
                            htmlWriter.WriteRaw("  fkey=\"{@Key}\"  ");
                        }
                        if (_adpaters.ContainsKey(AdapterTypeCode.TD_STYLE))
                        {
                            htmlWriter.WriteRaw(" style=\"");
                            foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_STYLE])
                            {
                                adapter.ToXsltHtml(htmlWriter, gridData, row, col, AdapterTypeCode.TD_STYLE, ref xsltstr);
                            }
                            htmlWriter.WriteRaw("\" ");
                        }
                        htmlWriter.WriteRaw(">");
                        if (_adpaters.ContainsKey(AdapterTypeCode.TD_HTML))
                        {
                            foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_HTML])
                            {
                                adapter.ToXsltHtml(htmlWriter, gridData, row, col, AdapterTypeCode.TD_HTML, ref xsltstr);
                            }
                        }
                        htmlWriter.WriteRaw("</td>");
                        // Column regions are closed after the td, so each one must open and close
                        // within the same row or the output is not well formed.
                        foreach (int[] c in cols)
                        {
                            if (c[1] == col)
                            {
                                //写入判断结果
                                htmlWriter.WriteRaw("</xsl:for-each>");
                                htmlWriter.WriteRaw("</xsl:for-each>");
                                break;
                            }
                        }
                    }
                    htmlWriter.WriteRaw("</tr>");

                    foreach (int[] c in rows)
                    {
                        // The row region closes after the tr of its last row, matching the two
                        // for-each elements opened at its first row.
                        if (c[1] == row)
                        {
                            // 待生成的区域结束
                            htmlWriter.WriteRaw("</xsl:for-each>");
                            htmlWriter.WriteRaw("</xsl:for-each>");
                            break;
                        }
                    }
                }

                htmlWriter.WriteRaw("</tbody>");
                htmlWriter.WriteRaw("</table>");
                if (_adpaters.ContainsKey(AdapterTypeCode.END))
                {
                    foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.END])
                    {
                        adapter.ToXsltHtml(htmlWriter, gridData, -1, -1, AdapterTypeCode.END, ref xsltstr);
                    }
                }
                htmlWriter.Close();
            }
        }


        /// <summary>
        /// Must be set before Write, WriteXslt or Read; when it is null, each of them writes or
        /// reads nothing. The convertor changes this grid while writing and reading.
        /// </summary>
        public GridData GridData
        {
            get;
            set;
        }

        /// <summary>
        /// Set only by the mode constructors, and the parameterless constructor leaves it at None.
        /// Write uses it to decide whether the scroll values go into the hidden input.
        /// </summary>
        public ModeCode Mode
        {
            get;
            private set;
        }

        /// <summary>
        /// Keeps only the text up to and including the first "&lt;/table&gt;", where 8 is the tag's
        /// length. If there is no "&lt;/table&gt;", pos is -1 and only the first 7 characters are
        /// kept.
        /// </summary>
        public void Read(String html)
        {
            int pos = html.IndexOf("</table>", StringComparison.OrdinalIgnoreCase);
            // Example: with "</table>" found at index 20, Substring(0, 28) ends right after the
            // tag. A null html throws.
            html = html.Substring(0, pos + 8);
            this.Read(new StringReader(html));
        }

        /// <summary>
        /// Rebuilds the grid from a table that must be the first node. Row and column numbers count
        /// tr and td elements in order, so spans are not skipped. The output's sizing row and
        /// column arrive as row 0 and column 0.
        /// </summary>
        public void Read(TextReader reader)
        {
            GridData gridData = this.GridData;
            if (gridData != null)
            {
                HtmlReader htmlReader = new HtmlReader(reader);
                // The table element is checked only on the first node read. Write places its BEGIN
                // output and the hidden input ahead of <table>.
                htmlReader.Read();

                if (!htmlReader.EOF && "table".Equals(htmlReader.Name.ToLower()))
                {
                    if (_adpaters.ContainsKey(AdapterTypeCode.TABLE_ATTR))
                    {
                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TABLE_ATTR])
                        {
                            adapter.FromHtmlBegin(htmlReader, gridData, -1, -1, AdapterTypeCode.TABLE_ATTR);
                        }
                    }
                    if (_adpaters.ContainsKey(AdapterTypeCode.TABLE_STYLE))
                    {
                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TABLE_STYLE])
                        {
                            adapter.FromHtmlBegin(htmlReader, gridData, -1, -1, AdapterTypeCode.TABLE_STYLE);
                        }
                    }

                    // tableDepth is taken after moving to the child, so the tbody end element is
                    // matched at that depth.
                    htmlReader.Read();
                    // row counts tr elements across the tbody from 0, so the sizing row, which is
                    // written first, is row 0.
                    int row = 0;

                    int tableDepth = htmlReader.Depth;
                    while (!htmlReader.EOF)
                    {
                        if ("tbody".Equals(htmlReader.Name.ToLower()))
                        {
                            if (_adpaters.ContainsKey(AdapterTypeCode.TBODY_ATTR))
                            {
                                foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TBODY_ATTR])
                                {
                                    adapter.FromHtmlBegin(htmlReader, gridData, -1, -1, AdapterTypeCode.TBODY_ATTR);
                                }
                            }
                            if (_adpaters.ContainsKey(AdapterTypeCode.TBODY_STYLE))
                            {
                                foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TBODY_STYLE])
                                {
                                    adapter.FromHtmlBegin(htmlReader, gridData, -1, -1, AdapterTypeCode.TBODY_STYLE);
                                }
                            }

                            htmlReader.Read();

                            while (!htmlReader.EOF)
                            {
                                // Text nodes, end tags and other elements at this level go to the
                                // else branch, which only advances the reader.
                                if (htmlReader.NodeType == XmlNodeType.Element && "tr".Equals(htmlReader.Name.ToLower()))
                                {
                                    if (_adpaters.ContainsKey(AdapterTypeCode.TR_ATTR))
                                    {
                                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TR_ATTR])
                                        {
                                            adapter.FromHtmlBegin(htmlReader, gridData, row, -1, AdapterTypeCode.TR_ATTR);
                                        }
                                    }
                                    if (_adpaters.ContainsKey(AdapterTypeCode.TR_STYLE))
                                    {
                                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TR_STYLE])
                                        {
                                            adapter.FromHtmlBegin(htmlReader, gridData, row, -1, AdapterTypeCode.TR_STYLE);
                                        }
                                    }

                                    int col = 0;
                                    int trDepth = htmlReader.Depth;
                                    htmlReader.Read();      //do tr

                                    while (!htmlReader.EOF)
                                    {
                                        if (htmlReader.NodeType == XmlNodeType.Element && "td".Equals(htmlReader.Name.ToLower()))
                                        {
                                            if (_adpaters.ContainsKey(AdapterTypeCode.TD_ATTR))
                                            {
                                                foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_ATTR])
                                                {
                                                    // All three Begin stages run while the reader sits
                                                    // on the td start tag. All three End stages then run
                                                    // at the same position, before the reader moves into
                                                    // the cell's content.
                                                    adapter.FromHtmlBegin(htmlReader, gridData, row, col, AdapterTypeCode.TD_ATTR);
                                                }
                                            }
                                            if (_adpaters.ContainsKey(AdapterTypeCode.TD_STYLE))
                                            {
                                                foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_STYLE])
                                                {
                                                    adapter.FromHtmlBegin(htmlReader, gridData, row, col, AdapterTypeCode.TD_STYLE);
                                                }
                                            }
                                            if (_adpaters.ContainsKey(AdapterTypeCode.TD_HTML))
                                            {
                                                foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_HTML])
                                                {
                                                    adapter.FromHtmlBegin(htmlReader, gridData, row, col, AdapterTypeCode.TD_HTML);
                                                }
                                            }

                                            if (_adpaters.ContainsKey(AdapterTypeCode.TD_ATTR))
                                            {
                                                foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_ATTR])
                                                {
                                                    adapter.FromHtmlEnd(htmlReader, gridData, row, col, AdapterTypeCode.TD_ATTR);
                                                }
                                            }
                                            if (_adpaters.ContainsKey(AdapterTypeCode.TD_STYLE))
                                            {
                                                foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_STYLE])
                                                {
                                                    adapter.FromHtmlEnd(htmlReader, gridData, row, col, AdapterTypeCode.TD_STYLE);
                                                }
                                            }
                                            if (_adpaters.ContainsKey(AdapterTypeCode.TD_HTML))
                                            {
                                                foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TD_HTML])
                                                {
                                                    adapter.FromHtmlEnd(htmlReader, gridData, row, col, AdapterTypeCode.TD_HTML);
                                                }
                                            }

                                            // col advances only for td elements, so text or other
                                            // nodes between cells do not shift the numbering.
                                            ++col;
                                        }
                                        // Moves on first and then checks for </tr> at the tr's own
                                        // depth, so nested content in a cell is skipped over.
                                        htmlReader.Read();
                                        if (htmlReader.NodeType == XmlNodeType.EndElement && htmlReader.Depth == trDepth)
                                        { //</tr>
                                            break;
                                        }
                                    }

                                    // The tr's End stages run while the reader is on its end tag.
                                    if (_adpaters.ContainsKey(AdapterTypeCode.TR_ATTR))
                                    {
                                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TR_ATTR])
                                        {
                                            adapter.FromHtmlEnd(htmlReader, gridData, row, -1, AdapterTypeCode.TR_ATTR);
                                        }
                                    }
                                    if (_adpaters.ContainsKey(AdapterTypeCode.TR_STYLE))
                                    {
                                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TR_STYLE])
                                        {
                                            adapter.FromHtmlEnd(htmlReader, gridData, row, -1, AdapterTypeCode.TR_STYLE);
                                        }
                                    }

                                    // row advances once per tr, whether or not the tr held any td.
                                    ++row;
                                }
                                else
                                {
                                    htmlReader.Read();
                                    if (htmlReader.NodeType == XmlNodeType.EndElement && htmlReader.Depth == tableDepth)
                                    {
                                        break;      //</tbody>
                                    }
                                }
                            }

                            if (_adpaters.ContainsKey(AdapterTypeCode.TBODY_ATTR))
                            {
                                foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TBODY_ATTR])
                                {
                                    adapter.FromHtmlEnd(htmlReader, gridData, -1, -1, AdapterTypeCode.TBODY_ATTR);
                                }
                            }
                            if (_adpaters.ContainsKey(AdapterTypeCode.TBODY_STYLE))
                            {
                                foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TBODY_STYLE])
                                {
                                    adapter.FromHtmlEnd(htmlReader, gridData, -1, -1, AdapterTypeCode.TBODY_STYLE);
                                }
                            }
                        }
                        // Only the first child of the table is handled. If it is not tbody, no
                        // rows are read.
                        htmlReader.Read();
                        break;
                    }

                    // The table's End stages run after the tbody has been handled, or straight
                    // after the first child when it is not a tbody.
                    if (_adpaters.ContainsKey(AdapterTypeCode.TABLE_ATTR))
                    {
                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TABLE_ATTR])
                        {
                            adapter.FromHtmlEnd(htmlReader, gridData, -1, -1, AdapterTypeCode.TABLE_ATTR);
                        }
                    }
                    if (_adpaters.ContainsKey(AdapterTypeCode.TABLE_STYLE))
                    {
                        foreach (GridHtmlConvertorAdapter adapter in _adpaters[AdapterTypeCode.TABLE_STYLE])
                        {
                            adapter.FromHtmlEnd(htmlReader, gridData, -1, -1, AdapterTypeCode.TABLE_STYLE);
                        }
                    }
                }

                htmlReader.Close();
            }
        }

        public override String ToString()
        {
            // Each call runs Write again, so the grid changes Write makes are applied again:
            // zero-size rows and columns hidden, "——" in empty cells, and wrapped ShowText.
            StringWriter sw = new StringWriter();
            this.Write(sw);

            return sw.ToString();
        }

        public String ToXsltString()
        {
            // Each call appends to the xsltstr buffers through WriteXslt. In Design mode it throws
            // NotSupportedException.
            StringWriter sw = new StringWriter();
            this.WriteXslt(sw);

            return sw.ToString();
        }

        /// <summary>
        /// Wraps the collected XSLT parts in a stylesheet header. When slot 0 is empty, only the
        /// opening of a plain root template is produced. Otherwise it adds the JavaScript
        /// getfontsize helper and an "ext" template that calls "main" with slot 0 when the function
        /// is available and with slot 1 otherwise, followed by the opening of "main" with slot 2.
        /// Closing tags are not added here.
        /// </summary>
        public String XsltStr
        {
            get
            {
                StringBuilder strb = new StringBuilder();
                // Slot 0 decides which form is built, and slots 1 and 2 are not used when it is
                // empty.
                if (String.IsNullOrEmpty(this.xsltstr[0].ToString()))
                {
                    strb.Append("<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\" exclude-result-prefixes=\"msxsl\" >");
                    strb.Append("<xsl:template   match=\"/\" >");
                }
                else
                {
                    strb.Append("<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\" exclude-result-prefixes=\"msxsl\" xmlns:user=\"aaaaa\">");
                    // getfontsize is JavaScript run through the msxsl:script extension and takes
                    // text, width and height. It starts from a default size and lowers it to h
                    // when h is smaller. It lowers it again when len characters at half a size
                    // each do not fit in w, scales any changed size by 0.7, and returns the result
                    // with "px".
                    strb.Append(@"<msxsl:script language=""JavaScript"" implements-prefix=""user""><![CDATA[function getfontsize(v,w,h){var fontSize =  100.0 / 7;var nFontSize = fontSize;var len = v.length; if (h < nFontSize) {nFontSize = h; } if (w < len * nFontSize / 2) {nFontSize = w * 2 / len; } if (nFontSize > 0 && nFontSize != fontSize) {fontSize = nFontSize * 0.7; } return fontSize+""px"";}]]></msxsl:script>");
                    strb.Append("<xsl:template  name=\"ext\" match=\"/\" >");
                    strb.Append("<xsl:choose>");
                    // function-available is tested when the stylesheet runs, so a processor
                    // without msxsl script support takes the otherwise branch with slot 1.
                    strb.Append("<xsl:when test=\"function-available('user:getfontsize')\"><xsl:call-template name=\"main\" >");
                    strb.Append(this.xsltstr[0].ToString());
                    strb.Append("</xsl:call-template></xsl:when>");
                    strb.Append("<xsl:otherwise><xsl:call-template name=\"main\" >");
                    strb.Append(this.xsltstr[1].ToString());
                    strb.Append("</xsl:call-template></xsl:otherwise></xsl:choose>");
                    strb.Append("</xsl:template>");
                    strb.Append("<xsl:template  name=\"main\" >");
                    strb.Append(this.xsltstr[2].ToString());
                }
                return strb.ToString();
            }
        }
    }
}
