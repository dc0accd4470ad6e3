/*
 * Builds a lookup table from fixed modifier strings to preset PeriodModifier instances, which
 * PeriodModifier.ParseOnePeriodModifier consults with a whole piece before trying to parse it.
 * Each preset is created once and stored under several keys, usually a code in upper and lower
 * case plus one or more Chinese word forms, so all aliases return the same object. Presets that
 * set only an offset rely on the flags defaulting to FLAG_RELATIVE, which is 0; the others set
 * FLAG_ABSOLUTE with a type and number. Because entries are shared, a change made through one key
 * would show under all its aliases; PeriodModifier's merge only reads them.
 */
using System.Collections;

namespace com.miletra.period {
    /// <summary>
    /// Holds only static state, filled by the static constructor before the class is first used.
    /// </summary>
    public class ReservedModifierManager {

        /// <summary>
        /// Each block creates one preset and registers all its aliases before pm is replaced, so
        /// aliases share an instance while different blocks never do.
        /// </summary>
        static ReservedModifierManager() {
            MODIFIERs = new Hashtable();
            PeriodModifier pm;
        
            // Only yearModifier is set; yearFlag stays 0, which is FLAG_RELATIVE, so this is a
            // year offset of -1 with the period part unset.
            pm = new PeriodModifier();
            pm.yearModifier = -1;
            MODIFIERs["去年"] = pm;
            MODIFIERs["-1N"] = pm;
            MODIFIERs["-1n"] = pm;
        
            // A relative year offset of -2, registered under a single word key with no code key.
            pm = new PeriodModifier();
            pm.yearModifier = -2;
            MODIFIERs["前年"] = pm;
        
            // A relative year offset of +1; PeriodModifier.ToString on this preset writes "+1N",
            // matching its code key.
            pm = new PeriodModifier();
            pm.yearModifier = 1;
            MODIFIERs["明年"] = pm;
            MODIFIERs["+1N"] = pm;
            MODIFIERs["+1n"] = pm;
        
            // A relative period offset of -1 tied to type 4; the merge copies that type too, so it
            // conflicts with a different type set by another piece.
            pm = new PeriodModifier();
            pm.periodModifier = -1;
            pm.periodType = 4;
            MODIFIERs["-1Y"] = pm;
            MODIFIERs["-1y"] = pm;
        
            // A relative period offset of -1 with no type, so modify accepts any period type and
            // calls modifyPeriod(-1).
            pm = new PeriodModifier();
            pm.periodModifier = -1;
            MODIFIERs["上期"] = pm;
            MODIFIERs["上一期"] = pm;
            MODIFIERs["前一期"] = pm;
        
            // Same as the block above with an offset of +1.
            pm = new PeriodModifier();
            pm.periodModifier = 1;
            MODIFIERs["下期"] = pm;
            MODIFIERs["下一期"] = pm;
            MODIFIERs["后一期"] = pm;

            // From here on presets are absolute, with flag, type and number set, so modify sets
            // type and number through setAll using the current year. This block and the next use
            // type 2, numbers 1 and 2.
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 2;
            pm.periodModifier = 1;
            MODIFIERs["1H"] = pm;
            MODIFIERs["1h"] = pm;
            MODIFIERs["上半年"] = pm;

            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 2;
            pm.periodModifier = 2;
            MODIFIERs["2H"] = pm;
            MODIFIERs["2h"] = pm;
            MODIFIERs["下半年"] = pm;
        
            // Four presets of type 3, numbered 1 to 4, each with a code key in two cases and two
            // word keys.
            pm = new PeriodModifier(); 
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 3;
            pm.periodModifier = 1;
            MODIFIERs["1J"] = pm;
            MODIFIERs["1j"] = pm;
            MODIFIERs["一季度"] = pm;
            MODIFIERs["第一季度"] = pm;
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 3;
            pm.periodModifier = 2;
            MODIFIERs["2J"] = pm;
            MODIFIERs["2j"] = pm;
            MODIFIERs["二季度"] = pm;
            MODIFIERs["第二季度"] = pm;
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 3;
            pm.periodModifier = 3;
            MODIFIERs["3J"] = pm;
            MODIFIERs["3j"] = pm;
            MODIFIERs["三季度"] = pm;
            MODIFIERs["第三季度"] = pm;
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 3;
            pm.periodModifier = 4;
            MODIFIERs["4J"] = pm;
            MODIFIERs["4j"] = pm;
            MODIFIERs["四季度"] = pm;
            MODIFIERs["第四季度"] = pm;
        
            // Twelve presets of type 4, numbered 1 to 12, each keyed by a code in both cases, a
            // word form and a longer word form.
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 1;
            MODIFIERs["1Y"] = pm;
            MODIFIERs["1y"] = pm;
            MODIFIERs["一月"] = pm;
            MODIFIERs["第一月份"] = pm;
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 2;
            MODIFIERs["2Y"] = pm;
            MODIFIERs["2y"] = pm;
            MODIFIERs["二月"] = pm;
            MODIFIERs["第二月份"] = pm;
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 3;
            MODIFIERs["3Y"] = pm;
            MODIFIERs["3y"] = pm;
            MODIFIERs["三月"] = pm;
            MODIFIERs["第三月份"] = pm;
        
        
            // The blocks for numbers 4 through 12 share one form and differ only in periodModifier
            // and their keys.
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 4;
            MODIFIERs["4Y"] = pm;
            MODIFIERs["4y"] = pm;
            MODIFIERs["四月"] = pm;
            MODIFIERs["第四月份"] = pm;
        
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 5;
            MODIFIERs["5Y"] = pm;
            MODIFIERs["5y"] = pm;
            MODIFIERs["五月"] = pm;
            MODIFIERs["第五月份"] = pm;
        
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 6;
            MODIFIERs["6Y"] = pm;
            MODIFIERs["6y"] = pm;
            MODIFIERs["六月"] = pm;
            MODIFIERs["第六月份"] = pm;
        
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 7;
            MODIFIERs["7Y"] = pm;
            MODIFIERs["7y"] = pm;
            MODIFIERs["七月"] = pm;
            MODIFIERs["第七月份"] = pm;
        
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 8;
            MODIFIERs["8Y"] = pm;
            MODIFIERs["8y"] = pm;
            MODIFIERs["八月"] = pm;
            MODIFIERs["第八月份"] = pm;
        
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 9;
            MODIFIERs["9Y"] = pm;
            MODIFIERs["9y"] = pm;
            MODIFIERs["九月"] = pm;
            MODIFIERs["第九月份"] = pm;
        
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 10;
            MODIFIERs["10Y"] = pm;
            MODIFIERs["10y"] = pm;
            MODIFIERs["十月"] = pm;
            MODIFIERs["第十月份"] = pm;
        
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 11;
            MODIFIERs["11Y"] = pm;
            MODIFIERs["11y"] = pm;
            MODIFIERs["十一月"] = pm;
            MODIFIERs["第十一月份"] = pm;
        
        
            pm = new PeriodModifier();
            pm.periodFlag = PeriodModifier.FLAG_ABSOLUTE;
            pm.periodType = 4;
            pm.periodModifier = 12;
            MODIFIERs["12Y"] = pm;
            MODIFIERs["12y"] = pm;
            MODIFIERs["十二月"] = pm;
            // Last alias of the number 12 preset, whose ToString gives "12" followed by the code
            // for type 4.
            MODIFIERs["第十二月份"] = pm;
        }
	
        /// <summary>
        /// Maps string keys to PeriodModifier values, so readers cast each value as
        /// ParseOnePeriodModifier does; lookups match the exact key, case included.
        /// </summary>
        public static Hashtable MODIFIERs;
    }		
}
