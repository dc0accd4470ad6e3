/*
 * Renders a GridData as an HTML table. Generator writes the table tag, then GeneratorTbody loops
 * over the rows calling GeneratorTr, which loops over the columns calling GeneratorTd. At the
 * table, row and cell levels, each public delegate field runs first when set and can write extra
 * attributes or style text, and then the protected virtual hook writes the built-in ones, so
 * subclasses can change any level. Row 0 and column 0 are drawn as 1px strips that carry the
 * column widths and row heights. Cell attributes and styles come from getCell lookups, and
 * HtmlColor turns a stored integer color into a CSS value.
 */
using System;
using System.IO;
using System.Web.UI;

namespace com.miletra.grid
{
    public class GridGenerator
    {


        /// <summary>
        /// Table-level callback that runs inside the still-open table tag, before
        /// GeneratorTableAttriubte. It should write whole attributes, as WriteAttribute does,
        /// because the "&gt;" has not been written yet.
        /// </summary>
        public delegate void ExtendGridTableAttribute(GridData gridData, HtmlTextWriter writer);
        public ExtendGridTableAttribute OnExtendGridTableAttribute;

        /// <summary>
        /// Table-level style callback that runs between the opening style quote and the built-in
        /// styles. It should write only name:value; pairs, as WriteStyleAttribute does.
        /// </summary>
        public delegate void ExtendGridTableStype(GridData gridData, HtmlTextWriter writer);
        public ExtendGridTableStype OnExtendGridTableStype;


        /// <summary>
        /// Per-row counterparts of the table callbacks, called once for each row index from 0 to
        /// RowCount - 1, including the sizing row 0.
        /// </summary>
        public delegate void ExtendGridTrAttribute(int rowNum, GridData gridData, HtmlTextWriter writer);
        public ExtendGridTrAttribute OnExtendGridTrAttribute;

        public delegate void ExtendGridTrStyle(int rowNum, GridData gridData, HtmlTextWriter writer);
        public ExtendGridTrStyle OnExtendGridTrStyle;


        /// <summary>
        /// Per-cell counterparts, called for every row and column pair, including hidden cells and
        /// cells merged into another.
        /// </summary>
        public delegate void ExtendGridCellAttribute(int rowNum, int colNum, GridData gridData, HtmlTextWriter writer);
        public ExtendGridCellAttribute OnExtendGridCellAttribute;

        public delegate void ExtendGridCellStyle(int rowNum, int colNum, GridData gridData, HtmlTextWriter writer);
        public ExtendGridCellStyle OnExtendGridCellStyle;

        /// <summary>
        /// The grid that every render step reads from; it is set once in the constructor.
        /// </summary>
        private readonly GridData _gridData;

        public GridGenerator(GridData gridData)
        {
            _gridData = gridData;
        }

        /// <summary>
        /// Writes the complete table markup and then closes the HtmlTextWriter, which also closes
        /// the TextWriter passed in, so a caller cannot append to it afterwards.
        /// </summary>
        public void Generator(TextWriter writer)
        {

            HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);


            // WriteBeginTag writes "<table" with no closing bracket, so attributes and the style
            // attribute can still be appended.
            htmlWriter.WriteBeginTag("table");

            if (OnExtendGridTableAttribute != null)
            {
                OnExtendGridTableAttribute(_gridData, htmlWriter);
            }
            GeneratorTableAttriubte(htmlWriter);
            // The style attribute is always written, even when it ends up empty, because both the
            // callback and the hook write into it.
            htmlWriter.Write(" style=\"");
            if (OnExtendGridTableStype != null)
            {
                OnExtendGridTableStype(_gridData, htmlWriter);
            }
            GeneratorTableStyle(htmlWriter);
            htmlWriter.Write("\" ");


            // The start tag is closed with ">" before the tbody is written, and the row loop
            // does the same for each tr.
            htmlWriter.Write(" >");
            GeneratorTbody(htmlWriter);

            htmlWriter.Write("</table>");
            htmlWriter.Close();

        }

        /// <summary>
        /// Writes the frozen-area attributes. The head counts are written only when ScrollTopRow or
        /// ScrollTopCol exceeds 1. The foot counts are always written as Count - ScrollBottom - 1,
        /// so RowCount 20 with ScrollBottomRow 17 gives lockFlootRows="2".
        /// </summary>
        protected virtual void GeneratorTableAttriubte(HtmlTextWriter writer)
        {
            if (_gridData.ScrollTopRow > 1)
            {
                writer.WriteAttribute("lockHeadRows", _gridData.ScrollTopRow.ToString());
            }
            if (_gridData.ScrollTopCol > 1)
            {
                writer.WriteAttribute("lockHeadCols", _gridData.ScrollTopCol.ToString());
            }
            writer.WriteAttribute("lockFlootRows", (_gridData.RowCount - _gridData.ScrollBottomRow - 1).ToString());
            writer.WriteAttribute("lockFlootCols", (_gridData.ColCount - _gridData.ScrollBottomCol - 1).ToString());
        }
        /// <summary>
        /// Empty hook for subclasses. Its output lands after any OnExtendGridTableStype text inside
        /// the same style attribute.
        /// </summary>
        protected virtual void GeneratorTableStyle(HtmlTextWriter writer)
        {
        }


        /// <summary>
        /// Renders into a StringWriter. Reading that writer after Generator has closed it still
        /// returns the buffered text.
        /// </summary>
        public override string ToString()
        {
            StringWriter sWriter = new StringWriter();
            Generator(sWriter);
            return sWriter.ToString();
        }
        /// <summary>
        /// Writes the tbody with one tr per row. A RowCount of 0 or less gives an empty tbody.
        /// </summary>
        protected virtual void GeneratorTbody(HtmlTextWriter writer)
        {
            writer.Write("<tbody>");
            for (int i = _gridData.RowCount, n = 0; n < i; n++)
            {
                GeneratorTr(n, writer);
            }
            writer.Write("</tbody>");
        }

        /// <summary>
        /// Writes one tr: first the delegate and the hook for attributes, then the same pair for
        /// style, then one td for every column up to ColCount. Each row therefore holds the full
        /// column count, even where cells are merged or hidden.
        /// </summary>
        protected virtual void GeneratorTr(int rowNum, HtmlTextWriter writer)
        {

            writer.WriteBeginTag("tr");
            if (OnExtendGridTrAttribute != null)
            {
                OnExtendGridTrAttribute(rowNum, _gridData, writer);
            }
            GeneratorTrAttriubte(rowNum, writer);

            writer.Write(" style=\"");
            if (OnExtendGridTrStyle != null)
            {
                OnExtendGridTrStyle(rowNum, _gridData, writer);
            }
            GeneratorTrStyle(rowNum, writer);
            writer.Write("\" ");


            writer.Write(" >");

            for (int i = _gridData.ColCount, n = 0; n < i; n++)
            {
                GeneratorTd(rowNum, n, writer);
            }


            writer.Write("</tr>");
        }

        protected virtual void GeneratorTrAttriubte(int rowNum, HtmlTextWriter writer)
        {

        }
        /// <summary>
        /// Row 0 is the sizing row and is collapsed to 1px, and its visibility is never checked.
        /// Any other row gets display:none when getRowVisible returns false.
        /// </summary>
        protected virtual void GeneratorTrStyle(int rowNum, HtmlTextWriter writer)
        {
            if (rowNum == 0)
            {
                writer.WriteStyleAttribute("height", "1px");
                writer.WriteStyleAttribute("overflow", "hidden");
            }
            else if (!_gridData.getRowVisible(rowNum))
            {
                writer.WriteStyleAttribute("display", "none");
            }
        }

        /// <summary>
        /// Writes one td. The cell is fetched with getCell(colNum, rowNum), column first. A missing
        /// cell or a null ShowText leaves the td empty, and any text is HTML-encoded.
        /// </summary>
        protected virtual void GeneratorTd(int rowNum, int colNum, HtmlTextWriter writer)
        {

            writer.WriteBeginTag("td");

            if (OnExtendGridCellAttribute != null)
            {
                OnExtendGridCellAttribute(rowNum, colNum, _gridData, writer);
            }
            GeneratorTdAttriubte(rowNum, colNum, writer);

            writer.Write(" style=\"");
            if (OnExtendGridCellStyle != null)
            {
                OnExtendGridCellStyle(rowNum, colNum, _gridData, writer);
            }
            GeneratorTdStyle(rowNum, colNum, writer);
            writer.Write("\" ");

            writer.Write(" >");

            GridCell cell = _gridData.getCell(colNum, rowNum);
            if (cell != null && cell.ShowText != null)
            {
                writer.WriteEncodedText(cell.ShowText);
            }
            writer.WriteEndTag("td");
        }

        /// <summary>
        /// Writes the data attributes for a cell; a null cell writes none. Spans above 1 become
        /// rowspan or colspan. Every cell on row 0 or column 0 gets class "first", and its CssClass
        /// is not written.
        /// </summary>
        protected virtual void GeneratorTdAttriubte(int rowNum, int colNum, HtmlTextWriter writer)
        {
            GridCell cell = _gridData.getCell(colNum, rowNum);
            if (cell != null)
            {
                if (cell.RowSpan > 1)
                {
                    writer.WriteAttribute("rowspan", cell.RowSpan.ToString());
                }
                if (cell.ColSpan > 1)
                {
                    writer.WriteAttribute("colspan", cell.ColSpan.ToString());
                }
                if (rowNum == 0 || colNum == 0)
                {
                    writer.WriteAttribute("class", "first");
                }
                else if (cell.CssClass != null)
                {
                    writer.WriteAttribute("class", cell.CssClass);
                }
                if (cell.FitFontSize)
                {
                    writer.WriteAttribute("fa", "1");
                }
                // The raw value goes into rV, encoded through the third argument, except for data
                // types 9 and 6.
                if (cell.CellData != null && cell.DataType != 9 && cell.DataType != 6)
                {
                    writer.WriteAttribute("rV", cell.CellData, true);
                }
                int dataType = cell.DataType;
                int editMode = cell.EditMode;
                bool canInput = cell.CanInput;
                bool readOnly = cell.ReadOnly;
                bool canWrite = cell.CanWrite;
                bool canModify = cell.CanModify;
                // rOC="1" is set when the cell is a curve, link or image, uses the TLRaised back
                // style, or has any of the ReadOnly, CanWrite or CanModify flags set against
                // editing.
                if (cell.DataType == GridCell.GridDataTypeEnum.CURVE
                    ||
                    cell.BackStyle == BackStyles.TLRaised
                    ||
                    cell.DataType == GridCell.GridDataTypeEnum.LINK
                    ||
                    cell.DataType == GridCell.GridDataTypeEnum.IMAGE
                    || readOnly
                    || !canWrite || !canModify
                    )
                {
                    writer.WriteAttribute("rOC", "1");
                }

                // The edit mode is sent only for cells that accept input.
                if (canInput)
                {
                    writer.WriteAttribute("iM", editMode.ToString());
                }

                // A data type of 0 is sent as 1, so dT is never "0".
                if (dataType == 0)
                {
                    writer.WriteAttribute("dT", "1");
                }
                else
                {
                    writer.WriteAttribute("dT", dataType.ToString());
                }

                // Indent is written as sj only when it is nonzero.
                if (cell.Indent != 0)
                {
                    writer.WriteAttribute("sj", cell.Indent.ToString());
                }
            }
        }


        /// <summary>
        /// Builds the cell's style text; a null cell writes no style. Row 0 cells set the column
        /// widths: 1px for the corner, nothing for auto-sized columns. Column 0 cells set the row
        /// heights from cell.Height unless the row auto-sizes. The real rows and columns take their
        /// size from these 1px strips.
        /// </summary>
        protected virtual void GeneratorTdStyle(int rowNum, int colNum, HtmlTextWriter writer)
        {

            GridCell cell = _gridData.getCell(colNum, rowNum);
            if (cell != null)
            {

                if (rowNum == 0)
                {
                    writer.WriteStyleAttribute("height", "1px");
                    writer.WriteStyleAttribute("overflow", "hidden");
                    if (colNum == 0)
                    {
                        writer.WriteStyleAttribute("width", "1px");
                        writer.WriteStyleAttribute("overflow", "hidden");
                    }
                    else if (!_gridData.getColAutoSize(colNum))
                    {
                        writer.WriteStyleAttribute("width", _gridData.getColWidths(colNum) + "px");
                    }
                }
                if (colNum == 0 && rowNum != 0)
                {
                    if (!_gridData.getRowAutoSize(rowNum))
                    {
                        writer.WriteStyleAttribute("height", cell.Height + "px");
                    }
                    writer.WriteStyleAttribute("width", "1px");
                    writer.WriteStyleAttribute("overflow", "hidden");
                }

                // A cell is hidden if its column is hidden or if its CellLeft/CellTop differ from
                // its own ColNum/RowNum, meaning it is not the top-left cell of its merged block.
                // The td is still written, only hidden.
                if (!_gridData.getColVisible(colNum) || (cell.CellLeft != cell.ColNum || cell.CellTop != cell.RowNum))
                {
                    writer.WriteStyleAttribute("display", "none");
                }

                // Background color is always written. HtmlColor's implicit string conversion gives
                // the value, which is a hex color, a system color name or "auto".
                writer.WriteStyleAttribute("background-color", new HtmlColor(cell.BackColor));
                // Data type 8 gets vertical writing mode whatever its VertText setting.
                if (cell.DataType == 8)
                {
                    writer.WriteStyleAttribute("writing-mode", "tb-rl");
                }


                // Vertical text: HorzAlign 4 asks for letter spacing instead of text-align.
                // Otherwise 1 maps to left, 2 to right and any other value to center.
                if (cell.VertText)
                {
                    writer.WriteStyleAttribute("writing-mode", "tb-rl");

                    if (4 == cell.HorzAlign)
                    {
                        // The spacing is measured from the font name, size, shown text and cell
                        // width, always with a regular font style. It is written in em units only
                        // when it is positive.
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
                    

                    // Horizontal text: HorzAlign 4 again means letter spacing instead of
                    // text-align.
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

                        // HorzAlign 1 and any unknown value both map to left, which is then left
                        // out as the default. Only right (2) and center (3) are written.
                        String strHorzAlign;
                        switch (cell.HorzAlign)
                        {
                            case 1:
                                strHorzAlign = "left";
                                break;
                            case 2:
                                strHorzAlign = "right";
                                break;
                            case 3:
                                strHorzAlign = "center";
                                break;
                            default:
                                strHorzAlign = "left";
                                break;
                        }
                        if (!("left".Equals(strHorzAlign)))
                        {
                            //horz_align --> text-align;
                            writer.WriteStyleAttribute("text-align", strHorzAlign);
                        }

                    }
                    // Vertical alignment is always written: 1 gives top, 2 gives bottom and
                    // anything else gives middle.
                    String strVertAlign;
                    switch (cell.VertAlign)
                    {
                        case 1:
                            strVertAlign = "top";
                            break;
                        case 2:
                            strVertAlign = "bottom";
                            break;
                        default:
                            strVertAlign = "middle";
                            break;
                    }

                    writer.WriteStyleAttribute("vertical-align", strVertAlign);
                }
            }
        }

        /// <summary>
        /// Converts a stored integer color into a CSS value. Non-negative values become six-digit
        /// hex with a leading "#", and negative values are looked up as system colors.
        /// </summary>
        public class HtmlColor
        {
            private readonly String _color;

            /// <summary>
            /// System color table keyed by the eight-digit lowercase hex text that a negative int
            /// gets from Convert.ToString(color, 16). The lookup loop returns the first match.
            /// </summary>
            private static readonly String[][] SystemColorMap = new String[][] {  
				new String[]{"ff000000","scrollbar"},
				new String[]{"ff000001","background"},
				new String[]{"ff000002","activecaption"},
				new String[]{"ff000003","inactivecaption"},
				new String[]{"ff000004","menu"},
				new String[]{"ff000005","window"},
				new String[]{"ff000006","windowframe"},
				new String[]{"ff000007","menutext"},
				new String[]{"ff000008","windowtext"},
				new String[]{"ff000009","captiontext"},
				new String[]{"ff00000a","inactiveborder"},
				new String[]{"ff00000b","inactivecaption"},
				new String[]{"ff00000c","appworkspace"},
				new String[]{"ff00000d","highlight"},
				new String[]{"ff00000e","highlighttext"},
				new String[]{"ff00000f","buttonface"},
				new String[]{"ff000010","buttonshadow"},
				new String[]{"ff000011","graytext"},
				new String[]{"ff000012","buttontext"},
				new String[]{"ff000013","inactivecaption"},
				new String[]{"ff000014","buttonhighlight"},
				new String[]{"ff000015","threeddarkshadow"},
				new String[]{"ff000016","threedhighlight"},
				new String[]{"ff000017","infotext"},
				new String[]{"ff000018","infobackground"}};




            public HtmlColor(int color)

            {
                // Base-16 Convert.ToString gives lowercase two's-complement hex, so a negative
                // value always has eight digits and only non-negative values need padding. For
                // example, 255 gives "ff", which is padded to "0000ff" and becomes "#0000ff".
                String hexStr = Convert.ToString(color, 16);

                while (hexStr.Length < 6)
                {
                    hexStr = "0" + hexStr;
                }
                // For example, -16777216 gives "ff000000", which maps to "scrollbar". A negative
                // value that is not in the table gives "auto".
                if (color < 0)
                {
                    for (int i = 0; i < SystemColorMap.Length; i++)
                    {
                        if (SystemColorMap[i][0].Equals(hexStr))
                        {
                            _color = SystemColorMap[i][1];
                            return;
                        }
                    }
                    _color = "auto";
                }
                else
                {
                    _color = "#" + hexStr;
                }
            }


            /// <summary>
            /// Lets an HtmlColor be passed where a string is expected, as in the background-color
            /// style.
            /// </summary>
            public static implicit operator String(HtmlColor htmlColor)
            {
                return htmlColor._color;
            }

            public override string ToString()
            {
                return _color;
            }
        }
    }
}
