/*
 * Defines the CHANGECELLSTYLE formula function. It takes a related field, a related value, a
 * semicolon-separated column list, a background colour and a read-only flag. The type check
 * returns UNKNOWN when the first argument is not a string or integer, or when the column list or
 * colour does not parse; otherwise it reports INT. Evaluating the function always yields 1, and
 * both JavaScript conversion checks answer true, with JsType naming the script type
 * "ChangeCellStyle".
 */
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.functions;
using com.miletra.expression.nodes;
using CaltaFen.JavaLib.Util;

namespace CaltaFen.JavaLib.expression.functions.misc
{
    /// <summary>
    /// 修改单元格样式
    /// </summary>
    public sealed class ChangeCellStyle : Function
    {
        public ChangeCellStyle() : base("CHANGECELLSTYLE", "修改单元格样式", "其它函数")
        {
            Description = "修改单元格样式";
            // Parameter order matters: judgeResultType reads position 0 as the related field,
            // position 2 as the column list and position 3 as the colour, and never looks at
            // positions 1 and 4.
            appendParameter("RelatedField", "关联的指标", 0);
            appendParameter("RelatedValue", "关联的值", AbstractData.STRING);
            appendParameter("CellCols", "单元格列号列表", AbstractData.STRING);
            appendParameter("BackColor", "单元格修改为的背景颜色", AbstractData.STRING);
            appendParameter("ReadOnly", "设置单元格为只读", AbstractData.BOOL);
        }
        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType => "ChangeCellStyle";

        public override int judgeResultType(NodeList parameters)
        {
            Node cellsCode = parameters[0];
            switch (cellsCode.GetResultType())
            {
                // Any related field type other than STRING or INT, including UNKNOWN itself,
                // leaves the whole call untyped.
                default:
                    {
                        return AbstractData.UNKNOWN;
                    }
                case AbstractData.STRING:
                case AbstractData.INT:
                    {
                        Node cellCols = parameters[2];
                        // The column list is evaluated with no execution context, and a non-string
                        // or null result skips the column check entirely.
                        AbstractData cellColsResult = cellCols.GetResult(null);
                        if (cellColsResult.dataType == AbstractData.STRING && !cellColsResult.isNull)
                        {
                            string colsIndex = cellColsResult.AsString;
                            // Empty pieces are ignored, so "1;3~5;" passes: "1" parses as a
                            // number, "3~5" is a range, and the empty piece after the last
                            // semicolon is skipped.
                            foreach (var col in colsIndex.Split(';'))
                            {
                                if (!string.IsNullOrEmpty(col))
                                {
                                    if (col.IndexOf("~", System.StringComparison.Ordinal) > -1)
                                    {
                                        // Empty entries are dropped, so "3~" leaves a single part
                                        // and fails, while in "3~4~5" only the first and last
                                        // parts are parsed.
                                        var cols = col.Split(new char[] { '~' }, System.StringSplitOptions.RemoveEmptyEntries);
                                        if (cols.Length < 2)
                                            return AbstractData.UNKNOWN;
                                        if (!int.TryParse(cols[0], out var start))
                                        {
                                            return AbstractData.UNKNOWN;
                                        }
                                        if (!int.TryParse(cols[cols.Length-1], out var end))
                                        {
                                            return AbstractData.UNKNOWN;
                                        }
                                    }
                                    else if (!int.TryParse(col, out _))
                                    {
                                        return AbstractData.UNKNOWN;
                                    }
                                }
                            }
                        }

                        Node backColumn = parameters[3];
                        AbstractData backColumnResult = backColumn.GetResult(null);
                        // As with the column list, the colour is checked only when it evaluates to
                        // a string. An empty string fails, as does any text
                        // ColorTranslator.FromHtml throws on, while "#FF0000" or a known colour
                        // name passes.
                        if (backColumnResult.dataType == AbstractData.STRING)
                        {
                            string backCell = backColumnResult.AsString;
                            if (string.IsNullOrEmpty(backCell))
                            {
                                return AbstractData.UNKNOWN;
                            }
                            try
                            {
                                System.Drawing.ColorTranslator.FromHtml(backCell);
                            }
                            catch (System.Exception)
                            {
                                return AbstractData.UNKNOWN;
                            }
                        }
                        
                        return AbstractData.INT;
                    }
            }
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            // The server-side result is the constant 1 whatever the arguments.
            return new IntData(1);
        }

        public override bool canConvertToJS(NodeList parameters)
        {
            return true;
        }

        public override bool canConvertToInterfaceJS(NodeList parameters)
        {
            return true;
        }
    }
}
