/*
 * Evaluates formulas through Parser to check rounding, conversion to Chinese numerals, substrings,
 * integer division by zero, string concatenation and INT of an empty value.
 */
using com.miletra.expression;
using com.miletra.expression.functions.str;
using com.miletra.expression.parsing;
using com.miletra.expression.var;
using Xunit;

namespace com.miletra.Tests
{
    public class FormulaFunctionAndOperatorTests
    {
        /// <summary>
        /// No variables are registered here, so formulas that use [X] need the setup done inside
        /// their own tests.
        /// </summary>
        private static string Eval(string formula)
        {
            return new Parser().parseEvalExpression(formula).GetResult().AsString;
        }

        [Theory]
        [InlineData("ROUND([D])", "3")]
        [InlineData("ROUND([D]/10, 1)", "0.3")]
        public void RoundsDecimalHalvesUp(string formula, string expected)
        {
            Parser parser = new Parser();
            VariableManager variables = new VariableManager();
            parser.registerDataFinder(variables);
            variables.add(new Variable("D", DataTypes.Currency, "金额", false));
            // The variable must be registered with the finder before the formula parses, or [D]
            // cannot be resolved.
            variables.find("D").Value = 2.5m;

            Assert.Equal(expected, parser.parseEvalExpression(formula).GetResult().AsString);
        }

        [Fact]
        public void ChineseStrIsCapitalByDefault()
        {
            Assert.Equal("壹贰", Eval("CHINESESTR(12)"));
        }

        [Theory]
        [InlineData("SUBSTR(\"abcdef\", -2, 3)", "abc")]
        [InlineData("SUBSTR(\"abcdef\", 2, -1)", "")]
        public void SubStrTakesNegativeStartOrLengthWithoutThrowing(string formula, string expected)
        {
            Assert.Equal(expected, Eval(formula));
        }

        [Fact]
        public void CompiledSubStrOfLengthZeroIsEmptyAsInterpreted()
        {
            // Calls the compiled function directly and expects the same empty string as the parser
            // gives.
            Assert.Equal("", SubStr.callFunction("abcdef", 2, 0));
        }

        [Fact]
        public void IntegerDividedByIntegerZeroIsNull()
        {
            // Both operands are integers, so the result is null rather than an exception.
            Assert.True(new Parser().parseEvalExpression("7/0").GetResult().isNull);
        }

        [Theory]
        [InlineData("\"第\" + 3", "第3")]
        [InlineData("\"x\" + 1.5", "x1.5")]
        public void StringPlusNumberConcatenates(string formula, string expected)
        {
            Assert.Equal(expected, Eval(formula));
        }

        [Fact]
        public void IntOfAnEmptyNumberIsEmpty()
        {
            Parser parser = new Parser();
            VariableManager variables = new VariableManager();
            parser.registerDataFinder(variables);
            // F is registered but never given a value, so INT must pass the null through.
            variables.add(new Variable("F", DataTypes.DOUBLE, "数值", false));

            Assert.True(parser.parseEvalExpression("INT([F])").GetResult().isNull);
        }
    }
}
