/*
 * Drives the expression parser end to end. Formulas are parsed into node trees, then evaluated,
 * run row by row as a statistic, or turned into SQL and JavaScript text, and each test checks the
 * resulting value or text. A Parser built with no argument uses the default syntax. Tests that
 * need SUM or the ?= operator first fill an ExpressionSyntax with initDefaultSyntax, then register
 * the extra function or operator before passing it to the Parser. Variables come from a
 * VariableManager that is registered as a data finder so that [name] references resolve through
 * it.
 */
using System.Collections.Generic;
using System.Text;
using CaltaFen.JavaLib.Util;
using com.miletra.expression;
using com.miletra.expression.functions.stat;
using com.miletra.expression.nodes;
using com.miletra.expression.operators;
using com.miletra.expression.parsing;
using com.miletra.expression.tosql;
using com.miletra.expression.var;
using Xunit;

// Mono on this machine crashes now and then when test classes run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace com.miletra.Tests
{
    public class FormulaTests
    {
        /// <summary>
        /// Parses with the default syntax and returns the evaluated result as a string, so each
        /// case states its expected value as printed text.
        /// </summary>
        private static string Eval(string formula)
        {
            return new Parser().parseEvalExpression(formula).GetResult().AsString;
        }

        /// <summary>
        /// Covers precedence and the two keyword sets. 40/-4*10 runs left to right as -10*10 =
        /// -100. In the last case 12*3*4 = 144, so 123 &gt; 144 is false and the mixed IF/那么/ELSE
        /// form yields 0.
        /// </summary>
        [Theory]
        [InlineData("1+2*3", "7")]
        [InlineData("(1+2)*3-10/4", "6.5")]
        [InlineData("40/-4*10", "-100")]
        [InlineData("IF 1>2 THEN \"a\" ELSE \"b\"", "b")]
        [InlineData("如果 1<2 那么 10 否则 20", "10")]
        [InlineData("IF 123 > 12*3*4 那么 1 ELSE 0", "0")]
        public void ArithmeticAndIfThenElse(string formula, string expected)
        {
            Assert.Equal(expected, Eval(formula));
        }

        /// <summary>
        /// In binary doubles 0.1 + 0.2 is slightly above 0.3, so both of the last two cases being
        /// false requires the comparison to treat the sum as equal to 0.3.
        /// </summary>
        [Theory]
        [InlineData("3>=3 AND 2<=2", true)]
        [InlineData("2.5<1 OR 1<>1", false)]
        [InlineData("\"b\">\"a\" AND NOT (1=2)", true)]
        [InlineData("0.3 < 0.1 + 0.2", false)]
        [InlineData("0.1 + 0.2 > 0.3", false)]
        public void Comparisons(string formula, bool expected)
        {
            Assert.Equal(expected, new Parser().parseEvalExpression(formula).GetResult().AsBool);
        }

        /// <summary>
        /// Worked values: ABS(-3)+INT(2.7) is 3+2 = 5. Here + joins strings, giving abc then X.
        /// YEAR gives 2005 and MONTH gives 4, so 2005*100+4 = 200504. ISNULL of a number is false,
        /// which prints as 否.
        /// </summary>
        [Theory]
        [InlineData("ABS(-3)+INT(2.7)", "5")]
        [InlineData("LEFT(\"abcdef\",3)+UPPERCASE(\"x\")", "abcX")]
        [InlineData("YEAR(DATE(2005,2,1))*100+MONTH(DATEVALUE(\"2004-04-05\"))", "200504")]
        [InlineData("ISNULL(99.0+7)", "否")]
        public void OneFunctionOfEachFamily(string formula, string expected)
        {
            Assert.Equal(expected, Eval(formula));
        }

        [Fact]
        public void VariablesAreReadAndAssigned()
        {
            Parser parser = new Parser();
            VariableManager variables = new VariableManager();
            // Registered before parsing so [N] and [R] can be resolved through the manager.
            parser.registerDataFinder(variables);
            variables.add(new Variable("N", DataTypes.Int, "数量", false));
            variables.find("N").Value = 4;
            variables.add(new Variable("R", DataTypes.Float, "结果", false));

            // parseCalcExpression returns the parsed statements. Evaluating the first one performs
            // the assignment, storing 4 * 2.5 = 10.0 in R.
            parser.parseCalcExpression("[R] = [N] * 2.5")[0].GetResult();

            Assert.Equal(10.0, variables.find("R").VarValue.AsFloat);
        }

        [Fact]
        public void StatisticFunctionSumsItsSourceOverRows()
        {
            ExpressionSyntax syntax = new ExpressionSyntax();
            Parser.initDefaultSyntax(syntax);
            // SUM is added on top of the default syntax, and only this parser then uses it.
            syntax.registerFunction(new Sum());
            Parser parser = new Parser(syntax);
            VariableManager variables = new VariableManager();
            parser.registerDataFinder(variables);
            Variable x = new Variable("X", DataTypes.Float, "X", false);
            variables.add(x);

            // The root node of SUM([X]) is the statistic node itself. Each statistic call reads
            // X's current value as one row.
            AnalFunctionNode sum = (AnalFunctionNode)parser.parseEvalExpression("SUM([X])").MainNode;
            // Rows 1.5, 2 and 3 accumulate to 6.5, which GetResult reports after the loop.
            foreach (double row in new[] { 1.5, 2, 3 })
            {
                x.Value = row;
                sum.statistic(null);
            }

            Assert.Equal(6.5, sum.GetResult(null).AsFloat);
        }

        [Fact]
        public void ConvertsToSql()
        {
            Node node = new Parser().parseEvalExpression("IF LEN(\"O'K\") > 2 THEN 1 ELSE 0");

            Assert.True(node.canConvertToSQL(DatabaseType.Oracle));
            string sql = node.convertToSQL(DatabaseType.Oracle, false);
            // The single quote inside the literal is doubled in the SQL string, and IF becomes a
            // CASE expression.
            Assert.Contains("'O''K'", sql);
            Assert.Contains("LENGTH", sql.ToUpperInvariant());
            Assert.Contains("CASE", sql.ToUpperInvariant());
            // LEN counts a Chinese character twice, which only Oracle's LENGTHB gives.
            Assert.False(node.canConvertToSQL(DatabaseType.SQLServer));
        }

        [Fact]
        public void LikeConvertsTheKeywordsWildcardsToSql()
        {
            ExpressionSyntax syntax = new ExpressionSyntax();
            Parser.initDefaultSyntax(syntax);
            syntax.registerOperator(new Like());
            // Going by the SQL below, ? in a ?= pattern stands for one character and # for one
            // digit, so "ab1" matches "a?#".
            Node node = new Parser(syntax).parseEvalExpression("\"ab1\" ?= \"a?#\"");

            Assert.True(node.GetResult().AsBool);
            // For SQL Server the pattern's wildcards are rewritten inside SQL with nested REPLACE
            // calls, turning ? into _ and # into [0-9].
            Assert.Equal("'ab1' LIKE REPLACE(REPLACE('a?#', '?', '_'), '#', '[0-9]')", node.convertToSQL(DatabaseType.SQLServer, false));
            // MySQL's LIKE has no digit class: only the ? is translated.
            Assert.Equal("'ab1' LIKE REPLACE('a?#', '?', '_')", node.convertToSQL(DatabaseType.MySQL, false));
        }

        [Fact]
        public void ConvertsToJavaScript()
        {
            Node node = new Parser().parseEvalExpression("1+2*3").MainNode;
            StringBuilder js = new StringBuilder();
            // Names are built from the root name f plus one counter shared across the tree. The
            // root's parts are Operator0, Node1 and Node2, and the children of Node2 continue at
            // 3, 4 and 5 with f_Node2 as prefix.
            node.GenerateJavaScriptObj(js, "f", new List<ConstructParamValue>(), new JsObjNameGenerator("1"));

            string text = js.ToString();
            Assert.Contains("var f_Node2 = new OperatorNode(f_Node2_Operator3,f_Node2_Node4,f_Node2_Node5);", text);
            // The root declaration comes last, after the declarations it refers to.
            Assert.EndsWith("var f = new OperatorNode(f_Operator0,f_Node1,f_Node2);", text);
            Assert.Contains("new Multiply()", text);
        }
    }
}
