/*
 * Wraps a period code made of a four-digit year, one type code character from PeriodConsts and a
 * four-digit period index, and keeps the int fields and that string in step. Every setter and
 * stepping method checks or clamps the period against HighBound and then rebuilds the code with
 * makePeriodString. When parsing or a setter fails, the fields are restored by reparsing the last
 * accepted code. parseTitleString and toTitleString convert to and from a readable title.
 * GetFirstDate and GetLastestDate turn the period into calendar bounds, using DateAider for day
 * periods. The code strings are built in StringBuilders taken from a static pool shared by all
 * instances.
 */
using System;
using System.Text;
using System.Collections;
using com.miletra.types;

namespace com.miletra.period {

/// <summary>
/// 用于包装时期字符串，并提供有关时期的一些例行操作。
/// <p>时期的限定：<br>
/// 时期不能超越边界，如：超越了年边界，则年份和时期均会随之变动（有意义，如季末时期加3月就得到年底）<br />
/// </p>
/// </summary>
[Serializable]
public class PeriodWrapper: ICloneable, IComparable{
    private int period;
    /// <summary>
    /// Holds the last accepted code; parseString reparses it to undo partly applied changes, so it
    /// must only be replaced after validation succeeds.
    /// </summary>
    private string periodString;
    private int type;
    private int year;

    /// <summary>
    /// Pool of reusable StringBuilders shared by all instances and threads; every access locks its
    /// SyncRoot.
    /// </summary>
    private static ArrayList buffers = new ArrayList();

    /// <summary>
    /// The fields are set by hand to match the default code, so Equals, CompareTo and rollback all
    /// see year 1900, year type, period 1.
    /// </summary>
    public PeriodWrapper(){
        this.periodString = "1900N0001";
        year = 1900;
        type = PeriodConsts.JQTIME_TYPE_YEAR;
        period = 1;
    }

    public PeriodWrapper(int year, int type, int period){
        // The code is seeded before setAll so that a rejected period can fall back to a parseable
        // string.
        this.periodString = "1900N0001";
        setAll(year, type, period);
    }

    public PeriodWrapper(string periodString){
        this.periodString = "1900N0001";
        parseString(periodString);
    }

    public PeriodWrapper(PeriodWrapper another){
        this.periodString = another.periodString;
        this.year = another.year;
        this.type = another.type;
        this.period = another.period;
    }

    public int Year {
        get {
            return this.year;
        }
        set{
            if (value < 0 || value > 9999)
                throw new ArgumentException("年份无效：" + value);
            this.year = value;
            // Only day periods are clamped here, because the last valid day differs between leap
            // and non-leap years; day 366 becomes the non-leap year's last day.
            if (this.type == PeriodConsts.JQTIME_TYPE_DAY){
                if (this.period > this.HighBound)
                    this.period = this.HighBound;
            }
            makePeriodString();
        }
    }

    public int Type {
        get {
            return this.type;
        }
        set {
            if ((value < PeriodConsts.PERIOD_TYPE_MIN) || (value > PeriodConsts.PERIOD_TYPE_MAX))
                throw new ArgumentException("时期类型无效：" + value);
            this.type = value;
            // A period too large for the new type is cut down to that type's last period rather
            // than rejected.
            if (this.period > this.HighBound)
                this.period = this.HighBound;
            makePeriodString();
        }
    }

    public int Period {
        get {
            return this.period;
        }
        set {
            // Zero passes this check as well as 1 through HighBound.
            if (value < 0 || value > this.HighBound)
                throw new ArgumentException("时期无效：" + value);
            this.period = value;
            makePeriodString();
        }
    }

    public int HighBound {
        get {
            // The table indexed by the type gives the starting bound, which is then adjusted for
            // the year.
            int highBound = PeriodConsts.PERIOD_TYPE_HIGH_BOUNDs[this.type];
            // Day bounds drop by one in non-leap years, so they follow isLeapYear for the current
            // year.
            if (type == PeriodConsts.JQTIME_TYPE_DAY && (!DateAider.isLeapYear(this.year)))
                highBound--;
            if (type == PeriodConsts.JQTIME_TYPE_WEEK){
                //周的真正上界需要计算得知
                DateTime firstDateInYear = new DateTime(year,1,1);
                // When 1 January is not a Sunday, one week is removed from the bound; weeks are
                // counted from the first Sunday, as GetFirstDate shows.
                if (firstDateInYear.DayOfWeek != DayOfWeek.Sunday)
                    highBound -= 1; //简化的计算，无影响
            }
            return highBound;
        }
    }

    public object Clone(){
        return new PeriodWrapper(this);
    }

    /// <summary>
    /// Two wrappers are ordered by ordinal comparison of their fixed-width codes, so year comes
    /// first, then type code, then the zero-padded index.
    /// </summary>
    public int CompareTo(object o){
        if (o is PeriodWrapper)
            return string.CompareOrdinal(this.periodString, ((PeriodWrapper)o).periodString);
        else
            return this.GetHashCode() - o.GetHashCode();
    }

    public void assign(PeriodWrapper another){
        this.periodString = another.periodString;
        this.year = another.year;
        this.type = another.type;
        this.period = another.period;
    }

    public void setAll(int year, int type, int period){
        if (year < 0 || year > 9999)
            throw new ArgumentException("年份无效：" + year);

        if (type < PeriodConsts.PERIOD_TYPE_MIN || type > PeriodConsts.PERIOD_TYPE_MAX)
            throw new ArgumentException("时期类型无效：" + type);

        this.year = year;
        this.type = type;
        // Year and type are already stored at this point, so a bad period reparses the old code to
        // restore all three fields before throwing.
        if (period < 0 || period > this.HighBound){
            parseString(this.periodString);
            throw new ArgumentException("时期无效：" + period);
        }

        this.period = period;
        makePeriodString();
    }

    public override string ToString(){
        return periodString;
    }

    public void parseString(string periodString){
        try{
            // The first four characters give the year, the fifth the type code, and the remaining
            // characters the period.
            year = Int32.Parse(periodString.Substring(0, 4));
            type = PeriodConsts.codeToType(periodString[4]);
            period = Int32.Parse(periodString.Substring(5));

            if (year < 0 || year > 9999)
                throw new ArgumentException("年份无效：" + periodString);
            if (type < PeriodConsts.PERIOD_TYPE_MIN || type > PeriodConsts.PERIOD_TYPE_MAX)
                throw new ArgumentException("时期类型无效：" + periodString);
            if (period < 0 || period > this.HighBound)
                throw new ArgumentException("时期无效：" + periodString);
        }catch (ArgumentException e){
            // Fields may already hold partly parsed values, so the last good code is reparsed
            // before the error is rethrown.
            parseString(this.periodString);
            throw e;
        }catch (Exception){
            parseString(this.periodString);
            throw new ArgumentException("时期代码格式非法：" + periodString);
        }
        // The new string is stored only after every field has passed its check.
        this.periodString = periodString;
    }

    public string toTitleString(){
        StringBuilder builder = new StringBuilder(60);
        builder.Append(year);
        builder.Append(PeriodConsts.typeToTitle(PeriodConsts.JQTIME_TYPE_YEAR));

        switch (type){
            case PeriodConsts.JQTIME_TYPE_HALF_YEAR:
                // For half years, period 1 appends 上 and any other value appends 下 before the type
                // title.
                if (period == 1)
                    builder.Append("上");
                else
                    builder.Append("下");
                builder.Append(PeriodConsts.typeToTitle(type));
                break;
            case PeriodConsts.JQTIME_TYPE_DAY:
                // A day period is shown as a month and day worked out from the day of the year,
                // e.g. day 97 of 2006 becomes month 4, day 7.
                int[] date = DateAider.calcMonthDay(year, period);
                builder.Append(date[0]);
                builder.Append(PeriodConsts.typeToTitle(PeriodConsts.JQTIME_TYPE_MONTH));
                builder.Append(date[1]);
                builder.Append(PeriodConsts.typeToTitle(PeriodConsts.JQTIME_TYPE_DAY));
                break;
            case PeriodConsts.JQTIME_TYPE_YEAR:
                break;
            default:
                builder.Append(period);
                builder.Append(PeriodConsts.typeToTitle(type));
                break;
        }
        return builder.ToString();
    }

    public void parseTitleString(string titleString){
        try{
            //分离出年度号
            int yearIndex = -1;
            for (int i=0; i < titleString.Length; i++){
                char c = titleString[i];
                // The year is the run of leading digits; if no non-digit follows, yearIndex stays
                // -1, Substring throws, and the general catch reports a bad format.
                if (c < '0' || c > '9'){
                    yearIndex = i;
                    break;
                }
            }

            year = Int32.Parse(titleString.Substring(0, yearIndex));
            if (PeriodConsts.titleToType(titleString.Substring(yearIndex, 1)) != PeriodConsts.JQTIME_TYPE_YEAR)
                throw new ArgumentException("找不到年度标识：" + titleString);
            yearIndex++;

            //查找类型
            IntValue typeValue = new IntValue(0);
            IntValue endIndexValue = new IntValue(0);
            // parsePeriodEndingTail supplies the type and the index where the trailing type title
            // starts; a false result is a parse failure.
            if (!PeriodConsts.parsePeriodEndingTail(titleString, endIndexValue, typeValue))
                throw new ArgumentException("无法判断时期类型：" + titleString);
            this.type = typeValue.Value;
            int endIndex = endIndexValue.Value;

            // With nothing between the year title and the type tail, the title names a whole
            // period, so the period is 1.
            if (yearIndex >= endIndex){ //year stressed
                period = 1;
            }else{
                period = 0;

                //查找时期起始序号
                for (; yearIndex <= endIndex; yearIndex++){
                    char c = titleString[yearIndex];

                    if (c >= '0' && c <= '9'){  //数字
                        //抽取和解析该数字
                        for (int i= yearIndex+1; i <= endIndex; i++){
                            c = titleString[i];
                            if (c < '0' || c > '9'){ //非数字
                                string periodNumString = titleString.Substring(yearIndex, i-yearIndex);
                                period = Int32.Parse(periodNumString);

                                //如果是日类型，抽出月份数字，计算出年内天数
                                if (this.type == PeriodConsts.JQTIME_TYPE_DAY){
                                    string monthString = PeriodConsts.typeToTitle(PeriodConsts.JQTIME_TYPE_MONTH);
                                    if (monthString.Equals(titleString.Substring(i,i+monthString.Length-i))){
                                        int monthNum = 
                                            Int32.Parse(titleString.Substring(i+monthString.Length,endIndex-(i+monthString.Length)));
                                        period = DateAider.calcDayInYear(year, period, monthNum);
                                    }
                                }

                                break; //解析出数字就退出
                            }
                        }

                        break;
                    }
                }

                // Half-year titles carry no digits, so a failed number is recovered from the 上 or
                // 下 just before the type tail, giving period 1 or 2.
                if (period <= 0 || period > this.HighBound){
                    //特殊情况：半年度类型如“下半年度”、“上半年度”
                    if (this.type == PeriodConsts.JQTIME_TYPE_HALF_YEAR &&
                        (titleString[endIndex - 1] == '上' || titleString[endIndex - 1] == '下')){
                        period = (titleString[endIndex - 1] == '上' ? 1 : 2);
                    }else{
                        throw new ArgumentException("无法判断时期：" + titleString);
                    }
                }
            }
            makePeriodString();
        }catch (ArgumentException e){
            parseString(this.periodString);
            throw e;
        }catch (Exception){
            parseString(this.periodString);
            throw new ArgumentException("时期描述格式非法：" + titleString);
        }
    }

    public override int GetHashCode(){
        return periodString.GetHashCode();
    }

    public override bool Equals(object another){
        return (another is PeriodWrapper) &&
            (this.periodString.Equals(((PeriodWrapper)another).periodString));
    }

    /// <summary>
    /// 获得最晚日期（即上限时区的左界），该日期包含在本时期中
    /// </summary>
    /// <returns></returns>
    public DateTime GetLastestDate(){
        switch (type){
            case PeriodConsts.JQTIME_TYPE_YEAR: {
                // Each case returns one second before the following midnight, so the whole last
                // day is included, e.g. 31 December 23:59:59.
                DateTime instance = new DateTime(year, 12, 31);
                DateTime theNexDay = instance.AddDays(1.0);
                return theNexDay.AddSeconds(-1.0);
            }
            case PeriodConsts.JQTIME_TYPE_HALF_YEAR: {
                // Month 6·period and day 29+period give 30 June for period 1 and 31 December for
                // period 2.
                DateTime dlcl = new DateTime(year, 6 * period, 29 + period);
                DateTime theNexDay = dlcl.AddDays(1.0);
                return theNexDay.AddSeconds(-1.0);
            }
            case PeriodConsts.JQTIME_TYPE_QUARTER: {
                // Day 30+|2.5−period| as an int gives 31 March, 30 June, 30 September and 31
                // December for periods 1 to 4.
                DateTime lilc = new DateTime(year, 3 * period, 30 + (int)Math.Abs(2.5 - period));
                DateTime theNexDay = lilc.AddDays(1.0);
                return theNexDay.AddSeconds(-1.0);
            }
            case PeriodConsts.JQTIME_TYPE_MONTH: {
                DateTime instance = new DateTime(year, period, DateTime.DaysInMonth(year, period));
                DateTime theNexDay = instance.AddDays(1.0);
                return theNexDay.AddSeconds(-1.0);
            }
            case PeriodConsts.JQTIME_TYPE_S_TEN_DAYS: {
                // Three ten-day periods per month: period 5 is month 2 with remain 2, ending on
                // the 20th; period 6 has remain 0 and ends on the month's last day.
                int month = 1 + (period - 1) / 3;
                int remain = period % 3;

                //检查该时期是否落在一旬期间，如果是，直接返回旬日期
                if (remain == 1 || remain == 2){    // 旬
                    // Remainders 1 and 2 end on day 10 or day 20.
                    DateTime instance = new DateTime(year, month, 10 * remain);
                    DateTime theNexDay = instance.AddDays(1.0);
                    return theNexDay.AddSeconds(-1.0);
                }else{	//旬余
                    DateTime instance = new DateTime(year, month, System.DateTime.DaysInMonth(year, month));
                    DateTime theNexDay = instance.AddDays(1.0);
                    return theNexDay.AddSeconds(-1.0);
                }
            }
            case PeriodConsts.JQTIME_TYPE_DAY: {
                int[] monthday = DateAider.calcMonthDay(year, period);
                DateTime instance = new DateTime(year, monthday[0], monthday[1]);
                DateTime theNexDay = instance.AddDays(1.0);
                return theNexDay.AddSeconds(-1.0);
            }
            case PeriodConsts.JQTIME_TYPE_WEEK: {
                DateTime firstDate = GetFirstDate();
                // A week runs seven days from its Sunday start, so it ends on the Saturday at
                // 23:59:59.
                DateTime theNexDay = firstDate.AddDays(7);
                return theNexDay.AddSeconds(-1.0);
            }
            default: {
                // Types with no case fall back to the end of the current day.
                DateTime instance = System.DateTime.Today;
                return instance.AddDays(1.0).AddSeconds(-1.0);
            }
        }
    }

    /// <summary>
    /// 返回时期内的第一个日期或时间（时间精度依类型而定）
    /// </summary>
    /// <returns></returns>
    public DateTime GetFirstDate(){
        switch (type){
            case PeriodConsts.JQTIME_TYPE_YEAR:
                return new DateTime(year, 1, 1);
            case PeriodConsts.JQTIME_TYPE_HALF_YEAR:
                // Half years start in month 1 or 7, and quarters in months 1, 4, 7 or 10.
                return new DateTime(year, 6 * (period - 1) + 1, 1);
            case PeriodConsts.JQTIME_TYPE_QUARTER:
                return new DateTime(year, 3 * (period - 1) + 1, 1);
            case PeriodConsts.JQTIME_TYPE_MONTH:
                return new DateTime(year, period, 1);
            case PeriodConsts.JQTIME_TYPE_S_TEN_DAYS: {
                    int month = 1 + (period - 1) / 3;
                    int remain = period % 3;

                    //检查该时期是否落在一旬期间，如果是，直接返回旬日期
                    if (remain == 1 || remain == 2){
                        // Remainders 1 and 2 start on day 1 or day 11; remain 0 starts on day 21.
                        return new DateTime(year, month, 10 * (remain - 1) + 1);
                    }else{
                        return new DateTime(year, month, 21);
                    }
                }
            case PeriodConsts.JQTIME_TYPE_DAY:{ 
                    int[] monthday = DateAider.calcMonthDay(year, period);
                    return new DateTime(year, monthday[0], monthday[1]);
                }
            case PeriodConsts.JQTIME_TYPE_WEEK:{ 
                    //算法：用本年1月1号的星期几计算偏移量，通过此偏移量计算出本年度第一个周日
                    DateTime firstDayInYear = new DateTime(this.year,1,1);
                    DayOfWeek day = firstDayInYear.DayOfWeek;
                    DateTime firstSundayInYear = new DateTime(); //本年的第一个周日

                    if (day != DayOfWeek.Sunday){ //可能是1月1号是个周日，有此判断
                        // The offset is 7 minus the weekday number, e.g. 1 January on a Tuesday
                        // (2) gives offset 5, so the first Sunday is 6 January.
                        int offsetDay = -((int)day - 7);
                        firstSundayInYear = new DateTime(this.year, 1, 1 + offsetDay);
                    }else{
                        firstSundayInYear = new DateTime(this.year, 1, 1);
                    }

                    // Week 1 starts on the first Sunday of the year, and each later week starts
                    // seven days after the one before.
                    return firstSundayInYear.AddDays((this.period - 1) * 7);
                }
            default:
                return System.DateTime.Today;
        }
    }

    public bool priorYear(){
        if (this.year <= 0){
            return false;
        }
        year--;
        // Clamping keeps the period valid after the year changes, e.g. a day-366 period moving
        // into a non-leap year.
        if (this.period > this.HighBound)
            this.period = this.HighBound;
        makePeriodString();
        return true;
    }

    public bool nextYear(){
        if (this.year >= 9999){
            return false;
        }
        year++;
        if (this.period > this.HighBound)
            this.period = this.HighBound;
        makePeriodString();
        return true;
    }

    public bool modifyYear(int modifyCount){
        // The year is changed first and moved back if it leaves 0–9999, so a false result leaves
        // the object unchanged.
        year += modifyCount;
        if (year < 0 || year > 9999){
            year -= modifyCount;
            return false;
        }
        if (this.period > this.HighBound)
            this.period = this.HighBound;
        makePeriodString();
        return true;
    }

    public bool priorPeriod(){
        return modifyPeriod(-1);
    }

    public bool nextPeriod(){
        return modifyPeriod(1);
    }

    public bool modifyPeriod(int modifyCount){
        //进轮：反方向
        while (modifyCount < 0){
            //得到压缩后的修改量
            int to = period + modifyCount;
    
            // Stepping back: when the target is not positive, the year drops and the search
            // continues from the new year's last period with the remaining amount.
            if (to > 0){
                this.period = to;
                modifyCount = 0; //使得（modifyCount > 0）=false
            }else{
                // The year is reduced before the bound is read, so day and week bounds come from
                // the earlier year.
                year--;
                if (year < 0){  //恢复字符串中记录的状态
                    parseString(periodString);
                    return false;
                }
                // Quarter 2 stepped by −3 gives target −1, so period becomes 4 of the prior year
                // with −1 left, and the next pass ends on quarter 3.
                modifyCount = to; //修改量压缩
                this.period = HighBound;
            }
        }
        //进轮：正方向
        while (modifyCount > 0){
            //得到压缩后的修改量
            int hb = HighBound;
            // Stepping forward: each overflow moves to period 1 of the next year and carries what
            // remains past that period.
            int to = period + modifyCount;
    
            if (to <= hb){
                this.period = to;
                modifyCount = 0;
            }else{
                // The code string still holds the starting state, so reparsing it on overflow
                // undoes every step taken so far.
                year++;
                if (year > 9999){   //恢复字符串中记录的状态
                    parseString(periodString);
                    return false;
                }
                this.period = 1;
                // Quarter 3 plus 2 gives target 5 over bound 4, so period 1 of the next year is
                // reached with 0 left.
                modifyCount = to - hb - 1;  //修改量压缩
            }
        }

        makePeriodString();
        return true;
    }

    public void GetDurationDate(out DateTime startDate, out DateTime endDate){
        // The end is the date part of this period's last moment; the start is the day after the
        // previous period's last day.
        endDate = GetLastestDate().Date;
        // The object is moved back one period and then forward again so the start can be read,
        // which assumes both steps succeed.
        priorPeriod();
        startDate = GetLastestDate().Date.AddDays(1.0);
        nextPeriod();
    }

    /// <summary>
    /// 分配出格式化字符串缓冲区
    /// </summary>
    private static StringBuilder allocFormatBuffer(){
        StringBuilder buffer;

        lock (buffers.SyncRoot){
            int iLen = buffers.Count;
            // An empty pool gives a new builder; capacity 10 covers the nine-character code.
            if (iLen == 0){
                buffer = new StringBuilder(10);
            }else{
                // The last builder is taken from the list, so the pool works as a stack.
                object obj = buffers[iLen - 1];
                buffers.RemoveAt(iLen - 1);
                buffer = (StringBuilder)obj;
            }
        }

        return buffer;
    }

    /// <summary>
    /// 释放格式化字符串缓冲区
    /// </summary>
    /// <param name="value"></param>
    private static void releaseFormatBuffer(StringBuilder value){
        lock (buffers.SyncRoot){
            // Released builders keep their old contents, so callers clear Length before reuse.
            buffers.Add(value);
        }
    }

    private static void bufferAppendInt4(StringBuilder buffer, int value){
        // 格式化原码
        string valueString = Convert.ToString(value);

        // 格式化四位对齐码
        if (valueString.Length == 4){
            buffer.Append(valueString);
            return;
        }

        // Values shorter than four digits are padded with leading zeros, e.g. 97 gives 0097;
        // longer values keep only their last four digits, e.g. 12345 gives 2345.
        int fillSize = 4 - valueString.Length;
        if (fillSize > 0){
            while (fillSize-- > 0){
                buffer.Append('0');
            }
        }else{
            valueString = valueString.Substring(-fillSize);
        }

        buffer.Append(valueString);
    }

    /// <summary>
    /// 构造时期字符串的辅助方法
    /// </summary>
    private void makePeriodString(){
        StringBuilder buffer = allocFormatBuffer();
        // Builders taken from the pool may still hold an earlier code, so they are cleared first.
        buffer.Length = 0;
        bufferAppendInt4(buffer, year);
        buffer.Append(PeriodConsts.typeToCode(type));
        bufferAppendInt4(buffer, period);
        periodString = buffer.ToString();
        releaseFormatBuffer(buffer);
    }

    /// <summary>
    /// Builds a code without checking or changing any instance, using the same padding as the
    /// instance method.
    /// </summary>
    public static string makePeriodString(int yearNumber, int periodType, int periodIndex){
        StringBuilder buffer = allocFormatBuffer();
        buffer.Length = 0;
        bufferAppendInt4(buffer, yearNumber);
        buffer.Append(PeriodConsts.typeToCode(periodType));
        bufferAppendInt4(buffer, periodIndex);
        string s = buffer.ToString();
        releaseFormatBuffer(buffer);
        return s;
    }

    [STAThread]
    public static void Main(String[] args){
        // A demonstration that prints codes and titles and round-trips each title back through
        // parseTitleString.
        PeriodWrapper pw = new PeriodWrapper(2006,3,4);
        Console.Out.WriteLine(pw.ToString());
        Console.Out.WriteLine(pw.toTitleString());
        pw.setAll(2006,PeriodConsts.JQTIME_TYPE_DAY,97);
        Console.Out.WriteLine(pw.toTitleString());
        pw.parseTitleString(pw.toTitleString());
        Console.Out.WriteLine(pw.ToString());

        pw.setAll(2007,PeriodConsts.JQTIME_TYPE_S_TEN_DAYS,2);
        Console.Out.WriteLine(pw.toTitleString());
        pw.parseTitleString(pw.toTitleString());
        Console.Out.WriteLine(pw.ToString());

        pw.setAll(2007,PeriodConsts.JQTIME_TYPE_HALF_YEAR,2);
        Console.Out.WriteLine(pw.toTitleString());
        pw.parseTitleString(pw.toTitleString());
        Console.Out.WriteLine(pw.ToString());

        pw.setAll(2007,PeriodConsts.JQTIME_TYPE_YEAR,1);
        Console.Out.WriteLine(pw.toTitleString());
        pw.parseTitleString(pw.toTitleString());
        Console.Out.WriteLine(pw.ToString());
    }
}

}
