/*
 * Represents a change to apply to a period held by PeriodWrapper, made of a year part and a period
 * part, each either an absolute value or a relative offset, plus an optional period type.
 * parsePeriodModifier splits text on commas and hands each piece to ParseOnePeriodModifier. That
 * method tries the shared ReservedModifierManager table, then a signed or plain number, then a
 * full period string, and stores the result in the fields while refusing to set a part twice.
 * modify applies the fields to a PeriodWrapper, year first and period second, and ToString writes
 * them back as comma-separated codes. union merges two modifiers arithmetically, while the private
 * combine methods fill only parts that are still unset.
 */
using System;
using System.Text;

namespace com.miletra.period {
    using com.miletra.types;
    using com.miletra.text;
    
    /// <summary>
    /// Instances are value holders of five ints, so equality, hashing, ordering and cloning all
    /// work over those fields alone.
    /// </summary>
    public class PeriodModifier : ICloneable, IComparable {
        public PeriodModifier() {}

        /// <summary>
        /// True only when all five fields are 0; since FLAG_RELATIVE is 0, a freshly constructed
        /// instance is empty and reads as relative with zero offsets.
        /// </summary>
        public bool IsEmpty {
            get {
                return yearFlag == 0 && yearModifier == 0 && 
                    periodFlag == 0 && periodModifier == 0 &&
                    periodType == 0;
            }
        }

        /// <summary>
        /// True when either part is relative; because FLAG_RELATIVE is 0, a new or empty instance
        /// also counts as relative.
        /// </summary>
        public bool IsRelative {
            get {
                return yearFlag == FLAG_RELATIVE || periodFlag == FLAG_RELATIVE;
            }
        }

        /// <summary>
        /// Another PeriodModifier is ordered field by field through compareTo; any other object is
        /// ordered by the difference of the two hash codes.
        /// </summary>
        public int CompareTo(Object another) {
            if (another is PeriodModifier) {
                return compareTo((PeriodModifier)another);
            }
            return GetHashCode() - another.GetHashCode();
        }

        public override bool Equals (Object obj) {
            if (this == obj) {
                return true;
            }
            if (!(obj is PeriodModifier)) {
                return false;
            }

            PeriodModifier another = (PeriodModifier)obj;
		
            // All five fields take part, matching GetHashCode, which sums the same fields, so
            // equal instances always hash alike.
            return yearFlag == another.yearFlag &&
                yearModifier == another.yearModifier &&
                periodFlag == another.periodFlag &&
                periodType == another.periodType &&
                periodModifier == another.periodModifier;
        }
    
        /// <summary>
        /// A member-wise copy is fully independent here because every field is an int.
        /// </summary>
        public Object Clone() {
            return this.MemberwiseClone();
        }

        public PeriodModifier Clone1() {
            return (PeriodModifier)Clone();
        }
	    
        /// <summary>
        /// Sum of the fields, so a year offset of 1 and a period offset of 1 hash alike; Equals
        /// still tells such instances apart.
        /// </summary>
        public override int GetHashCode() {
            return yearFlag + yearModifier + periodFlag + periodType + periodModifier;
        }
	
        /// <summary>
        /// Orders lexicographically by yearFlag, yearModifier, periodFlag, periodType and then
        /// periodModifier, stopping at the first field that differs; null sorts before any
        /// instance. Example: absolute years 2020 and 2019 with equal other fields give 1.
        /// </summary>
        public int compareTo(PeriodModifier another) {
            if (another == null) {
                return 1;
            }
            int disparity = yearFlag - another.yearFlag;
            if (disparity == 0) {
                disparity = yearModifier - another.yearModifier;
            }
            if (disparity == 0) {
                disparity = periodFlag - another.periodFlag;
            }
            if (disparity == 0) {
                disparity = periodType - another.periodType;
            }
            if (disparity == 0) {
                disparity = periodModifier - another.periodModifier;
            }
            return disparity;
        }

        /// <summary>
        /// Wraps the string in a PeriodWrapper, applies this modifier and returns the wrapper's
        /// text; when modify reports failure, a fixed fallback string is returned instead of
        /// throwing.
        /// </summary>
        public string modify(string periodString) {
            PeriodWrapper periodWrapper = new PeriodWrapper(periodString);
            if (!modify(periodWrapper)) {
                return "1900N0001";
            }
            return periodWrapper.ToString();
        }
    
        /// <summary>
        /// Applies the year part first, then the period part on the resulting year; the period step
        /// runs only if the year step succeeded. Example: relative year -1, zero relative period
        /// offset and periodType 0 only calls modifyYear(-1) and leaves the period untouched.
        /// </summary>
        public bool modify(PeriodWrapper periodWrapper) {
            bool result = true;
		
            // A relative year passes its offset to modifyYear, whose success becomes the result;
            // an absolute year overwrites Year with no check.
            if (yearFlag == FLAG_RELATIVE) {
                result = periodWrapper.modifyYear(yearModifier);
            } else {
                periodWrapper.Year = yearModifier;
            }
            if (result) {
                // An absolute period replaces type and number together through setAll, keeping the
                // year just computed.
                if (periodFlag == FLAG_ABSOLUTE) {
                    periodWrapper.setAll(periodWrapper.Year,
                                         periodType, periodModifier);
                } else if (periodModifier != 0) {
                    // A relative offset applies only when this modifier has no type or the
                    // wrapper's type; on a mismatch the method returns false without touching the
                    // period.
                    if (periodType != 0 &&
                        periodType != periodWrapper.Type) {
                        return false;
                    }
                    result = periodWrapper.modifyPeriod(periodModifier);
                } else {
                    // With no offset, the period changes only when periodType is 1, and then it
                    // becomes number 1 of that type; any other type leaves the wrapper's period as
                    // is.
                    if (periodType == 1) {
                        periodWrapper.setAll(periodWrapper.Year, 
                                             periodType,
                                             1);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Merges a preset into the parts of this instance that are still unset. A part counts as
        /// set when its flag is absolute or its modifier is nonzero, so a relative zero offset can
        /// be overwritten; setting a part already set throws FormatException. The type merges on
        /// its own: a nonzero type is copied, and two different nonzero types throw.
        /// </summary>
        private void combineModifier(PeriodModifier another) {
            if (another.yearFlag == FLAG_ABSOLUTE ||
                another.yearModifier != 0) {
                if (yearFlag == FLAG_ABSOLUTE || yearModifier != 0) {
                    throw new FormatException("年度多次设置");
                }
                yearFlag = another.yearFlag;
                yearModifier = another.yearModifier;
            }
        
            if (another.periodFlag == FLAG_ABSOLUTE ||
                another.periodModifier != 0) {
                if (periodFlag == FLAG_ABSOLUTE || periodModifier != 0) {
                    throw new FormatException("期间多次设置");
                }
                periodFlag = another.periodFlag;
                periodModifier = another.periodModifier;
            }
		
            if (another.periodType != 0) {
                if (periodType != 0 && 
                    periodType != another.periodType) {
                    throw new FormatException("时期类型设置冲突");
                }
                periodType = another.periodType;
            }
        }    

        /// <summary>
        /// Stores a fully parsed period as an absolute year and an absolute period. Year and period
        /// must be unset, and periodType must already be set by an earlier piece and equal the
        /// wrapper's type; if a period check throws, the year fields have already been written.
        /// </summary>
        private void combinePeriodWrapper(PeriodWrapper periodWrapper) {
            if (yearFlag == FLAG_ABSOLUTE || yearModifier != 0) {
                throw new FormatException("年度多次设置");
            }
            yearFlag = FLAG_ABSOLUTE;
            yearModifier = periodWrapper.Year;
        
            if (periodFlag == FLAG_ABSOLUTE || periodModifier != 0) {
                throw new FormatException("期间多次设置");
            }
            if (periodType == 0 || periodType != periodWrapper.Type) {
                throw new FormatException("时期类型设置冲突");
            }
            periodFlag = FLAG_ABSOLUTE;
            periodModifier = periodWrapper.Period;
            periodType = periodWrapper.Type;
        }    
	
        /// <summary>
        /// Without a comma the whole string goes to ParseOnePeriodModifier untrimmed; with commas
        /// each piece is trimmed, empty pieces are skipped, and pieces are parsed in order into
        /// this same instance, stopping at the first that returns false. Pieces applied before a
        /// failure or exception stay applied.
        /// </summary>
        public bool parsePeriodModifier(string modifierString) {
            if (modifierString.IndexOf(',') < 0) {
                return ParseOnePeriodModifier(modifierString);
            } else {
                string[] strs = modifierString.Split(new char[]{','}, 
                                                     StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0, n = strs.Length; i < n; i++) {
                    string str = strs[i].Trim();
                    if (str.Length > 0) {
                        if (!ParseOnePeriodModifier(str)) {
                            return false;
                        }
                    }
                }
                return true;
            }
        }
	
        /// <summary>
        /// Parses one piece and merges it into the fields, returning false only when
        /// parsePeriodEndingTail rejects the piece; malformed or conflicting content throws
        /// FormatException. end receives the type named by the tail, and length is used below as
        /// the size of the prefix taken with Substring.
        /// </summary>
        public bool ParseOnePeriodModifier(string modifierString) {
            IntValue end = new IntValue(0); 
            IntValue length = new IntValue(0);
															
            if (PeriodConsts.parsePeriodEndingTail(modifierString, 
                                                   length, end)) {
                // A piece with no prefix names only a type; it is accepted once, and a later
                // type-only piece throws.
                if (length.Value == 0) {
                    if (periodType == 0) {
                        periodType = end.Value;
                    } else {
                        throw new FormatException("时期类型指定多余");
                    }
                } else {
                    // The reserved table is looked up with the whole piece and Hashtable's default
                    // case-sensitive keys, which is why the table holds both upper- and lower-case
                    // code forms.
                    if (ReservedModifierManager.MODIFIERs.ContainsKey(modifierString)) {
                        //reserved-modifier
                        PeriodModifier pm = (PeriodModifier)ReservedModifierManager.MODIFIERs[modifierString];
                        combineModifier(pm);
                    } else {
                        // Defaults for an unsigned prefix: the value is absolute; every path below
                        // either assigns modifier, returns or throws.
                        int modifierFlag = FLAG_ABSOLUTE;
                        int modifier = -1;
							
                        string str = modifierString.Substring(0, length.Value);
					
							
                        // A leading sign character makes the value relative; it is removed and the
                        // rest is read with int.Parse, or as a Chinese numeral if int.Parse
                        // rejects it.
                        switch (str[0]) {
                        case '+':
                        case '-':
                        case '上':
                        case '下':
                        case '前':
                        case '后':
                            modifierFlag = FLAG_RELATIVE;
                            str = str.Substring(1);
                            try {
                                modifier = int.Parse(str);
                            } catch (FormatException) {
                                try {
                                    ChineseNumberFormat format = new ChineseNumberFormat(false, 0);
                                    modifier = Convert.ToInt32(format.parse(str));
                                } catch (Exception) {
                                    throw new FormatException("期数格式“" + str
                                                              + "”无法解析");
                                }
                            }
                            // modifierString[0] is the prefix's first character, so this negates
                            // the value for '-', '上' and '前'. Example: prefix "-2" gives relative
                            // -2, and "+2" gives relative 2.
                            switch (modifierString[0]) {
                            case '-':
                            case '上':
                            case '前':
                                modifier = -modifier;
                                break;
                            }
                            break;
                        default:
                            // A digit-only prefix is an absolute number; otherwise a Chinese
                            // numeral is tried, and if that fails the whole piece is parsed as a
                            // period, first as a title string and then as a plain string, and
                            // stored through combinePeriodWrapper.
                            if (StringHelper.isNumberString(str)) {
                                modifier = int.Parse(str);
                            } else {
                                try {
                                    ChineseNumberFormat format = new ChineseNumberFormat(false, 0);
                                    modifier = Convert.ToInt32(format.parse(str));
                                } catch (Exception) {
                                    try {
                                        ChineseNumberFormat format = new ChineseNumberFormat(false, 0);
                                        modifier = Convert.ToInt32(format.parse(str));
                                    } catch (Exception) {
                                        PeriodWrapper periodWrapper = new PeriodWrapper();
                                        try {
                                            periodWrapper.parseTitleString(modifierString);
                                            combinePeriodWrapper(periodWrapper);
                                            return true;
                                        } catch (ArgumentException) {
                                            try {
                                                periodWrapper.parseString(modifierString);
                                                combinePeriodWrapper(periodWrapper);
                                                return true;
                                            } catch (ArgumentException) {
                                                throw new FormatException("时期限定无法解析");
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        }
                        // The tail's type picks the target: the year type fills the year part, any
                        // other fills the period part. A relative zero offset leaves the part
                        // looking unset, so a later piece may still set it.
                        if (end.Value == PeriodConsts.PERIOD_TYPE_YEAR) {
                            if (yearFlag == FLAG_ABSOLUTE || yearModifier != 0) {
                                throw new FormatException("年度多次设置");
                            }
                            yearFlag = modifierFlag;
                            yearModifier = modifier;
                        } else {
                            if (periodFlag == FLAG_ABSOLUTE ||
                                periodModifier != 0) {
                                throw new FormatException("期间多次设置");
                            }
                            periodFlag = modifierFlag;
                            periodModifier = modifier;
                            // A default tail keeps the type already chosen; any other tail sets
                            // the type and throws when the current type is neither
                            // PERIOD_TYPE_DEFAULT nor the tail's type.
                            if (end.Value != PeriodConsts.PERIOD_TYPE_DEFAULT) {
                                if (periodType != PeriodConsts.PERIOD_TYPE_DEFAULT && periodType != end.Value) {
                                    throw new FormatException("时期类型设置冲突");
                                }
                                periodType = end.Value;
                            } 
                        }
                    }
                }
                return true;
            }
            return false;
        }


    
        /// <summary>
        /// Merges another modifier by arithmetic rather than by filling unset parts. For each part,
        /// matching absolute flags take the other value, matching relative flags add the offsets,
        /// and mixed flags give an absolute sum. Example: absolute year 2020 united with relative
        /// year -1 gives absolute 2019.
        /// </summary>
        public void union(PeriodModifier another) {
            if (yearFlag == another.yearFlag) {
                if (yearFlag == FLAG_ABSOLUTE) {
                    yearModifier = another.yearModifier;
                } else {
                    yearModifier = yearModifier + another.yearModifier;
                }
            } else {
                yearFlag = FLAG_ABSOLUTE;
                yearModifier = yearModifier + another.yearModifier;
            }
		
            // When the other names a different nonzero type, its whole period part replaces this
            // one; otherwise the type stays and the flags decide as for the year.
            if (periodType != another.periodType &&
                another.periodType != 0) {
                periodType = another.periodType;
                periodFlag = another.periodFlag;
                periodModifier = another.periodModifier;
            } else 
				
                if (periodFlag == another.periodFlag) {
                    if (periodFlag == FLAG_ABSOLUTE) {
                        periodModifier = another.periodModifier;
                    } else {
                        periodModifier = periodModifier + another.periodModifier;
                    }
                } else {
                    periodFlag = FLAG_ABSOLUTE;
                    periodModifier = periodModifier + another.periodModifier;
                }
        }

        /// <summary>
        /// Appends the year as its number and 'N', then a comma and the period number with the type
        /// code when a type is set, or only the type code when just a type is set; unset parts are
        /// skipped and positive relative values get '+'. Returns whether anything was appended.
        /// Example: relative year -1, absolute period 3 of type t gives "-1N,3" plus typeToCode(t).
        /// </summary>
        public bool ToString(StringBuilder strBuffer) {
            bool result = false;
            if (yearFlag == FLAG_ABSOLUTE || yearModifier != 0) {
                if (yearFlag == FLAG_RELATIVE && yearModifier > 0) {
                    strBuffer.Append('+');
                }
                strBuffer.Append(yearModifier);
                strBuffer.Append('N');
                result = true;
            }
            if (periodFlag == FLAG_ABSOLUTE || periodModifier != 0) {
                if (result) {
                    strBuffer.Append(',');
                }
                if (periodFlag == FLAG_RELATIVE && periodModifier > 0) {
                    strBuffer.Append('+');
                }
                strBuffer.Append(periodModifier);
                if (periodType != 0) {
                    strBuffer.Append(PeriodConsts.typeToCode(periodType));
                }
                result = true;
            } else {
                if (periodType != 0) {
                    if (result) {
                        strBuffer.Append(',');
                    }
                    strBuffer.Append(PeriodConsts.typeToCode(periodType));
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Ignores the overload's result, so an empty modifier yields an empty string.
        /// </summary>
        public override string ToString() {
            StringBuilder buffer = new StringBuilder(64);
            ToString(buffer);
            return buffer.ToString();
        }

        /// <summary>
        /// 0 means no period type; other values are compared with PeriodWrapper.Type and the
        /// PeriodConsts codes.
        /// </summary>
        internal int periodType;
    
        /// <summary>
        /// Each flag holds FLAG_ABSOLUTE or FLAG_RELATIVE, making the matching modifier a value or
        /// an offset; internal access lets ReservedModifierManager fill its presets directly.
        /// </summary>
        internal int yearFlag;
        internal int yearModifier;
        internal int periodFlag;
        internal int periodModifier;

        public const int FLAG_ABSOLUTE = 1;
        /// <summary>
        /// Being 0, this is the default for both flags, so unset parts read as relative with zero
        /// offset.
        /// </summary>
        public const int FLAG_RELATIVE = 0;
    }
}
