/*
 * Checks the JavaScript text generated for a parsed formula's node tree, both through
 * Node.GenerateJavaScriptObj and through the ConvertToJs wrapper.
 */
using System.Collections.Generic;
using System.Text;
using CaltaFen.JavaLib.Util;
using com.miletra.expression.nodes;
using com.miletra.expression.parsing;
using Xunit;

namespace com.miletra.Tests
{
    public class JavaScriptConversionTests
    {
        [Fact]
        public void StringLiteralWithBackslashAndLineBreakStaysOneJavaScriptString()
        {
            // The formula literal holds an escaped backslash and an escaped line break. The
            // generated JavaScript literal must show the same escapes so it stays one string on
            // one line.
            Node node = new Parser().parseEvalExpression("LEN(\"x\\\\y\\nz\")").MainNode;
            StringBuilder js = new StringBuilder();
            node.GenerateJavaScriptObj(js, "f", new List<ConstructParamValue>(), new JsObjNameGenerator("1"));

            Assert.Contains("new StaticDataNode(\"x\\\\y\\nz\",", js.ToString());
        }

        [Fact]
        public void ConvertingANodeTreeGivesItsScript()
        {
            Node node = new Parser().parseEvalExpression("LEN(\"x\")").MainNode;

            Assert.Contains("new StaticDataNode(\"x\",", ConvertToJs.GenerateJavaScriptObj(node));
        }
    }
}
