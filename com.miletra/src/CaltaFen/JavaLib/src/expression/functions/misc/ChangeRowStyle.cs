/*
 * Defines the CHANGEROWSTYLE formula function, which takes a field that locates the row, a
 * background colour and a read-only flag. Its type check validates only the colour, evaluation
 * always returns 1, and both JavaScript conversion checks answer true.
 */
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.functions;
using com.miletra.expression.nodes;
using CaltaFen.JavaLib.Util;

namespace CaltaFen.JavaLib.src.expression.functions.misc
{
    /// <summary>
    /// 修改整行样式
    /// </summary>
    public sealed class ChangeRowStyle : Function
    {
        public ChangeRowStyle() : base("CHANGEROWSTYLE", "修改整行数据样式", "其它函数")
        {
            Description = "修改整行数据样式";
            appendParameter("RelatedField", "定位行的指标", 0);
            appendParameter("BackColor", "整行单元格修改为的背景颜色", AbstractData.STRING);
            appendParameter("ReadOnly", "设置整行单元格为只读", AbstractData.BOOL);
        }
        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType => "ChangeRowStyle";

        public override int judgeResultType(NodeList parameters)
        {

            Node backColumn = parameters[1];
            // Here the colour is parameter 1, evaluated with no execution context. A non-string
            // result goes unchecked, while an empty string or text that ColorTranslator.FromHtml
            // throws on yields UNKNOWN.
            AbstractData backColumnResult = backColumn.GetResult(null);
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
            // Unlike CHANGECELLSTYLE, this check never inspects the type of the row-locating
            // field.
            return AbstractData.INT;
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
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
