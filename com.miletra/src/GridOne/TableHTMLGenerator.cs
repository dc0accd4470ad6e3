/*
 * Turns a GridData spreadsheet model into HTML table rows plus a matching block of CSS classes.
 * generate and GenerateFloadRow walk rows, then columns, asking getRowTRProperties and
 * getCellTDProperties for tag attributes, merging in attribute pairs from the three optional
 * extension delegates, and filling each td through genTDContent, which picks a renderer by the
 * cell's DataType. getCellStyles writes one .jqGStyleN rule per entry of gridData.CellSytles, and
 * cells refer to those rules through the same prefix and getCellStyleIndex, so the two outputs
 * only line up when both come from the same GridData with an empty DataClass. Row 0 and column 0
 * are emitted but hidden, carrying column letters and row numbers. Grid width and height totals
 * are cached in fields after the first nonzero sum.
 */
using System;
using System.Text;
using System.Web;
using System.Collections;
using System.Drawing;
using com.miletra.grid;
using System.Collections.Generic;  
using System.Linq;  
using com.miletra.util;
using com.miletra.db;


namespace com.miletra.GridOne
{
	/// <summary>
	/// Generates HTML for a Grid2002.GridData object.
	/// </summary>
	public class TableHTMLGenerator
	{
		/// <summary>
		/// Shared by getCellStyles, which defines the classes, and getCellTDProperties, which
		/// assigns them; both must use the same prefix or cells lose their styling.
		/// </summary>
		private const String CELL_STYLE_PREFIX = "jqGStyle";

		/// <summary>
		/// The GridData instance to generate HTML from.
		/// </summary>
		private GridData gridData;

		/// <summary>
		/// Cached pixel total filled by calcGridHeight; 0 means not yet computed, so the sum is
		/// kept once it is nonzero even if GridData is replaced afterwards.
		/// </summary>
		private int gridHeight = 0;

		/// <summary>
		/// Cached pixel total filled by calcGridWidth, with the same 0-means-uncomputed rule as
		/// gridHeight.
		/// </summary>
		private int gridWidth = 0;

		/// <summary>
		/// Percentage of the height of the browser window. If set to 0, the default height is
		/// used.
		/// </summary>
		private int heightPercent = 0;

		/// <summary>
		/// The request instance. Used to resolve relative link addresses.
		/// </summary>
		private HttpRequest request = null;

		/// <summary>
		/// Percentage of the width of the browser window. If set to 0, the default width is
		/// used.
		/// </summary>
		private int widthPercent = 0;

        /// <summary>
        /// When true, plain text cells are passed through htmlEncoding; numeric, currency and link
        /// text are encoded regardless of this flag.
        /// </summary>
        private Boolean autoHtmlEncode = false;

        /// <summary>
        /// Optional callback given the column index for each cell; its key/value pairs become extra
        /// td attributes. Pairs with an empty key or value are skipped, and a key already present
        /// makes Hashtable.Add throw ArgumentException.
        /// </summary>
        public ExtendGridDataZeroColProps ExtendGridDataZeroColProps;

        /// <summary>
        /// Optional callback given the row index for each cell; its pairs are added after the
        /// column pairs under the same skip and duplicate-key rules.
        /// </summary>
        public ExtendGridDataZeroRowProps ExtendGridDataZeroRowProps;

        /// <summary>
        /// Optional callback given both column and row; pairs are added last, and a value of
        /// exactly "__frgValue" is rewritten before it is added.
        /// </summary>
        public ExtendGridDataCellProps ExtendGridDataCellProps;

        /// <summary>
        /// Chains to the two-argument constructor, so GridData and Request start null and must be
        /// set before generating; with no request, link and image addresses are written unchanged.
        /// </summary>
        public TableHTMLGenerator() : this(null, null) { }

		public TableHTMLGenerator(GridData gridData) : this(gridData, null) { }

        /// <summary>
        /// When false, a formatted numeric or currency cell whose text is exactly "0" is rendered
        /// as a blank; text such as "0.00" is still shown.
        /// </summary>
        private bool showZeroNumber = true;

        /// <summary>
        /// Copied into the number and currency formatters for every such cell in genTDContent.
        /// </summary>
        private bool showThousandMark = true;

        public bool ShowZeroNumber
        {
            get { return showZeroNumber; }
            set { showZeroNumber = value; }
        }
        public bool ShowThousandMark
        {
            get { return showThousandMark; }
            set { showThousandMark = value; }
        }

		public TableHTMLGenerator(GridData gridData, HttpRequest request)
		{
			this.gridData = gridData;
			this.request = request;
		}

        /// <summary>
        /// 自动
        /// </summary>
        public bool AutoHtmlEncode
        {
            get { return autoHtmlEncode; }
            set { autoHtmlEncode = value; }
        }

		/// <summary>
		/// Returns the height of the table (including percentage sign if any).
		/// </summary>
		/// <returns></returns>
		public String TableHeight
		{
			get
			{
                // A percentage takes precedence; otherwise the pixel total is returned as a bare
                // number with no "px" unit.
                if (heightPercent > 0)
                {
                    return heightPercent + "%";
                }

                return Convert.ToString(calcGridHeight());
			}
		}

		/// <summary>
		/// Returns the width of the table (including percentage sign if any).
		/// </summary>
		/// <returns></returns>
		public String TableWidth
		{
			get
			{
                // Same rule as TableHeight: "N%" when a percentage is set, otherwise the summed
                // pixel width of visible columns without a unit.
                if (widthPercent > 0)
                {
                    return widthPercent + "%";
                }

                return Convert.ToString(calcGridWidth());
			}
		}

		/// <summary>
		/// Returns the current value of the gridData member.
		/// </summary>
		/// <returns></returns>
		public GridData GridData
		{
			get {return this.gridData;}
			set {this.gridData = value;}
		}

		/// <summary>
		/// Returns the current value of the request member.
		/// </summary>
		/// <returns></returns>
		public HttpRequest Request
		{
			get {return this.request;}
			set { this.request = value; }
		}

		public int HeightPercent
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		public int WidthPercent
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		public int LockRow
		{
			// Passes straight through to the grid, so reading this with no GridData set throws
			// NullReferenceException.
			get { return gridData.lockTopRow(); }
		}

		public int LockCol
		{
			get { return gridData.lockTopCol(); }
		}

		/// <summary>
		/// 直接输出到字符串
		/// </summary>
		/// <returns></returns>
		public String generate()
		{
			// Returns "" when there is no GridData, since the overload below then appends nothing.
			StringBuilder output = new StringBuilder();
			this.generate(output);
			return output.ToString();
		}

		/// <summary>
		/// 直接输出到输出流
		/// </summary>
		/// <param name="output"></param>
		public void generate(StringBuilder output)
		{
			// startGenerate is consulted first so a generator can refuse output; the null check
			// follows, so no rows are written without data.
			if (!this.startGenerate()) return;
			if (gridData == null) return;
			// Every row is emitted, hidden ones included; visibility is expressed through the tr
			// style rather than by skipping rows, so the column and row indices in the output
			// match the model.
			for (int r = 0; r < gridData.RowCount; r++)
			{
                this.startRow(r);
				// A fresh table per row keeps attributes from one tr from leaking into the next.
				Hashtable rowProps = new Hashtable();
				this.getRowTRProperties(r, rowProps);
				output.Append("<tr");;
				printAttributes(output, rowProps);
				output.Append(">");
				for (int i = 0; i < gridData.ColCount; i++)
				{
					// Columns are visited in order for every row, including cells covered by a
					// merge; those are written with display:none so rowSpan and colSpan on the
					// owning cell still line up.
					this.genTD(i, r, output);
				}
				output.Append("</tr>\n");
                this.stopRow(r);
			}
			stopGenerate();
		}

        //分批生成从beginRow开始到endRow之前的行
        public string GenerateFloadRow(int beginRow, int endRow)
        {
           
            // Builds the same tr markup as generate, but only for the half-open row range beginRow
            // up to endRow, so batches 0–50 and 50–100 cover rows 0 to 99 once each.
            StringBuilder output = new StringBuilder();

            // Unlike generate(), a refused start or missing GridData yields null rather than an
            // empty string, which callers must check for.
            if (!this.startGenerate()) return null;

            if (gridData == null) return null;

            // Indices are not clamped here, so the caller keeps the range within RowCount.
            for (int r = beginRow; r < endRow; r++)
            {
                this.startRow(r);
                Hashtable rowProps = new Hashtable();
                this.getRowTRProperties(r, rowProps);
                output.Append("<tr"); ;
                printAttributes(output, rowProps);
                output.Append(">");
                for (int i = 0; i < gridData.ColCount; i++)
                {
                    this.genTD(i, r, output);
                }
                output.Append("</tr>\n");
                this.stopRow(r);
            }
            stopGenerate();
            return output.ToString();
        
        }

        //生成单元格，外部可通过委托扩展单元格属性
        private void genTD(int col, int row, StringBuilder output)
        {
            // Order matters: base attributes from getCellTDProperties come first, then column, row
            // and cell extension pairs, and only then the content, so extension keys cannot
            // replace built-in ones such as class or style (Add throws instead).
            GridCell cell = gridData.getCell(col, row);
            this.startCell(cell);
            Hashtable cellProps = new Hashtable();
            this.getCellTDProperties(cell, cellProps);

            if (this.ExtendGridDataZeroColProps != null)
            {
                foreach(KeyValuePair<string, string> extendProperty in this.ExtendGridDataZeroColProps(col))
                {
                    if(!string.IsNullOrEmpty(extendProperty.Key) && !string.IsNullOrEmpty(extendProperty.Value)){
                    cellProps.Add(extendProperty.Key, extendProperty.Value);
                    }
                }
            }
            if (this.ExtendGridDataZeroRowProps != null)
            {
                foreach (KeyValuePair<string, string> extendProperty in this.ExtendGridDataZeroRowProps(row))
                {
                    if (!string.IsNullOrEmpty(extendProperty.Key) && !string.IsNullOrEmpty(extendProperty.Value))
                    {
                        cellProps.Add(extendProperty.Key, extendProperty.Value);
                    }
                }
            } 
         
            if (this.ExtendGridDataCellProps != null)
            {
                foreach(KeyValuePair<string, string> extendProperty in this.ExtendGridDataCellProps(col, row))
                {
                    if (!string.IsNullOrEmpty(extendProperty.Key) && !string.IsNullOrEmpty(extendProperty.Value))
                    {
                        // A value of exactly "__frgValue" is stored as '+__frgValue+', so after
                        // printAttributes wraps it in single quotes the attribute reads
                        // key=''+__frgValue+''.
                        if ("__frgValue" == extendProperty.Value)  //__frgValue字段需要特殊处理
                        {
                            string valStr = "'+" + extendProperty.Value + "+'";
                            cellProps.Add((string)extendProperty.Key, valStr);
                        }
                        else
                        {
                            cellProps.Add((string)extendProperty.Key, (string)extendProperty.Value);
                        }                        
                    }
                }
            }

            {
                // Content is produced before the td tag is written but after all attributes are
                // settled; stopCell runs only once the closing tag is appended.
                String td = this.genTDContent(cell);
                output.Append("<td");
                this.printAttributes(output, cellProps);
                output.Append(">");
                output.Append(td);
                output.Append("</td>");
                this.stopCell(cell);
            }
        }

		/// <summary>
		/// 直接输出到字符串
		/// </summary>
		/// <returns></returns>
		public String getCellStyles()
		{
			StringBuilder output = new StringBuilder();
			this.getCellStyles(output);
			return output.ToString();
		}

		/// <summary>
		/// 直接输出到输出流
		/// </summary>
		/// <param name="output"></param>
		public void getCellStyles(StringBuilder output)
		{
			// Styles are only written when DataClass is empty; when a DataClass is set the cells
			// carry that class instead, and getCellTDProperties skips the jqGStyle classes under
			// the same condition.
			if (null == gridData || !StringUtils.isEmpty(gridData.DataClass)) return;
			this.beforeGetCellStyles(output);
			GridCell[] cellSytles = gridData.CellSytles;
			// With no style entries the method returns before afterGetCellStyles, so that hook
			// only runs when at least one class was written.
			if (cellSytles.Length == 0) return;
			for (int i = 0; i < cellSytles.Length; i++)
			{
				// Each rule is named by its array index, e.g. entry 3 becomes ".jqGStyle3 { ...
				// }", matching the index getCellStyleIndex returns for cells using that style.
				output.Append(".");
				output.Append(CELL_STYLE_PREFIX);
				output.Append(i);
				output.Append(" {\n");
				this.getSingleCellStyle(cellSytles[i], output);
				output.Append("}\n");
			}
			this.afterGetCellStyles(output);
		}

		public void startCell(GridCell cell)
		{
		}

		public void stopCell(GridCell cell)
		{
		}

		/// <summary>
		/// 开始生成HTML。
		/// </summary>
		/// <returns>返回是否可以继续</returns>
		public bool startGenerate()
		{
			return true;
		}

		/// <summary>
		/// 结束生成HTML。
		/// </summary>
		public void stopGenerate()
		{
		}

		public void startRow(int row)
		{
		}

		public void stopRow(int row)
		{
		}

		public void beforeGetCellStyles(StringBuilder output)
		{
		}

		public void afterGetCellStyles(StringBuilder output)
		{
		}

		/// <summary>
		/// Returns the content to be put in the body of a cell. The default implementation returns the ShowText property
		/// of the cell, preceded by one blank per indent level of the cell.
		/// </summary>
		/// <param name="cell"></param>
		/// <returns></returns>
		public String getCellTDContent(GridCell cell)
		{
			// Prepends one space per indent level, so Indent 2 and text "abc" give "  abc"; the
			// spaces only survive HTML whitespace collapsing when AutoHtmlEncode turns them into
			// &nbsp;.
			String content = cell.ShowText;
			int len = cell.Indent;
			for (int i = 0; i < len; i++)
			{
				content = " " + content; //transform indent into blanks
			}
			return content;
		}

		/// <summary>
		/// Getter function. Returns the properties for a TD cell tag
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="cellProps">It returns TD cell tag properties in cellProps</param>
		public virtual void getCellTDProperties(GridCell cell, Hashtable cellProps)
		{
			// An explicit CssClass wins; only when it is empty and the grid has no DataClass is
			// the generated jqGStyleN class used.
			String cssClass = cell.CssClass;
			if (StringUtils.isEmpty(cssClass) && StringUtils.isEmpty(gridData.DataClass))
			{
				cssClass = CELL_STYLE_PREFIX + gridData.getCellStyleIndex(cell.ColNum, cell.RowNum);
			}
			if (!StringUtils.isEmpty(cssClass))
			{
				cellProps["class"] = encodeAttributeValue(cssClass);
			}
			// The span is reduced by each hidden column it covers: ColNum 2 with ColSpan 3 and
			// column 3 hidden gives colSpan 2, because hidden columns still produce a display:none
			// td that the browser does not lay out.
			if (cell.ColSpan > 1)
			{
				int colspan = cell.ColSpan;
                int count = cell.ColSpan;
				for (int pos = cell.ColNum + 1; pos < cell.ColNum+colspan; pos++)
				{
					if (!gridData.getColVisible(pos)) count--;
				}
				cellProps["colSpan"] = count;
			}
			// Same adjustment for rows: hidden rows inside the span are subtracted from RowSpan so
			// the visible merge height matches.
			if (cell.RowSpan > 1)
			{
				int rowspan = cell.RowSpan;
                int count = cell.RowSpan;
				for (int pos = cell.RowNum + 1; pos < cell.RowNum+rowspan; pos++)
				{
					if (!gridData.getRowVisible(pos)) count--;
				}
				cellProps["rowSpan"] = count;
			}

			String style = "";
			// Column 0 holds row numbers and is always hidden; its td is still written to keep
			// column indices aligned.
			if (cell.ColNum == 0)
			{
				style += "display:none;";
			}
			// Fixed-size columns get the cell's own width; auto-size columns set a width only on
			// row 0, where the computed width then applies to the whole column.
			if (gridData.getColAutoSize(cell.ColNum)==false)
			{
				style += "width:" + cell.CellWidth + "px;";
			}
			else
			{
				//col AutoSize
				if (cell.RowNum == 0)
				{
					style += "width:" + getColAutoSizeWidth(cell.ColNum) + "px;";
				}
			}
			// A cell whose merge origin is elsewhere is hidden, and oCI records its column offset
			// from that origin, e.g. ColNum 5 inside a merge starting at column 3 gives oCI='2'.
			if (cell.CellLeft != cell.ColNum || cell.CellTop != cell.RowNum)
			{
				style += "display:none;";
                cellProps["oCI"] = string.Concat(cell.ColNum - cell.CellLeft);
			}
			if (!gridData.getColVisible(cell.ColNum))
			{
				style += "display:none;";
			}
			if (cell.DataType == 8) //竖排文本
			{
                style += "writing-mode: tb-rl;";
			}
			// Auto-size rows get no fixed height from getRowTRProperties, so these rules let long
			// text wrap and grow the row instead of overflowing sideways.
			if (gridData.getRowAutoSize(cell.RowNum))
			{
				style += "word-wrap:break-word;word-break:break-all;overflow:hidden;";
			}
			if (!style.Equals(""))
			{
				cellProps["style"] = style;
			}
            if (cell.FitFontSize)
            {
                cellProps.Add("fa", "1");
            }
            // rV keeps the raw cell value, encoded, alongside the formatted text; image and link
            // cells are left out because their CellData is not plain display data.
            if (cell.CellData != null && cell.DataType != 9 && cell.DataType != 6)
            {
                cellProps["rV"] = encodeAttributeValue(cell.CellData);
            }
        }

        private static string encodeAttributeValue(string value)
        {
            if (value == null)
            {
                return null;
            }
            // HtmlEncode is followed by turning ' into &#39; because printAttributes wraps every
            // value in single quotes.
            return HttpUtility.HtmlEncode(value).Replace("'", "&#39;");
        }

 		// 计算单元格自动计算宽度
		private int getColAutoSizeWidth(int col)
		{
			// The widest scaled cell wins; rows are treated as 20 px lines, so a taller cell is
			// assumed to wrap and needs proportionally less width.
			int autoWidth = 0;

			int width = 1;
			int height = 20;

			for (int row = 0; row < gridData.RowCount; row++)
			{
				GridCell cell = gridData.getCell(col, row);
				int newWidth = cell.CellWidth;
				int newHeight = cell.CellHeight;
				
 				// Example: CellWidth 120 and CellHeight 45 give multFactor 2 and width 60; a
 				// height under 20 gives factor 0, which is raised to 1 so nothing divides by zero.
 				int multFactor = newHeight/height;
 				if(multFactor <=0){
 					multFactor = 1;
 				}
				newWidth = (newWidth * width)/multFactor;
				if ( newWidth > autoWidth )
				{
					autoWidth = newWidth;
				}
			}

			// Four pixels are added on top of the widest scaled cell for margin.
			return autoWidth+4 /* 4 是margin的大小*/;
		}

		/// <summary>
		/// 取数据行显示属性
		/// </summary>
		/// <param name="row"></param>
		/// <param name="rowProps"></param>
		public void getRowTRProperties(int row, Hashtable rowProps)
		{
			String style = "";
			// Row 0 holds column letters and is always hidden, like any row marked invisible.
			if (!gridData.getRowVisible(row) || row == 0)
			{
				style = "display:none;";
			}
			// The row height comes from the cell in column 0, which every row has; auto-size rows
			// get no height so content decides it.
			GridCell cell = gridData.getCell(0, row);
			if (gridData.getRowAutoSize(row)==false)
			{
				style += "height:" + cell.CellHeight + "px;";
			}
			// style is always set, so every tr carries a style attribute, possibly style=''.
			rowProps["style"] = style;
		}

        /// <summary>
        /// Encodes special characters in a string for HTML display. Used to prevent injections and other nasties in user-entered text.
        /// Creates an instance of StringBuilder with the HTML encoded string at the end of the process.
        /// </summary>
        /// <param name="inString">The string to HTML endode.</param>
        /// <returns>A new instance of StringBuilder containing the HTML encoded string.</returns>
        public static String htmlEncoding(String inString)
        {
            // Null becomes "", so callers can always append the result.
            if (inString == null)
            {
                return "";
            }
            int k = 0;

            char c;
            char n = '\0';

            // Replacements happen in place, and k jumps past each inserted entity so its own & is
            // not encoded again: "a&b" becomes "a&amp;b" with k moving from 1 to 6.
            StringBuilder sbOutString = new StringBuilder(inString);
            while (k < sbOutString.Length)
            {
                //The replacement method in all these if statements has been changed
                //to eliminate needless creation of copies of string objects, since the
                //replacement operation works with respect to strings in terms of length.
                c = sbOutString[k];
                // n keeps its old value on the last character, where there is no next one.
                if (k + 1 < sbOutString.Length)
                {
                    n = sbOutString[k + 1];
                }
                if (c == '&')
                {
                    sbOutString.Replace(sbOutString.ToString(k, (k + 1) - (k)), "&amp;", k, (k + 1) - (k));
                    k += 5;
                }
                else if (c == '<')
                {
                    sbOutString.Replace(sbOutString.ToString(k, (k + 1) - (k)), "&lt;", k, (k + 1) - (k));
                    k += 4;
                }
                else if (c == '>')
                {
                    sbOutString.Replace(sbOutString.ToString(k, (k + 1) - (k)), "&gt;", k, (k + 1) - (k));
                    k += 4;
                }
                else if (c == '\"')
                {
                    sbOutString.Replace(sbOutString.ToString(k, (k + 1) - (k)), "&#34;", k, (k + 1) - (k));
                    k += 5;
                }
                else if (c == '\'')
                {
                    sbOutString.Replace(sbOutString.ToString(k, (k + 1) - (k)), "&#39;", k, (k + 1) - (k));
                    k += 5;
                }
                else if ((c == '\r') && (n == '\n'))
                {
                    // A CR LF pair is two characters replaced by "<br>", so k advances by the four
                    // inserted characters; a lone CR or LF is left as it is.
                    sbOutString.Replace(sbOutString.ToString(k, (k + 2) - (k)), "<br>", k, (k + 2) - (k));
                    //It's a Chr(13) & Chr(10), so skip extra increment
                    k += 4;
                }
                else if (c == ' ')
                {
                    // Each space becomes &nbsp;, so runs of spaces such as indentation are kept by
                    // the browser.
                    sbOutString.Replace(sbOutString.ToString(k, (k + 1) - (k)), "&nbsp;", k, (k + 1) - (k));
                    k += 6;
                }
                else
                {
                    k++;
                }
            }
            return sbOutString.ToString();
        }

		/// <summary>
		/// 输出属性名和值
		/// </summary>
		/// <param name="output"></param>
		/// <param name="props"></param>
		private void printAttributes(StringBuilder output, Hashtable props)
		{
			// Hashtable order is not insertion order, so attribute order in the tag is arbitrary.
			IDictionaryEnumerator propKeys = props.GetEnumerator();
			while (propKeys.MoveNext())
			{
				output.Append(" ");
				output.Append(propKeys.Key);
				// A null value prints the bare attribute name; bools print as '1' or '0', and any
				// other value is appended through its ToString inside single quotes.
				if (propKeys.Value != null)
				{
					output.Append("='");
					if (propKeys.Value is bool)
					{
						bool boolValue = (bool) propKeys.Value;
						output.Append(boolValue?"1":"0");
					}
					else
					{
						output.Append(propKeys.Value);
					}
					output.Append("'");
				}
			}
		}

        private string genTDContent(GridCell cell)
        {
            string content = null;
                // DataType picks the renderer: 6 image, 9 link, 3 currency, 2 number, anything
                // else text.
                switch (cell.DataType)
                {
                    case 6: //图片
                        content = getCellImageHTML(cell);
                        break;
                    case 9: //超链接
                        content = getCellHotLinkHTML(cell);
                        break;
                    case 3:  //货币类型，需要分隔显示
                        CurrencyCellProperty ccp = new CurrencyCellProperty(cell);
                        ccp.ThoundsMarks = showThousandMark;
                        string cellData = (cell.CellData == null)? "" : cell.CellData;
                        content = htmlEncoding(ccp.getShowText(cellData));
                        // The zero check runs on the formatted, encoded text, so only output that
                        // is exactly "0" is blanked.
                        if (!showZeroNumber && "0".Equals(content))
                        {
                            content = null;
                        }
                        break;
                    case 2: //数值类型，需要分隔显示
                        NumberCellProperty ncp = new NumberCellProperty(cell);
                        ncp.ThoundsMarks = showThousandMark;
                        string cellData1 = (cell.CellData == null) ? "" : cell.CellData;
                        content = htmlEncoding(ncp.getShowText(cellData1));
                        if (!showZeroNumber && "0".Equals(content))
                        {
                            content = null;
                        }
                        break;
                    default:  //一般文本类型
                        // The hidden header column shows its row number and the hidden header row
                        // shows its column letters; the corner cell is empty.
                        if (cell.ColNum == 0 && cell.RowNum == 0)
                        {
                            content = null;
                        }
                        else if (cell.ColNum == 0)
                        {
                            content = Convert.ToString(cell.RowNum);
                        }
                        else if (cell.RowNum == 0)
                        {
                            content = getABCValue(cell.ColNum);
                        }
                        else
                        {
                            content = getCellTDContent(cell);
                        }
                        if (AutoHtmlEncode && content != null && content.Length > 0)
                        {
                            content = htmlEncoding(content);
                        }
                        break;
                }
            // The span is added after encoding, so its markup is not escaped; a null content
            // yields an empty span.
            if (cell.VertText)  //如果需要竖排显示
            {
                content = "<span style='writing-mode:tb-rl;'>" + content + "</span>";
            }

            // An empty td is filled with &nbsp; so the cell still renders with its height and
            // borders.
            if ((content == null) || (content.Length == 0))
			{
				content = "&nbsp;";
			}
			return content;
		}

		/// <summary>
		/// 以数值方式返回列数对应的ABC方式
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static String getABCValue(int value)
		{
			// Bijective base 26, spreadsheet style: 1 is "A", 26 is "Z", 27 is "AA"; 53 gives
			// remainder 0 ("A") and quotient 2 ("B"), so "BA". Zero or less gives "".
			if (value <= 0) return "";
			String returnVal = "";
			int valMod = (value - 1) % 26;
			char strVal = (char) ((int) 'A' + valMod);
			returnVal = strVal.ToString();
			int valInt = (value - 1) / 26;
			if (valInt >= 1)
			{
				returnVal = getABCValue(valInt) + returnVal;
			}
			return returnVal;
		}

		/// <summary>
		/// //Cell对应的CSS
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="output"></param>
		private void getSingleCellStyle(GridCell cell, StringBuilder output)
		{
			// All colors and edge styles are resolved first; the header branch below may then
			// replace colors and widths before anything is written.
			String fontColor = getHTMLColor(cell.FontColor);
			String bEdgeColor = getHTMLColor(cell.BEdgeColor);
			String rEdgeColor = getHTMLColor(cell.REdgeColor);
			String lEdgeColor = getHTMLColor(cell.getLEdgeColor());
			String tEdgeColor = getHTMLColor(cell.getTEdgeColor());

			String rEdgeStyle = getEdgeStyleString(cell.REdgeStyle);
			String bEdgeStyle = getEdgeStyleString(cell.BEdgeStyle);
			String tEdgeStyle = getEdgeStyleString(cell.getTEdgeStyle());
			String lEdgeStyle = getEdgeStyleString(cell.getLEdgeStyle());

			String backColor = getHTMLColor(cell.BackColor);
			int fontSize = cell.FontSize;

			// Both right and bottom border widths below are taken from this value, which depends
			// on the right edge style only.
			int bottomBorder = getBorderWidth(cell.REdgeStyle);
			int leftBorder = getLBorderWidth(cell);
			int topBorder = getTBorderWidth(cell);
			int backStyle = cell.BackStyle;

			output.Append("");
			// Black, an unmapped system color ("") and "window" are left out, so the cell inherits
			// the default text color.
			if (!fontColor.Equals("#000000") && !fontColor.Equals("") && !"window".ToUpper().Equals(fontColor.ToUpper()))
			{
				output.Append("color:" + fontColor + ";\n");
			}
			// Header cells get a raised look: white top and left edges, black right and bottom, 1
			// px on each side and a buttonface background.
			if (cell.SilverHead) //如果是表头
			{
				tEdgeColor = "#FFFFFF";
				rEdgeColor = "#000000";
				bEdgeColor = "#000000";
				lEdgeColor = "#FFFFFF";
				topBorder = 1;
				bottomBorder = 1;
				leftBorder = 1;
				backColor = "buttonface";
			}
			else
			{
				// Non-header cells draw only right and bottom borders; adjacent cells' right and
				// bottom edges together form the grid lines.
				topBorder = 0;
				leftBorder = 0;
			}
			output.Append("border-top-color:" +tEdgeColor + ";\n");
			output.Append("border-left-color:" + lEdgeColor + ";\n");
			output.Append("border-right-color:" + rEdgeColor + ";\n");
			output.Append("border-bottom-color:"+ bEdgeColor + ";\n");

			output.Append("border-top-style:"+tEdgeStyle+ ";\n");
			output.Append("border-left-style:"+ lEdgeStyle + ";\n");
			output.Append("border-right-style:"+ rEdgeStyle+ ";\n");
			output.Append("border-bottom-style:" + bEdgeStyle + ";\n");
			
			output.Append("border-top-width:" + topBorder+"px;\n");
			output.Append("border-left-width:" + leftBorder+"px;\n");
			output.Append("border-right-width:"  + bottomBorder+"px;\n");
			output.Append("border-bottom-width:"  + bottomBorder+"px;\n");

			output.Append("font-Size:" + fontSize + "pt;\n");
			if (cell.FontBold)
			{
				output.Append("font-weight:bold;\n");
			}

			output.Append(getCellTxtAlign(cell));

			if (cell.FontItalic)
			{
				output.Append("font-style:italic;\n");
			}
			if (cell.FontUnderLine)
			{
				output.Append("text-decoration:underline;\n");
			}
			String fontName = cell.FontName;
			// Double quotes are stripped from the font name because the value is written inside
			// double quotes.
			if (!"".Equals(fontName.Trim()))
			{
				fontName = StringUtils.replace(fontName, "\"", "");
				output.Append("font-family:\"" + fontName + "\";\n");
			}

			// BackStyle 0 forces a white background no matter what BackColor holds.
			if (backStyle == 0)
			{
				output.Append("background-color:#ffffff;\n");
			} else if (!backColor.Equals(""))
			{
				output.Append("background-color:" + backColor + ";\n");
			}
			if (cell.WrapLine)
			{
				output.Append("word-wrap:break-word;\n");
				output.Append("word-break:break-all;\n");
			}
		}

		/// <summary>
		/// 获取字体排版的样式，如紧缩排版、对齐方式等
		/// </summary>
		/// <param name="cell"></param>
		/// <returns></returns>
		private StringBuilder getCellTxtAlign(GridCell cell)
		{
			StringBuilder sbResult = new StringBuilder();
			// For vertical text the horizontal alignment code also sets vertical-align (2 top, 3
			// middle, anything else bottom), since the text runs top to bottom.
			if (cell.VertText)
			{
				sbResult.Append("writing-mode:tb-rl;\n");
				// Loose alignment (HorzAlign 4) replaces text-align with a letter-spacing in em
				// measured to fit the text to the cell width; a zero or negative result adds
				// nothing.
				if (getIsLoose(cell))
				{
					int letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(cell.FontName, cell.FontSize, FontStyle.Regular, cell.ShowText, cell.Width);

					if (letterSpacing > 0)
					{
						sbResult.Append("letter-spacing:" + letterSpacing + "em;\n");
					}
				}
				else
				{
					switch (cell.HorzAlign)
					{
						case 1: //左对齐
							sbResult.Append("text-align:left;\n");
							break;
						case 2: //右对齐
							sbResult.Append("text-align:right;\n");
							break;
						default: 
							sbResult.Append("text-align:center;\n");
							break;
					}
				}
                switch (cell.HorzAlign)
                {
                    case 2:
                        sbResult.Append("vertical-align:top;\n");
                        break;
                    case 3:
                        sbResult.Append("vertical-align:middle;\n");
                        break;
                    default:
                        sbResult.Append("vertical-align:bottom;\n");
                        break;
                }
			}
			else
			{
				if (getIsLoose(cell))
				{
                    int letterSpacing = 0;

					letterSpacing = MeasureCellWidthHelper.GetLetterSpacing(cell.FontName, cell.FontSize, FontStyle.Regular, cell.ShowText, cell.Width);

					if (letterSpacing > 0)
					{
						sbResult.Append("letter-spacing:" + letterSpacing + "em;\n");
					}				
				}
				else
				{
					String strAlign = getCellHorzAlign(cell);
					// left is the browser default, so it is not written.
					if (!"left".Equals(strAlign))
                        {
                            sbResult.Append("text-align:").Append(strAlign).Append(";\n");
                        }
				}
				//处理内容的垂直对齐方式
				sbResult.Append("vertical-align:").Append(getCellVertAlign(cell)).Append(";\n");
			}
			return sbResult;
		}
		
		/// <summary>
		/// 单元格内容是否为紧缩对齐
		/// </summary>
		/// <param name="cell"></param>
		/// <returns></returns>
		private bool getIsLoose(GridCell cell)
		{
			return (4 == cell.HorzAlign) ? true : false;
		}

		/// <summary>
		/// 把十进制的颜色转成十六进制的颜色。
		/// return #ffee55
		/// </summary>
		/// <param name="colorValue"></param>
		/// <returns></returns>
		private static String getHTMLColor(int colorValue)
		{
			// Non-negative values are RGB: 255 gives "#0000ff". Negative values are looked up in
			// SYSTEM_COLOR_MAP by their eight-digit hex form, e.g. "ff00000f" gives "buttonface",
			// and an unlisted one gives "".
			String colorVal16 = formatColorValue(colorValue);
			if (colorValue < 0)
			{
				for (int i = 0; i < SYSTEM_COLOR_MAP.Length; i++)
				{
					if (SYSTEM_COLOR_MAP[i][0].Equals(colorVal16))
					{
						return SYSTEM_COLOR_MAP[i][1];
					}
				}
                return "";
			}
			return "#" + colorVal16;
		}

		/// <summary>
		/// 把颜色转成十六进制字符串，不足6位时前面补0
		/// Example:
		///    255 returns 0000ff
		///    16777215 returns ffffff
		/// </summary>
		/// <param name="colorValue"></param>
		/// <returns></returns>
		private static String formatColorValue(int colorValue)
		{
			// Convert.ToString with base 16 writes a negative int in two's complement as eight hex
			// digits, which is the form SYSTEM_COLOR_MAP keys use.
			String tmp = Convert.ToString(colorValue, 16);
			while (tmp.Length < 6)
			{
				tmp = "0" + tmp;
			}
			return tmp;
		}

		/// <summary>
		/// 把数字形式的样式转为描述样式
		/// </summary>
		/// <param name="styleValue"></param>
		/// <returns></returns>
		private static String getEdgeStyleString(int styleValue)
		{
			int temp = styleValue;
			// 0 and 2 are solid, 1 none, 3 dashed, 4 dotted, 7 double; other values below 10,
			// negatives included, give "" and 10 or more give double.
			switch (temp)
			{
				case 0: 
					return "solid";
				case 1: 
					return "none"; 
				case 2:  
					return "solid";
				case 3: 
					return "dashed";
				case 4: 
					return "dotted";
				case 7: 
					return "double";
				default: 
						if (styleValue < 10)
					    {
						    return "";
					    }
				    return "double";
			}
		}

		/// <summary>
		/// 根据边框属性设置边框宽度
		/// 数值>=10的都认为是double样式
		/// </summary>
		/// <param name="edgeStyle"></param>
		/// <returns></returns>
		private static int getBorderWidth(int edgeStyle)
		{
			// Styles above 4, including everything treated as double, get 2 px; 0 to 4 and
			// negatives get 1 px, even 1 which getEdgeStyleString maps to none.
			if (edgeStyle >= 10)
			{
				return 2;
			}
			if (edgeStyle > 4)
			{
				return 2;
			}

			return 1;
		}

		private static int getLBorderWidth(GridCell cell)
		{
			// Only BackStyle 28 gives a 1 px left border; every other value gives 0.
			if (cell.BackStyle != 28)
			{
				return 0;
			}
			return 1;
		}


		private static int getTBorderWidth(GridCell cell)
		{
			// Same rule as the left edge: BackStyle 28 gives 1 px, all others 0.
			if (cell.BackStyle != 28)
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// 水平对齐方式
		/// </summary>
		/// <param name="cell"></param>
		/// <returns></returns>
		private static string getCellHorzAlign(GridCell cell)
		{
			int horzAlign = cell.HorzAlign;
			// Unknown values fall back to left, the same as 1.
			switch (horzAlign)
			{
				case 1: 
					return "left";
				case 2: 
					return "right";
				case 3: 
					return "center";
				default: 
					return "left";
			}
		}

		/// <summary>
		/// 垂直对齐方式
		/// </summary>
		/// <param name="cell"></param>
		/// <returns></returns>
		private static string getCellVertAlign(GridCell cell)
		{
			int vertAlign = cell.VertAlign;
			// Unknown values, including 0, fall back to middle.
			switch (vertAlign)
			{
				case 1: 
					return "top";
				case 2: 
					return "bottom";
				default: 
					return "middle";
			}
		}

		/// <summary>
		/// 生成grid宽度
		/// </summary>
		/// <returns></returns>
		private int calcGridWidth()
		{
			if (gridWidth == 0)
			{
				if (gridData != null)
				{
					// Only visible columns count, matching the display:none applied to hidden
					// columns in the markup.
					for (int i = 0; i < gridData.ColCount; i++)
					{
						if (gridData.getColVisible(i))
						{
							gridWidth += gridData.getColWidths(i);
						}
					}
				}
				return gridWidth;
			}
			return gridWidth;
		}

		/// <summary>
		/// 生成grid高度
		/// </summary>
		/// <returns></returns>
		private int calcGridHeight()
		{
			if (gridHeight == 0)
			{
				if (gridData != null) 
				{	
					// Only visible rows count; row 0 is hidden in the tr markup but is still added
					// here when the grid marks it visible.
					for (int i = 0; i < gridData.RowCount; i++) 
					{	
						if (gridData.getRowVisible(i))
						{
							gridHeight += gridData.getRowHeights(i);
						}
					}
				}		
				return gridHeight;
			}	
			return gridHeight;
		}

		/// <summary>
		/// 生成链接形式的文本
		/// </summary>
		/// <param name="cell"></param>
		/// <returns></returns>
		private String getCellHotLinkHTML(GridCell cell)
		{
			// Going by its use here, the three entries are display text, address and target;
			// anything other than exactly three entries gives an empty cell.
			String[] content = cell.getLinkInformation();
			if (content == null || content.Length != 3) return "";
			// With no address the cell is plain encoded text, or null when there is no text, which
			// genTDContent turns into &nbsp;.
			if (content[1] == null || content[1].Length == 0)
			{
				return !"".Equals(content[0]) && content[0] != null?htmlEncoding(content[0]):null;
			}
			StringBuilder result = new StringBuilder();
			// Double quotes become single quotes so the address cannot close the double-quoted
			// href early.
			String linkAddress = StringUtils.replace(content[1], "\"", "'");
			// A call-shaped address such as "showDetail(5)" is prefixed with "javascript:";
			// anything else is resolved as a path or URL.
			if (isJavaScriptLink(linkAddress))
			{
				result.Append("<a href=\"javascript:");
				result.Append(linkAddress);
			}
			else
			{
				result.Append("<a href=\"");
				result.Append(getRealLinkAddr(linkAddress));
			}
			result.Append("\"");
			if (content[2] != null && !"".Equals(content[2]))
			{
				result.Append(" target=\"");
				result.Append(encodeAttributeValue(content[2]));
				result.Append("\"");
			}
			result.Append(">");
			if (content[0] != null && !"".Equals(content[0]))
			{
				result.Append(htmlEncoding(content[0]));
			}
			else
			{
				result.Append("&nbsp;");
			}
			result.Append("</a>");
			return result.ToString();
		}

		/// <summary>
		/// 是否为JavaScript链接
		/// </summary>
		/// <param name="content"></param>
		/// <returns></returns>
		private static bool isJavaScriptLink(String content)
		{
			if (content == null || content.Length == 0)
			{
				return false;
			}
			// An address counts as a call when '(' appears after the first character but is not
			// last, and the first ')' is the final character: "f()" qualifies, "(x)" and
			// "page.aspx" do not.
			int p = content.IndexOf('(');
			if ((p <= 0) || (p >= content.Length -1))
			{
				return false;
			}
			p = content.IndexOf(')');
			if (p != content.Length - 1)
			{
				return false;
			}
			return true;
		}

		private String getRealLinkAddr(String link)
		{
			if (request == null) return link;
			// Absolute http and https addresses are kept, checked case-insensitively; everything
			// else is placed under the application's webroot folder.
			if (link.ToLower().StartsWith("http:") || link.ToLower().StartsWith("https:")) return link;
			if (request == null) return link;
            // Trimming the trailing slash keeps the join single-slashed: ApplicationPath "/app"
            // and link "img/a.png" give "/app/webroot/img/a.png", and "/" gives
            // "/webroot/img/a.png".
            String webRoot = request.ApplicationPath.TrimEnd('/') + "/webroot"; //默认的webroot为 /webroot
			if (webRoot == null || webRoot.Length == 0) return link;
			if (!link.StartsWith("/"))
			{
				return webRoot + "/" + link;
			}
			return webRoot + link;
		}

		/// <summary>
		/// 生成单元格图片
		/// </summary>
		/// <param name="cell"></param>
		/// <returns></returns>
		private String getCellImageHTML(GridCell cell)
		{
			String imgRef = cell.ImageReference;
			// No reference means null content, which genTDContent then shows as &nbsp;.
			if (imgRef == null || imgRef.Length == 0)
			{
				return null;
			}
			StringBuilder result = new StringBuilder();
			result.Append("<img src=\"");
			// The address is resolved first, then backslashes become forward slashes, then the
			// result is encoded for the double-quoted src attribute.
			result.Append(encodeAttributeValue(StringUtils.replace(getRealLinkAddr(imgRef), "\\", "/")));
			result.Append("\"/>");
			return result.ToString();
		}

        /// <summary>
        /// Lookup table for negative color values: getHTMLColor compares the first string of each
        /// pair with the eight-digit hex form and returns the second as a CSS system color name;
        /// the scan is linear and the first match wins.
        /// </summary>
        private static readonly String[][] SYSTEM_COLOR_MAP = {
   new[]{"ff000000", "scrollbar"},
   new[]{"ff000001", "background"},
   new[]{"ff000002", "activecaption"},
   new[]{"ff000003", "inactivecaption"},
   new[]{"ff000004", "menu"},
   new[]{"ff000005", "window"},
   new[]{"ff000006", "windowframe"},
   new[]{"ff000007", "menutext"},
   new[]{"ff000008", "windowtext"},
   new[]{"ff000009", "captiontext"},
   new[]{"ff00000a", "inactiveborder"},
   new[]{"ff00000b", "inactivecaption"},
   new[]{"ff00000c", "appworkspace"},
   new[]{"ff00000d", "highlight"},
   new[]{"ff00000e", "highlighttext"},
   new[]{"ff00000f", "buttonface"},
   new[]{"ff000010", "buttonshadow"},
   new[]{"ff000011", "graytext"},
   new[]{"ff000012", "buttontext"},
   new[]{"ff000013", "inactivecaption"},
   new[]{"ff000014", "buttonhighlight"},
   new[]{"ff000015", "threeddarkshadow"},
   new[]{"ff000016", "threedhighlight"},
   new[]{"ff000017", "infotext"},
   new[]{"ff000018", "infobackground"}
 };
    }
}
