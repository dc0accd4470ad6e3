/*
 * Builds the HTML for a grid table page from the data held in one GridData. It writes the
 * stylesheet and script tags each table mode needs, the wrapping div and table tags, and the rows
 * produced by a table generator. One TableHTMLGenerator is created per manager; it renders browse
 * output and holds the display settings exposed as properties. Input output uses a fresh
 * InputTableHTMLGenerator per call that copies those settings. The Extend* fields are handed to
 * whichever generator renders, so assign them before generating rows; unknown mode values produce
 * no tags or an empty string.
 */
namespace com.miletra.GridOne
{

    using System;
    using System.IO;
    using System.Text;

    public class WebTableManager
    {
        private const string CSS_DATEPICKER = "css/widget.css";
        private const string CSS_WEBTABLE = "css/webTable.css";
        private const string JS_UTIL = "util.js";
        private const string JS_WEBTABLE = "webTable.js";
        private const string JS_WEBTABLEDESIGNER = "webTableDesigner.js";
        private const string JS_WEBTABLEHEADERLOCKER = "tableHeadLocker.js";
        private const string JS_WEBTABLEINPUT = "webTableInput.js";
        private const string JS_WIDGET = "widget.js";
        /// <summary>
        /// Mode values accepted by selectTableMode, generatorTrs and generatorFloadArea;
        /// WEBTABLE_DESIGNER produces output only in selectTableMode.
        /// </summary>
        public const int WEBTABLE_BROWSE = 1;
        public const int WEBTABLE_DESIGNER = 3;
        public const int WEBTABLE_INPUT = 2;
        /// <summary>
        /// Created in every constructor, so the delegating properties below read it without a null
        /// check; it keeps the gridData and request given at construction.
        /// </summary>
        private TableHTMLGenerator generator = null;
        private com.miletra.grid.GridData gridData = null;
        private System.Web.HttpRequest request;

        public ExtendGridDataZeroColProps ExtendGridDataZeroColProps;

        public ExtendGridDataZeroRowProps ExtendGridDataZeroRowProps;

        public ExtendGridDataCellProps ExtendGridDataCellProps;

        public WebTableManager()
            : this((com.miletra.grid.GridData)null, (System.Web.HttpRequest)null)
        {
        }

        public WebTableManager(com.miletra.grid.GridData gridData)
            : this(gridData, (System.Web.HttpRequest)null)
        {
        }

        public WebTableManager(com.miletra.grid.GridData gridData, System.Web.HttpRequest request)
        {
            this.gridData = gridData;
            this.request = request;
            // gridData and request are both null when the parameterless constructor is used, and
            // request is null with the one-argument constructor; they are passed on unchanged.
            this.generator = new TableHTMLGenerator(gridData,request);
            // The three Extend* values are copied as they stand at this moment. Browse generation
            // copies them again before rendering, so later assignments to the public fields apply.
            generator.ExtendGridDataCellProps = this.ExtendGridDataCellProps;
            generator.ExtendGridDataZeroColProps = this.ExtendGridDataZeroColProps;
            generator.ExtendGridDataZeroRowProps = this.ExtendGridDataZeroRowProps;
        }

        /// <summary>
        /// Setters change only the shared generator. Input generation copies these values from it
        /// at call time, so setting them before generatorTrs or generatorFloadArea affects both
        /// modes.
        /// </summary>
        public bool ShowZeroNumber
        {
            get
            {
                return generator.ShowZeroNumber;
            }
            set
            {
                generator.ShowZeroNumber = value;
            }
        }


        public bool ShowThousandMark
        {
            get
            {
                return generator.ShowThousandMark;
            }
            set
            {
                generator.ShowThousandMark = value;
            }
        }


        public bool AutoHtmlEncode
        {
            get
            {
                return generator.AutoHtmlEncode;
            }
            set
            {
                generator.AutoHtmlEncode = value;
            }
        }


        /// <summary>
        /// Read-only views of layout values held by the generator; nothing in this class assigns
        /// them.
        /// </summary>
        public System.String TableWidth
        {
            get
            {
                return generator.TableWidth;
            }
        }


        public System.String TableHeight
        {
            get
            {
                return generator.TableHeight;
            }
        }


        public int LockRow
        {
            get
            {
                return this.generator.LockRow;
            }
        }

        public int LockCol
        {
            get
            {
                return this.generator.LockCol;
            }
        }


        /// <summary>
        /// Writes tags in a fixed order: util.js first, and webTable.js ahead of webTableInput.js
        /// and webTableDesigner.js. Input mode adds widget.css and widget.js, and designer mode
        /// writes no stylesheet. contextPath is prefixed as given, so a trailing slash there yields
        /// a doubled slash. An IOException stops writing and is printed to the error console, not
        /// rethrown, so some tags may already be written.
        /// </summary>
        public static void selectTableMode(System.IO.TextWriter writer, System.String contextPath, int tableMode)
        {
            try
            {
                if (tableMode == WEBTABLE_BROWSE)
                {
                    writer.Write("<link rel='stylesheet' type='text/css' href='" + contextPath + "/css/webTable.css'>\r\n");
                    writer.Write("<script language='javascript' src='" + contextPath + "/util.js'></script>\r\n");
                    
                    writer.Write("<script language='javascript' src='" + contextPath + "/tableHeadLocker.js'></script>\r\n");
                    writer.Write("<script language='javascript' src='" + contextPath + "/webTable.js'></script>\r\n");
                }
                else if (tableMode == WEBTABLE_INPUT)
                {
                    writer.Write("<link rel='stylesheet' type='text/css' href='" + contextPath + "/css/webTable.css'>\r\n");
                    writer.Write("<link rel='stylesheet' type='text/css' href='" + contextPath + "/css/widget.css'>\r\n");
                    writer.Write("<script language='javascript' src='" + contextPath + "/util.js'></script>\r\n");
                   
                    writer.Write("<script language='javascript' src='" + contextPath + "/tableHeadLocker.js'></script>\r\n");
                    writer.Write("<script language='javascript' src='" + contextPath + "/widget.js'></script>\r\n");
                    writer.Write("<script language='javascript' src='" + contextPath + "/webTable.js'></script>\r\n");
                    writer.Write("<script language='javascript' src='" + contextPath + "/webTableInput.js'></script>\r\n");
                }
                else if (tableMode == WEBTABLE_DESIGNER)
                {
                    writer.Write("<script language='javascript' src='" + contextPath + "/util.js'></script>\r\n");
                   
                    writer.Write("<script language='javascript' src='" + contextPath + "/tableHeadLocker.js'></script>\r\n");
                    writer.Write("<script language='javascript' src='" + contextPath + "/widget.js'></script>\r\n");
                    writer.Write("<script language='javascript' src='" + contextPath + "/webTable.js'></script>\r\n");
                    writer.Write("<script language='javascript' src='" + contextPath + "/webTableInput.js'></script>\r\n");
                    writer.Write("<script language='javascript' src='" + contextPath + "/webTableDesigner.js'></script>\r\n");
                }
            }
            catch (System.IO.IOException ex)
            {
                SupportClass.WriteStackTrace(ex, Console.Error);
            }
        }

        public System.String generatorStyle()
        {
            return generator.getCellStyles();
        }

        /// <summary>
        /// Input mode builds a new InputTableHTMLGenerator with the same data and request and
        /// copies the five display settings from the shared generator; nothing from that instance
        /// is kept between calls. Any other tableType, including WEBTABLE_DESIGNER, returns an
        /// empty string.
        /// </summary>
        public System.String generatorTrs(int tableType)
        {
            if (tableType == WEBTABLE_BROWSE)
            {
                generator.ExtendGridDataCellProps = this.ExtendGridDataCellProps;
                generator.ExtendGridDataZeroColProps = this.ExtendGridDataZeroColProps;
                generator.ExtendGridDataZeroRowProps = this.ExtendGridDataZeroRowProps;
                return generator.generate();
            }
            else if (tableType == WEBTABLE_INPUT)
            {
                InputTableHTMLGenerator g = new InputTableHTMLGenerator(gridData, request);
                g.ExtendGridDataCellProps = this.ExtendGridDataCellProps;
                g.ExtendGridDataZeroColProps = this.ExtendGridDataZeroColProps;
                g.ExtendGridDataZeroRowProps = this.ExtendGridDataZeroRowProps;
                g.AutoHtmlEncode = generator.AutoHtmlEncode;
                g.HeightPercent = generator.HeightPercent;
                g.ShowThousandMark = generator.ShowThousandMark;
                g.ShowZeroNumber = generator.ShowZeroNumber;
                g.WidthPercent = generator.WidthPercent;
                return g.generate();
            }
            return "";
        }


        /// <summary>
        /// id, width and height are inserted as given; the div is absolutely positioned with
        /// overflow:auto, so its pixel size bounds the visible area and scrolling covers the rest.
        /// </summary>
        public void generatorDiv(System.IO.TextWriter writer, System.String id, int width, int height)
        {
            try
            {
                writer.Write("<div id='" + id + "' style='width:" + width + "px;height:" + height + "px;z-index:0;position:absolute;overflow:auto;'>\r\n");
            }
            catch (System.IO.IOException ex)
            {
                SupportClass.WriteStackTrace(ex, Console.Error);
            }
        }


        public void generatorTable(System.IO.TextWriter writer, System.String id)
        {
            try
            {
                // Same markup as generatorTableToString; only this writer form needs the try block
                // because it performs I/O.
                writer.Write("<table id='" + id + "' class='web_table' style='width:0px;height:0px;' cellspacing=0 cellpadding=1>\r\n");
            }
            catch (System.IO.IOException ex)
            {
                SupportClass.WriteStackTrace(ex, Console.Error);
            }
        }

        /**
		 * <p>
		 * Generate DIV and Table at once.
		 * When you use this method,you don't need to generate the DIV and Table.<BR>
		 * eg.&lt;div&gt;&lt;table&gt;&lt;tr&gt;.....xxx.....&lt;/table&gt;&lt;/div&gt;
		 * =&gt;&lt;div&gt;&lt;table&gt;&lt;tr&gt;...xxx generated here...&lt;/table&gt;&lt;/div&gt;
		 * </p>
		 */
        public void generatorAll(System.IO.TextWriter writer, int tableType, System.String divid, int divwidth, int divheight, System.String tableid)
        {
            // The order keeps the tags nested: div, table, rows, then the closing tags in reverse.
            // Any exception, including one from row generation, is only logged, and whatever was
            // already written stays on the writer with its tags left open.
            try
            {
                generatorDiv(writer, divid, divwidth, divheight);
                generatorTable(writer, tableid);
                writer.Write(generatorTrs(tableType) + "\r\n");
                writer.Write("</table>\r\n");
                writer.Write("</div>\r\n");
            }
            catch (System.Exception ex)
            {
                SupportClass.WriteStackTrace(ex, Console.Error);
            }
        }


        public com.miletra.grid.GridData GridData
        {
            get
            {
                return gridData;
            }
        }


        /// <summary>
        /// Browse mode ignores beginRow and endRow and returns the whole table, as generatorTrs
        /// does. Input mode renders only the requested rows through GenerateFloadRow, on a
        /// generator built from gridData alone, without the request this manager holds.
        /// </summary>
        public System.String generatorFloadArea(int tableType, int beginRow, int endRow)
        {
            if (tableType == WEBTABLE_BROWSE)
            {
                generator.ExtendGridDataCellProps = this.ExtendGridDataCellProps;
                generator.ExtendGridDataZeroColProps = this.ExtendGridDataZeroColProps;
                generator.ExtendGridDataZeroRowProps = this.ExtendGridDataZeroRowProps;
                return generator.generate();
            }
            else if (tableType == WEBTABLE_INPUT)
            {
                var g = new InputTableHTMLGenerator(gridData);
                g.ExtendGridDataCellProps = this.ExtendGridDataCellProps;
                g.ExtendGridDataZeroColProps = this.ExtendGridDataZeroColProps;
                g.ExtendGridDataZeroRowProps = this.ExtendGridDataZeroRowProps;
                g.AutoHtmlEncode = generator.AutoHtmlEncode;
                g.HeightPercent = generator.HeightPercent;
                g.ShowThousandMark = generator.ShowThousandMark;
                g.ShowZeroNumber = generator.ShowZeroNumber;
                g.WidthPercent = generator.WidthPercent;
                return g.GenerateFloadRow(beginRow, endRow);
            }
            return "";
        }


        public System.String generatorAllToString(int tableType, System.String divid, int divwidth, int divheight, System.String tableid)
        {

            // Produces the same markup as generatorAll as a string; with no try block, exceptions
            // from row generation reach the caller.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(generatorDivToString(divid, divwidth, divheight));

            sb.Append(generatorTableToString(tableid));
            sb.Append(generatorTrs(tableType) + "\r\n");
            sb.Append("</table>\r\n");
            sb.Append("</div>\r\n");
            return sb.ToString();
        }


        /// <summary>
        /// Output must match generatorDiv and generatorTable respectively so the writer and string
        /// forms build the same page.
        /// </summary>
        public System.String generatorDivToString(System.String id, int width, int height)
        {
            return "<div id='" + id + "' style='width:" + width + "px;height:" + height + "px;z-index:0;position:absolute;overflow:auto;'>\r\n";
        }


        public System.String generatorTableToString(System.String id)
        {
            return "<table id='" + id + "' class='web_table' style='width:0px;height:0px;' cellspacing=0 cellpadding=1>\r\n";
        }

        /// <summary>
        /// 根据传入的实现文本逻辑构造一个Javascript实现块
        /// </summary>
        /// <param name="blockImplement">实现块中的具体实现</param>
        /// <param name="encodeCharset">编码方式</param>
        /// <returns>一个包含指定实现的完整script元素</returns>
        public string GeneratorJavasCriptBlock(string blockImplement, string encodeCharset)
        {
            // Null or empty content returns null, not an empty script element.
            if (string.IsNullOrEmpty(blockImplement))
                return null;
            StringBuilder sb = new StringBuilder();
            sb.Append("<script type=\"text/javascript\" ");
            // Example: ("f();", "utf-8") builds <script type="text/javascript"
            // charset="utf-8">f();</script>, with two spaces before charset; without a charset the
            // tag closes right after the type attribute.
            if (!string.IsNullOrEmpty(encodeCharset))
            {
                sb.Append(" charset=\"");
                sb.Append(encodeCharset);
                sb.Append("\">");
            }
            else
            {
                sb.Append(">");
            }
            sb.Append(blockImplement);
            sb.Append("</script>");
            return sb.ToString();
        }
    }
}
