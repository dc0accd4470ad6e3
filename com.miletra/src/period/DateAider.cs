using System;

namespace com.miletra.period {

/// <summary>
/// 辅助进行日期时间计算的类
/// </summary>
public class DateAider{
    public static bool isLeapYear(int year) {
        // 以4余数不为0则为普通年
        if ((year & 0x3) != 0)
            return false;
        // 以100余数不为0则为闰年
        if (year % 100 != 0)
            return true;
        // 以400余数不为0则为普通年		
        return (year % 400 == 0); //400为闰年	       		
    }

    /// <summary>
    /// 根据指定的年份、年内给定天数计算月份日。
    /// </summary>
    /// <param name="year">指定年份</param>
    /// <param name="dayInYear">给定年内天数</param>
    /// <returns>返回月份日。其中第一个数（索引0）为月份，第二个数（索引1）为天数。</returns>
    public static int[] calcMonthDay(int year, int dayInYear){
        // Day of year is 1-based, hence the minus one. For example, day 60 is March 1 in 2006 and
        // February 29 in 2008.
        DateTime period = new DateTime(year, 1, 1);
        period = period.AddDays(dayInYear - 1);
        return new int[] { period.Month, period.Day };
    }

    /// <summary>
    /// 根据指定的年份、月份和月份内天数换算该日期（返回）为年度内第几天。
    /// </summary>
    /// <param name="year">指定年份</param>
    /// <param name="month">月份</param>
    /// <param name="day">月份内的日期</param>
    /// <returns>返回月年度内天数</returns>
    public static int calcDayInYear(int year, int month, int day){
        // The inverse of calcMonthDay. An invalid month or day makes the DateTime constructor
        // throw.
        DateTime curDate = new DateTime(year, month, day);
        return curDate.DayOfYear;
    }
}

}
