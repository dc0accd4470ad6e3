/*
 * Checks PeriodWrapper codes, titles, stepping and date bounds, and PeriodModifier parsing. A code
 * is the year, a type letter and a four-digit period number. Each theory row must survive the trip
 * from code to title and back, and from code to wrapper.
 */
using System;
using com.miletra.period;
using Xunit;

namespace com.miletra.Tests
{
    public class PeriodWrapperTests
    {
        [Theory]
        [InlineData(PeriodConsts.JQTIME_TYPE_YEAR, 1, "2006N0001", "2006年")]
        [InlineData(PeriodConsts.JQTIME_TYPE_HALF_YEAR, 2, "2006H0002", "2006年下半年")]
        [InlineData(PeriodConsts.JQTIME_TYPE_QUARTER, 4, "2006J0004", "2006年4季")]
        [InlineData(PeriodConsts.JQTIME_TYPE_MONTH, 11, "2006Y0011", "2006年11月")]
        [InlineData(PeriodConsts.JQTIME_TYPE_S_TEN_DAYS, 2, "2006X0002", "2006年2旬")]
        [InlineData(PeriodConsts.JQTIME_TYPE_DAY, 97, "2006R0097", "2006年4月7日")]
        [InlineData(PeriodConsts.JQTIME_TYPE_WEEK, 3, "2006Z0003", "2006年3周")]
        public void CodesAndTitlesAcrossPeriodTypes(int type, int period, string code, string title)
        {
            // For the day row, 97 in a non-leap year works out as 31+28+31 = 90 days through
            // March, so period 97 is the seventh of April in the title.
            PeriodWrapper pw = new PeriodWrapper(2006, type, period);
            Assert.Equal(code, pw.ToString());
            Assert.Equal(title, pw.toTitleString());

            PeriodWrapper parsed = new PeriodWrapper();
            parsed.parseTitleString(title);
            Assert.Equal(code, parsed.ToString());
            // A wrapper built from parts must equal one parsed from its code.
            Assert.Equal(pw, new PeriodWrapper(code));
        }

        [Fact]
        public void MovesAcrossYearsAndGivesDates()
        {
            PeriodWrapper pw = new PeriodWrapper("2006Y0011");
            // Month 11 plus 3 passes December and lands on month 2 of the next year.
            Assert.True(pw.modifyPeriod(3));
            Assert.Equal("2007Y0002", pw.ToString());
            Assert.Equal(new DateTime(2007, 2, 1), pw.GetFirstDate());
            // The last moment of the month is its final day at 23:59:59; February has 28 days in
            // that year.
            Assert.Equal(new DateTime(2007, 2, 28, 23, 59, 59), pw.GetLastestDate());
            // Going back 2 from month 2 crosses into December of the prior year.
            Assert.True(pw.modifyPeriod(-2));
            Assert.Equal("2006Y0012", pw.ToString());
        }

        [Fact]
        public void RejectsBadCodeAndKeepsValue()
        {
            PeriodWrapper pw = new PeriodWrapper("2006J0002");
            // Quarter 5 is out of range, and the throw leaves the earlier value untouched.
            Assert.Throws<ArgumentException>(() => pw.parseString("2006J0005"));
            Assert.Equal("2006J0002", pw.ToString());
        }

        [Fact]
        public void YearStepsKeepTheLastDayValid()
        {
            PeriodWrapper pw = new PeriodWrapper("2024R0366");
            // Day 366 has no match in the non-leap prior year, so it is clamped to 365, the last
            // day of that year.
            Assert.True(pw.priorYear());
            Assert.Equal("2023R0365", pw.ToString());
            Assert.Equal(new DateTime(2023, 12, 31), pw.GetFirstDate());
        }

        [Fact]
        public void ModifierTakesAPeriodTitle()
        {
            PeriodModifier modifier = new PeriodModifier();
            Assert.True(modifier.parsePeriodModifier("季,2023年2季"));
            // The input's period is replaced by the one from the modifier's title.
            Assert.Equal("2023J0002", modifier.modify("2024J0004"));
        }
    }
}
