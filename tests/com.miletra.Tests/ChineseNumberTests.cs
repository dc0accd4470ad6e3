/*
 * Checks the Chinese numeral converters in both directions. ChineseInt turns digit strings into
 * Chinese wording and back, ChineseNumberFormat parses wording to a long, and
 * ChineseCurrencyFormat writes amounts as currency wording.
 */
using System.Text;
using com.miletra.text;
using com.miletra.text.chinese;
using Xunit;

namespace com.miletra.Tests
{
    public class ChineseNumberTests
    {
        [Theory]
        [InlineData("10050", "一万零五十")]
        [InlineData("-305", "(负)三百零五")]
        [InlineData("100000001", "一亿零一")]
        [InlineData("350000000", "三亿五千万")]
        [InlineData("0", "零")]
        public void IntegersReadBothWays(string digits, string chinese)
        {
            Assert.Equal(chinese, ChineseInt.parseToChinese(digits, true, false));
            // valueOf must undo parseToChinese exactly, including the sign wording and zero.
            Assert.Equal(digits, ChineseInt.valueOf(chinese));
        }

        [Fact]
        public void CapitalDigitsAndParsing()
        {
            Assert.Equal("壹贰零", ChineseInt.parseToChinese("120", false, true));
            // Spaces between capital digits are accepted on the way back.
            Assert.Equal("120", ChineseInt.valueOf("壹 贰 零"));
            ChineseNumberFormat format = new ChineseNumberFormat();
            Assert.Equal(2005L, format.parse("二千零五"));
            // Input made only of whitespace yields null, and the parse position goes into the
            // static dummy field.
            Assert.Null(format.parse("   ", ref dummy));
        }

        /// <summary>
        /// Receives the parse position; its value is never checked.
        /// </summary>
        private static int dummy;

        [Fact]
        public void CurrencyWording()
        {
            ChineseCurrencyFormat format = new ChineseCurrencyFormat();
            Assert.Equal("壹仟零伍元伍角", format.format(1005.5, new StringBuilder()).ToString());
            Assert.Equal("壹万零伍元整", format.format(10005L, new StringBuilder()).ToString());
            Assert.Equal("零伍分", format.format(0.05, new StringBuilder()).ToString());
        }
    }
}
