/*
 * Checks how dimension value sets compare and parse, how date-times format, and how Chinese text
 * converts to a boolean.
 */
using System;
using com.miletra.expression.common;
using com.miletra.expression.data;
using Xunit;

namespace com.miletra.Tests
{
    public class ExpressionValuesTests
    {
        /// <summary>
        /// Builds a set over dimensions A and then B, and fills it from a string such as
        /// "{A:1,B:2}".
        /// </summary>
        private static DimValueSet Dims(string values)
        {
            DimValueSet set = new DimValueSet(DimensionSet.Add(DimensionSet.Add(DimensionSet.Empty, "A"), "B"));
            set.ParseString(values);
            return set;
        }

        [Fact]
        public void DimValueSetsThatDifferAfterAnEmptyDimensionAreNotEqual()
        {
            // A is empty in both sets, so equality must keep comparing past it to reach B.
            Assert.NotEqual(Dims("{B:1}"), Dims("{B:2}"));
        }

        [Fact]
        public void DimValueSetKeepsAnInvalidDateAsText()
        {
            // Month 13 is not a valid date, so the value stays as the raw text.
            Assert.Equal("2024-13-45", Dims("{A:1,B:2024-13-45}")["B"]);
        }

        [Fact]
        public void DateTimeDataKeepsTheTimeOfDay()
        {
            Assert.Equal("2024-05-01 13:45:00", AbstractData.valueOfDateTime(new DateTime(2024, 5, 1, 13, 45, 0)).AsString);
        }

        [Fact]
        public void StringDataOfANegatedYesIsFalse()
        {
            Assert.False(new StringData("不是").AsBool);
        }
    }
}
