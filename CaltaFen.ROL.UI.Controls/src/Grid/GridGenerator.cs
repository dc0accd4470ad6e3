/*
 * Renders a grid data object as an HTML table, and separately turns a grid window XML file into a
 * JavaScript configuration script. Generator walks the table, then each row, then each cell. At
 * every level the public hook delegate, when set, runs first and the protected virtual method runs
 * second, and both write into the same open tag or style attribute, so callers and subclasses can
 * add output without replacing the layout. Row 0 and column 0 act as 1px strips whose cells carry
 * the column widths and row heights. The static config members keep the last loaded table in
 * fields shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using CaltaFen.ROL.UI.Model;
using com.miletra.grid;
using System.IO;
using System.Drawing;
using System.Xml;
using System.Data;

namespace CaltaFen.ROL.UI.Controls.Grid
{
    public class GridGenerator
    {
        /// <summary>
        /// Source of every row count, column count, cell and size read during rendering; set once
        /// by the constructor and never replaced.
        /// </summary>
        private readonly com.miletra.grid.GridData _gridData;
        /// <summary>
        /// Attribute hooks run while the opening tag is still open after its name, so whatever they
        /// write lands inside the tag and must be attribute text, such as WriteAttribute produces.
        /// </summary>
        public delegate void ExtendGridTableAttribute(com.miletra.grid.GridData gridData, HtmlTextWriter writer);
        public ExtendGridTableAttribute OnExtendGridTableAttribute;

        /// <summary>
        /// Style hooks run between the style attribute's opening and closing quotes, so they should
        /// write only style entries, for example through WriteStyleAttribute, which emits
        /// name:value; pairs.
        /// </summary>
        public delegate void ExtendGridTableStype(com.miletra.grid.GridData gridData, HtmlTextWriter writer);
        public ExtendGridTableStype OnExtendGridTableStype;

        /// <summary>
        /// Row hooks receive the zero-based row index, including row 0, the sizing strip.
        /// </summary>
        public delegate void ExtendGridTrAttribute(int rowNum, com.miletra.grid.GridData gridData, HtmlTextWriter writer);
        public ExtendGridTrAttribute OnExtendGridTrAttribute;

        public delegate void ExtendGridTrStyle(int rowNum, com.miletra.grid.GridData gridData, HtmlTextWriter writer);
        public ExtendGridTrStyle OnExtendGridTrStyle;

        /// <summary>
        /// Cell hooks receive the row index and then the column index, although the grid's getCell
        /// takes the column first.
        /// </summary>
        public delegate void ExtendGridCellAttribute(int rowNum, int colNum, com.miletra.grid.GridData gridData, HtmlTextWriter writer);
        public ExtendGridCellAttribute OnExtendGridCellAttribute;

        public delegate void ExtendGridCellStyle(int rowNum, int colNum, com.miletra.grid.GridData gridData, HtmlTextWriter writer);
        public ExtendGridCellStyle OnExtendGridCellStyle;

        /// <summary>
        /// Static, so one loaded configuration is shared by every generator in the process; each
        /// successful GeneratorJsConfig run replaces it.
        /// </summary>
        public static DataTable GridJsConfigSource = new DataTable();
        /// <summary>
        /// Maps each row's key column text to its DataRow; entries are only ever added, never
        /// removed, so they persist across loads.
        /// </summary>
        public static Dictionary<string, Object> GridJsConfigSourceDic = new Dictionary<string, Object>();

        public GridGenerator(com.miletra.grid.GridData gridData)
        {
            _gridData = gridData;
        }

        /// <summary>
        /// Writes the whole table and then closes the HtmlTextWriter, which also closes the writer
        /// passed in, so the caller cannot write to it afterwards.
        /// </summary>
        public void Generator(TextWriter writer)
        {
            HtmlTextWriter htmlTextWriter = new HtmlTextWriter(writer);
            // WriteBeginTag emits only the tag name without the closing bracket, which lets the
            // hook and the virtual method append attributes before the style attribute is opened.
            htmlTextWriter.WriteBeginTag("table");
            if (OnExtendGridTableAttribute != null)
                OnExtendGridTableAttribute(_gridData, htmlTextWriter);
            GeneratorTableAttriubte(htmlTextWriter);
            // The style attribute is always written, even when nothing fills it, giving an empty
            // style="".
            htmlTextWriter.Write(" style=\"");
            if (OnExtendGridTableStype != null)
                OnExtendGridTableStype(_gridData, htmlTextWriter);
            GeneratorTableStyle(htmlTextWriter);
            htmlTextWriter.Write("\" ");
            htmlTextWriter.Write(" >");
            GeneratorTbody(htmlTextWriter);
            htmlTextWriter.Write("</table>");
            htmlTextWriter.Close();
        }

        /// <summary>
        /// The head lock counts are written only for values above 1, while the foot counts are
        /// always written. Example: RowCount 20 and ScrollBottomRow 17 give lockFlootRows 20 - 17 -
        /// 1 = 2.
        /// </summary>
        protected virtual void GeneratorTableAttriubte(HtmlTextWriter writer)
        {
            if (_gridData.ScrollTopRow > 1)
                writer.WriteAttribute("lockHeadRows", _gridData.ScrollTopRow.ToString());
            if (_gridData.ScrollTopCol > 1)
                writer.WriteAttribute("lockHeadCols", _gridData.ScrollTopCol.ToString());

            writer.WriteAttribute("lockFlootRows", (_gridData.RowCount - _gridData.ScrollBottomRow - 1).ToString());
            writer.WriteAttribute("lockFlootCols", (_gridData.ColCount - _gridData.ScrollBottomCol - 1).ToString());
        }

        /// <summary>
        /// Empty extension point; the built-in layout adds no table-level style entries.
        /// </summary>
        protected virtual void GeneratorTableStyle(HtmlTextWriter writer)
        {


        }

        /// <summary>
        /// Renders into a StringWriter, whose text stays readable after Generator closes it, so the
        /// full markup is returned.
        /// </summary>
        public override string ToString()
        {
            StringWriter stringBuilder = new StringWriter();
            Generator(stringBuilder);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Emits one tr for each row from 0 to RowCount - 1; a RowCount of zero or less leaves an
        /// empty tbody.
        /// </summary>
        protected virtual void GeneratorTbody(HtmlTextWriter writer)
        {
            writer.Write("<tbody>");
            int rowCount = _gridData.RowCount;
            for (int rowNum = 0; rowNum < rowCount;rowNum ++)
                GeneratorTr(rowNum, writer);
            writer.Write("</tbody>");
        }

        /// <summary>
        /// Mirrors Generator at row level: hook then virtual method for the attributes, hook then
        /// virtual method inside the style quotes, then one td for each column from 0 to ColCount -
        /// 1.
        /// </summary>
        protected virtual void GeneratorTr(int rowNum, HtmlTextWriter writer)
        {
            writer.WriteBeginTag("tr");
            if (OnExtendGridTrAttribute != null)
                OnExtendGridTrAttribute(rowNum, _gridData, writer);
            GeneratorTrAttriubte(rowNum, writer);
            writer.Write(" style=\"");
            if (OnExtendGridTrStyle != null)
                OnExtendGridTrStyle(rowNum, _gridData, writer);
            GeneratorTrStyle(rowNum, writer);
            writer.Write("\" ");
            writer.Write(" >");
            int colCount = _gridData.ColCount;
            for (int colNum = 0; colNum < colCount; colNum++)
                GeneratorTd(rowNum, colNum, writer);
            writer.Write("</tr>");
        }

        protected virtual void GeneratorTrAttriubte(int rowNum, HtmlTextWriter writer)
        {


        }

        /// <summary>
        /// Row 0 is collapsed to a 1px strip and returns early, so its visibility is never checked;
        /// any other row gets display:none when the grid reports it invisible.
        /// </summary>
        protected virtual void GeneratorTrStyle(int rowNum, HtmlTextWriter writer)
        {
            if (rowNum == 0)
            {
                writer.WriteStyleAttribute("height", "1px");
                writer.WriteStyleAttribute("overflow", "hidden");
                return;
            }

            if (!_gridData.getRowVisible(rowNum))
                writer.WriteStyleAttribute("display", "none");
        }

        /// <summary>
        /// Writes one cell: the opening tag with hook and built-in attributes, the style attribute,
        /// the cell's shown text HTML-encoded, then the closing tag. A missing cell still yields an
        /// empty td with an empty style attribute.
        /// </summary>
        protected virtual void GeneratorTd(int rowNum, int colNum, HtmlTextWriter writer)
        {

                writer.WriteBeginTag("td");

                if (OnExtendGridCellAttribute != null)
                    OnExtendGridCellAttribute(rowNum, colNum, _gridData, writer);
                GeneratorTdAttriubte(rowNum, colNum, writer);
                writer.Write(" style=\"");
                if (OnExtendGridCellStyle != null)
                    OnExtendGridCellStyle(rowNum, colNum, _gridData, writer);
                GeneratorTdStyle(rowNum, colNum, writer);
                writer.Write("\" ");
                writer.Write(" >");

                // getCell takes the column and then the row, the reverse of this method's
                // parameter order.
                GridCell gridCell = _gridData.getCell(colNum, rowNum);
                
                // An empty cell that takes no input has its ShowText overwritten with a dash
                // placeholder on the grid cell itself, so later readers of that cell see the
                // placeholder too.
                if (gridCell != null && gridCell.EmptyCell && !gridCell.CanInput)
                    gridCell.ShowText = "——";
                
                // A null ShowText writes no text, which leaves the cell empty.
                if (gridCell != null && gridCell.ShowText != null)
                    writer.WriteEncodedText(gridCell.ShowText);
                writer.WriteEndTag("td");
            
        }

        /// <summary>
        /// Builds the td attributes from the grid cell and writes nothing when the cell is missing.
        /// Each attribute is written only when its condition holds, except dT, which every existing
        /// cell gets.
        /// </summary>
        protected virtual void GeneratorTdAttriubte(int rowNum, int colNum, HtmlTextWriter writer)
        {
            GridCell gridCell = _gridData.getCell(colNum, rowNum);
            // Spans of 1 or less are left off because that is the HTML default. Row 0 and column 0
            // always get class first and ignore CssClass. rV carries the raw CellData
            // attribute-encoded, except for image, link and Auto cells. rOC=1 marks an empty cell
            // that takes no input.
            if (gridCell != null)
            {
                //合并行列
                if (gridCell.RowSpan > 1)
                    writer.WriteAttribute("rowspan", gridCell.RowSpan.ToString());
                if (gridCell.ColSpan > 1)
                    writer.WriteAttribute("colspan", gridCell.ColSpan.ToString());

                //CSS类
                if (rowNum == 0 || colNum == 0)
                    writer.WriteAttribute("class", "first");
                else
                    if (gridCell.CssClass!=null)
                    writer.WriteAttribute("class", gridCell.CssClass);

                //自适应字体
                if (gridCell.FitFontSize)
                    writer.WriteAttribute("fa", "1");

                //回写数据
                if (gridCell.CellData != null && gridCell.DataType != GridCell.GridDataTypeEnum.IMAGE &&
                    gridCell.DataType != GridCell.GridDataTypeEnum.LINK && gridCell.DataType != CellDataTypes.Auto)
                    writer.WriteAttribute("rV", gridCell.CellData,true);


                //是否空格子
                if (gridCell.EmptyCell && !gridCell.CanInput)
                    writer.WriteAttribute("rOC", "1");

                // rOC=1 is also set for curve cells, the TLRaised back style, image and link
                // cells, and whenever the cell is read-only, not writable or not modifiable; any
                // one of these conditions is enough.
                int dataType = gridCell.DataType;//类型
                int editMode = gridCell.EditMode;//编辑模式
                bool canInput = gridCell.CanInput;//可输入
                bool readOnly = gridCell.ReadOnly;//只读
                bool canWrite = gridCell.CanWrite;//可写
                bool canModify = gridCell.CanModify;
                /*只读和可能完全一样，增加设置，下拉格子也设置成不可编辑*/
                if (gridCell.DataType == GridCell.GridDataTypeEnum.CURVE ||
                    gridCell.BackStyle == BackStyles.TLRaised ||
                    gridCell.DataType == GridCell.GridDataTypeEnum.IMAGE ||
                    gridCell.DataType == GridCell.GridDataTypeEnum.LINK ||
                    readOnly || !canWrite||!canModify)
                    writer.WriteAttribute("rOC", "1");

                // iM is written only for input cells, and an EditMode of 0 becomes 1. Example:
                // EditMode 3 gives iM="3", and EditMode 0 gives iM="1".
                if (canInput)
                {
                    if (editMode != 0)
                        writer.WriteAttribute("iM", editMode.ToString());
                    else
                        writer.WriteAttribute("iM", "1");
                }
                // dT is always written: Auto is sent as 1 and every other type as its own integer
                // value.
                if (dataType == CellDataTypes.Auto)
                    writer.WriteAttribute("dT", "1");
                else
                    writer.WriteAttribute("dT", dataType.ToString());
                
               


                // sj carries the indent only when it is nonzero; negative indents are written as
                // they are.
                if (gridCell.Indent != 0)
                    writer.WriteAttribute("sj", gridCell.Indent.ToString());

            }
        }

        /// <summary>
        /// Builds the td style entries and writes none for a missing cell. Row 0 cells fix the
        /// column widths and column 0 cells fix the row heights, so the table's size comes from
        /// these two strips rather than from the content cells.
        /// </summary>
        protected virtual void GeneratorTdStyle(int rowNum, int colNum, HtmlTextWriter writer)
        {
            GridCell gridCell = _gridData.getCell(colNum, rowNum);
            if (gridCell != null)
            {
                //第一行
                if (rowNum == 0)
                {
                    writer.WriteStyleAttribute("height", "1px");
                    writer.WriteStyleAttribute("overflow", "hidden");

                    //第一列
                    if (colNum == 0)
                    {
                        writer.WriteStyleAttribute("width", "1px");
                        writer.WriteStyleAttribute("overflow", "hidden");
                    }
                    else
                    {
                        // The column width comes from the grid unless the column auto-sizes; for
                        // example, a width of 80 becomes width:80px.
                        if (!_gridData.getColAutoSize(colNum))
                            writer.WriteStyleAttribute("width", _gridData.getColWidths(colNum) + "px");
                    }
                }

                //除了第一行的每行第一列
                if (colNum == 0 && rowNum != 0)
                {
                    // The row height comes from the column-0 cell's own Height unless the row
                    // auto-sizes, and the cell itself is held to a 1px width.
                    if (!_gridData.getRowAutoSize(rowNum))
                        writer.WriteStyleAttribute("height", gridCell.Height + "px");
                    writer.WriteStyleAttribute("width", "1px");
                    writer.WriteStyleAttribute("overflow", "hidden");
                }

                // Hides hidden columns and every cell of a merged block except the one at its
                // top-left origin, whose rowspan and colspan cover the rest. Example: a cell at
                // column 3 whose CellLeft is 2 belongs to a block starting at column 2, so it is
                // hidden.
                if (!_gridData.getColVisible(colNum) ||
                    gridCell.CellLeft != gridCell.ColNum ||
                    gridCell.CellTop != gridCell.RowNum )
                    writer.WriteStyleAttribute("display", "none");

                //背景色
                writer.WriteStyleAttribute("background-color", new GridGenerator.HtmlColor(gridCell.BackColor));

                //曲线特殊处理
                if (gridCell.DataType == GridCell.GridDataTypeEnum.CURVE)
                {
                    // Curve cells get vertical writing mode even when VertText is off, while their
                    // alignment still follows the branches below.
                    writer.WriteStyleAttribute("writing-mode", "tb-rl");
                }

                // For vertical text the axes swap: VertAlign picks text-align and HorzAlign picks
                // vertical-align. RIGHT maps to top, CENTER to middle, and any other value,
                // DISPERSE included, to bottom.
                if (gridCell.VertText)
                {
                    writer.WriteStyleAttribute("writing-mode", "tb-rl");

                    if (GridCell.GridHorzAlignEnum.DISPERSE == gridCell.HorzAlign)
                    {
                        // Dispersed text gets no text-align and instead a letter-spacing in em,
                        // which MeasureCellWidthHelper computes from the font name and size, the
                        // shown text and the cell width, always with regular style; a result of 0
                        // or less writes nothing.
                        int letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(gridCell.FontName, gridCell.FontSize, FontStyle.Regular, gridCell.ShowText, gridCell.Width);
                        if (letterSpacing > 0)
                            writer.WriteStyleAttribute("letter-spacing", letterSpacing + "em");
                    }
                    else
                        switch (gridCell.VertAlign)
                        {
                            case GridCell.GridVertAlignEnum.LT:
                                writer.WriteStyleAttribute("text-align", "left"); break;
                            case GridCell.GridVertAlignEnum.RB:
                                writer.WriteStyleAttribute("text-align", "right"); break;
                            default:
                                writer.WriteStyleAttribute("text-align", "center"); break;
                        }


                    switch (gridCell.HorzAlign)
                    {
                        case GridCell.GridHorzAlignEnum.RIGHT:
                            writer.WriteStyleAttribute("vertical-align", "top"); break;
                        case GridCell.GridHorzAlignEnum.CENTER:
                            writer.WriteStyleAttribute("vertical-align", "middle"); break;
                        default:
                            writer.WriteStyleAttribute("vertical-align", "bottom"); break;
                    }


                }
                else
                {
                    //对齐
                    if (GridCell.GridHorzAlignEnum.DISPERSE == gridCell.HorzAlign)
                    {
                        // Same spacing rule as in the vertical branch; here too text-align is left
                        // out for dispersed text.
                        int letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(gridCell.FontName, gridCell.FontSize, FontStyle.Regular, gridCell.ShowText, gridCell.Width);
                        if (letterSpacing > 0)
                            writer.WriteStyleAttribute("letter-spacing", letterSpacing + "em");
                    }
                    else
                    {
                        // left is the CSS default, so it is not written, and unknown alignments
                        // fall back to left and also write nothing.
                        string align;
                        switch (gridCell.HorzAlign)
                        {
                            case GridCell.GridHorzAlignEnum.LEFT:   align = "left"; break;
                            case GridCell.GridHorzAlignEnum.RIGHT:  align = "right"; break;
                            case GridCell.GridHorzAlignEnum.CENTER: align = "center"; break;
                            default:    align = "left"; break;
                        }
                        //不是缺省值
                        if (!"left".Equals(align))
                            writer.WriteStyleAttribute("text-align", align);

                    }

                    //垂直对齐
                    string valign;
                    // vertical-align is always written here, with middle for any value other than
                    // LT and RB.
                    switch (gridCell.VertAlign)
                    {
                        case GridCell.GridVertAlignEnum.LT:  valign = "top"; break;
                        case GridCell.GridVertAlignEnum.RB: valign = "bottom"; break;
                        default:     valign = "middle"; break;
                    }
                    writer.WriteStyleAttribute("vertical-align", valign);
                }
            }
        }

        /// <summary>
        /// Converts an integer color into a CSS color value. Non-negative values become # plus
        /// their hex digits padded to six, so 255 gives #0000ff. Negative values are matched by
        /// their eight-digit two's-complement hex against a fixed table of CSS system color names,
        /// and unmatched ones become auto; for example, -1 gives ffffffff and therefore auto.
        /// </summary>
        public class HtmlColor
        {
            public HtmlColor(int color)
            {
                string hex = System.Convert.ToString(color, 16);
                while (hex.Length < 6)
                    hex = "0" + hex;

                if (color < 0)
                {
                    for (int i = 0; i < SystemColorMap.Length; i++)
                        if (SystemColorMap[i][0].Equals(hex))
                        {
                            _color = SystemColorMap[i][1];
                            return;
                        }
                    _color = "auto";
                }
                else
                    _color = "#" + hex;
            }
            /// <summary>
            /// Lets an HtmlColor be passed where a string is expected, such as the value argument
            /// of WriteStyleAttribute.
            /// </summary>
            public static implicit operator string(HtmlColor htmlColor)
            {
                return htmlColor._color;
            }

            public override string ToString()
            {
                return _color;
            }

            private readonly string _color;

            /// <summary>
            /// Pairs of a lowercase hex key and a CSS system color name, compared by exact string
            /// equality, so the keys must match the lowercase output of Convert.ToString.
            /// </summary>
            static readonly string[][] SystemColorMap = {
                                                            new string[]{"ff000000","scrollbar"},
                                                            new string[]{"ff000001","background"},
                                                            new string[]{"ff000002","activecaption"},
                                                            new string[]{"ff000003","inactivecaption"},
                                                            new string[]{"ff000004","menu"},
                                                            new string[]{"ff000005","window"},
                                                            new string[]{"ff000006","windowframe"},
                                                            new string[]{"ff000007","menutext"},
                                                            new string[]{"ff000008","windowtext"},
                                                            new string[]{"ff000009","captiontext"},
                                                            new string[]{"ff00000a","inactiveborder"},
                                                            new string[]{"ff00000b","inactivecaption"},
                                                            new string[]{"ff00000c","appworkspace"},
                                                            new string[]{"ff00000d","highlight"},
                                                            new string[]{"ff00000e","highlighttext"},
                                                            new string[]{"ff00000f","buttonface"},
                                                            new string[]{"ff000010","buttonshadow"},
                                                            new string[]{"ff000011","graytext"},
                                                            new string[]{"ff000012","buttontext"},
                                                            new string[]{"ff000013","inactivecaption"},
                                                            new string[]{"ff000014","buttonhighlight"},
                                                            new string[]{"ff000015","threeddarkshadow"},
                                                            new string[]{"ff000016","threedhighlight"},
                                                            new string[]{"ff000017","infotext"},
                                                            new string[]{"ff000018","infobackground"},
                                                         };
        }

        /// <summary>
        /// Loads a grid window XML file into the shared static fields and writes the JavaScript
        /// built from its first table to outputPath. Nothing happens when the input file does not
        /// exist.
        /// </summary>
        public static void GeneratorJsConfig(string outputPath,string inputPath)
        {
            if (File.Exists(inputPath))
            {
                // Any exception from loading, parsing, indexing or writing is caught and
                // discarded, so callers get no signal of failure.
                try
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    // Loading here makes malformed XML throw before the DataSet read, and with no
                    // resolver set, external references are not fetched.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(inputPath);

                    DataSet dataset = new DataSet("gridwindows");
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.DtdProcessing = DtdProcessing.Ignore;
                    readerSettings.XmlResolver = null;
                    // ReadXml infers tables from the element structure and only Tables[0] is used
                    // afterwards; a file that yields no table makes Tables[0] throw into the
                    // catch.
                    using (XmlReader reader = XmlReader.Create(inputPath, readerSettings))
                        dataset.ReadXml(reader);

                    // The script is built before the statics change, but the file is written only
                    // after the loop, so any failure in between leaves outputPath untouched.
                    string windowJserror = DataTableToJS(dataset.Tables[0]);

                    GridJsConfigSource = dataset.Tables[0];

                    // Each row is keyed by its key column text. A key that is already present,
                    // from this file or from an earlier load, makes Add throw, and the catch then
                    // skips writing the file.
                    for (int i = 0; i < GridJsConfigSource.Rows.Count; i++)
                    {
                        DataRow dataRow = GridJsConfigSource.Rows[i];
                        GridJsConfigSourceDic.Add(dataRow["key"].ToString(), dataRow);
                    }

                    using (StreamWriter sw = new StreamWriter(outputPath))
                        sw.Write(windowJserror);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Builds a script that creates window.GridConfig and assigns one object per row under
        /// config.&lt;key&gt;, with the properties in column order. Example: with the columns key,
        /// width and ismax in that order, a row holding win1, 300 and True gives
        /// config.win1={"key":"win1","width":300,"ismax":true};
        /// </summary>
        private static string DataTableToJS(DataTable table)
        {
            StringBuilder result = new StringBuilder();
            result.Append("window.GridConfig={};var config = window.GridConfig;");
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow dataRow = table.Rows[i];
                result.Append("config." + dataRow["key"].ToString() + "={");
                for (int j = 0; j < table.Columns.Count; j++)
                {
                    string field = table.Columns[j].ColumnName;
                    string dataType = table.Columns[j].DataType.Name;
                    // Columns named height or width, or typed Int32, Int16 or Decimal, are written
                    // unquoted with null as 0. Columns named ismax or typed Boolean become
                    // lowercase true or false with null as false. Everything else is quoted text,
                    // where a null becomes an empty string. The name checks also cover
                    // string-typed columns inferred from XML.
                    if (field.ToLower() == "height" || field.ToLower() == "width" || dataType == "Int32"
                        || dataType == "Int16" || dataType == "Decimal")
                        result.AppendFormat("\"{0}\":{1}", field, dataRow.IsNull(field) ? "0" : dataRow[field]);
                    else if (field.ToLower() == "ismax" || dataType == "Boolean")
                        result.AppendFormat("\"{0}\":{1}", field, dataRow.IsNull(field) ? "false" : dataRow[field].ToString().ToLower());
                    else
                        result.AppendFormat("\"{0}\":\"{1}\"", field, dataRow[field]);
                    // The comma goes only between properties, so each object has no trailing
                    // comma.
                    if (j < table.Columns.Count - 1) result.Append(",");
                }
                result.Append("};");
            }
            return result.ToString();
        }
    }
}
