/*
 * TransSetting holds the settings for converting exported report rows into facts: the separator,
 * enclose and line characters, a date format, the task header attributes and the form maps.
 * LoadFrom fills everything from the root element of an XML document and indexes each form by code
 * for GetForm, while WriteTo writes only the four format values back. The value-fixing methods
 * read enumeration and element data from the TaxMapCache created in the constructor, to which
 * LoadSysInfoFromIni passes an ini file path. StringToDate remembers the last date format that
 * parsed and tries it first on later calls.
 */
using CaltaFen.XBRL.MappingOcx;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace DataTransForReportE
{
    /// <summary>
    /// 转换内容设置
    /// </summary>
    internal class TransSetting
    {
        private const char C_Splitsym = ',';

        private const char C_Enclosesym = '"';

        private const string C_Linesym = "\r\n";

        /// <summary>
        /// Dateformat is only stored and written back in this class; date facts are parsed with the
        /// formats in _data_format_list instead.
        /// </summary>
        private const string C_Dateformat = "yyyy-mm-dd HH24:mi:ss";

        /// <summary>
        /// Filled only by LoadFrom and read by both GetForm overloads.
        /// </summary>
        private Dictionary<string, FormMapItem> _dicForms;

        private XbrlTemplateSetting _tmpSetting;

        private TaxMapCache _taxCache;

        public char Splitsym { get; set; }

        public char Enclosesym { get; set; }

        public string Linesym { get; set; }

        public string Dateformat { get; set; }

        /// <summary>
        /// Ordered as loaded: the unit category form first, then the report forms in document
        /// order.
        /// </summary>
        public List<FormMapItem> FormList { get; private set; }

        public FormMapItem FMFrom { get; private set; }

        /// <summary>
        /// Derived from TaskYear in LoadFrom; before that it stays at the DateTime default.
        /// </summary>
        public DateTime DateTime { get; private set; }

        public string Period { get; private set; }

        public string TaskYear { get; private set; }

        public string TaskType { get; private set; }

        public string StutUnit { get; private set; }

        public string StatUnitName { get; private set; }

        public string UnitTotal { get; private set; }

        public string External { get; private set; }

        public HashSet<string> DefMembers
        {
            get { return _taxCache.DefMembers; }
        }

        public XbrlTemplateSetting TmpSet
        {
            get { return _tmpSetting; }
        }

        public TaxMapCache TaxCache
        {
            get
            {
                return _taxCache;
            }
        }

        public Dictionary<string, ElmInfo> ElmInfoDic
        {
            get { return _taxCache.ElmInfoDic; }
        }

        /// <summary>
        /// 检测日期格式
        /// </summary>
        private string _lst_date_format = "yyyy-MM-dd";

        /// <summary>
        /// Tried in this order after the remembered format fails; the first one that parses is
        /// stored in _lst_date_format.
        /// </summary>
        private string[] _data_format_list = { "yyyy-MM-dd", "yyyy.MM.dd", "yyyy/MM/dd", "yyyyMMdd" };



        /// <summary>
        /// Defaults make the separators usable before LoadFrom runs; the form lookups stay empty
        /// until then.
        /// </summary>
        public TransSetting()
        {
            Splitsym = C_Splitsym;
            Enclosesym = C_Enclosesym;
            Linesym = C_Linesym;
            Dateformat = C_Dateformat;
            _dicForms = new Dictionary<string, FormMapItem>();
            _tmpSetting = new XbrlTemplateSetting();
            _taxCache = new TaxMapCache(null);
            FormList = new List<FormMapItem>();
        }


        /// <summary>
        /// 从配置初始化
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="elmInfoDic">科目信息</param>
        public void LoadFrom(XmlDocument xmlDoc, Dictionary<string, ElmInfo> elmInfoDic)
        {
            // FormList is rebuilt on each load.
            FormList = new List<FormMapItem>();
            var selectNode = xmlDoc.DocumentElement;
            // Missing attributes default to null, and only TaskYear is parsed further.
            Period = XmlUtil.ReadAttr(selectNode, "period", null);
            TaskYear = XmlUtil.ReadAttr(selectNode, "TaskYear", null);
            TaskType = XmlUtil.ReadAttr(selectNode, "TaskType", null);
            StutUnit = XmlUtil.ReadAttr(selectNode, "statunit", null);
            StatUnitName = XmlUtil.ReadAttr(selectNode, "statunitname", null);
            UnitTotal = XmlUtil.ReadAttr(selectNode, "unittotal", null);
            External = XmlUtil.ReadAttr(selectNode, "external", null);

            // TaskYear is required; a missing attribute makes int.Parse throw. The report date is
            // always 31 December of that year.
            DateTime = new DateTime(int.Parse(TaskYear), 12, 31);
            // Only the first character of splitsym and enclosesym is used; an empty element value
            // would throw.
            Splitsym = XmlUtil.ReadChildValue(selectNode, "splitsym", C_Splitsym.ToString())[0];
            Enclosesym = XmlUtil.ReadChildValue(selectNode, "enclosesym", C_Enclosesym.ToString())[0];
            Linesym = XmlUtil.ReadChildValue(selectNode, "linesym", C_Linesym);
            Dateformat = XmlUtil.ReadChildValue(selectNode, "dateformat", C_Dateformat);

            // The unit category form is always the first entry of FormList and has no sub code;
            // form codes must be unique or Add throws.
            FormMapItem fmItem = new FormMapItem();
            fmItem.LoadFrom(selectNode.SelectSingleNode("./unitcat"), elmInfoDic);
            FMFrom = fmItem;
            FMFrom.SubCode = null;
            FormList.Add(FMFrom);
            _dicForms.Add(fmItem.FormCode, fmItem);
            // Report forms are the direct "report" children of the root, and each is loaded with
            // the same element dictionary as the unit category form.
            var nodeList = selectNode.SelectNodes("./report");
            foreach (XmlNode node in nodeList)
            {
                fmItem = new FormMapItem();
                fmItem.LoadFrom(node, elmInfoDic);
                FormList.Add(fmItem);
                _dicForms.Add(fmItem.FormCode, fmItem);
            }
        }

        /// <summary>
        /// Task attributes and forms are not written, so a document written here keeps whatever
        /// those parts already held.
        /// </summary>
        public void WriteTo(ref XmlDocument xmlDoc)
        {
            var selectNode = xmlDoc.DocumentElement;
            XmlUtil.WriteChildValue(selectNode, "splitsym", Splitsym.ToString());
            XmlUtil.WriteChildValue(selectNode, "enclosesym", Enclosesym.ToString());
            XmlUtil.WriteChildValue(selectNode, "linesym", Linesym);
            XmlUtil.WriteChildValue(selectNode, "dateformat", Dateformat);
        }

        /// <summary>
        /// 获取报表信息
        /// </summary>
        /// <param name="curFormCode"></param>
        /// <returns></returns>
        public FormMapItem GetForm(string curFormCode)
        {
            FormMapItem fm;
            // An unknown code gives null; a null code makes Dictionary.TryGetValue throw
            // ArgumentNullException.
            if (_dicForms.TryGetValue(curFormCode, out fm))
            {
                return fm;
            }
            return null;
        }

        public FormMapItem GetForm(string curFormCode, string subFormCode)
        {
            FormMapItem fm;
            if (_dicForms.TryGetValue(curFormCode, out fm))
            {
                // A null or empty sub code returns the parent form itself; otherwise the result is
                // whatever the parent's GetSubForm returns for that code.
                if (!string.IsNullOrEmpty(subFormCode))
                {
                    return fm.GetSubForm(subFormCode);
                }
                return fm;
            }
            return null;
        }

        public void LoadSysInfoFromIni(string iniFile)
        {
            _taxCache.LoadSysInfoFromIni(null, iniFile);
        }

        public string GetUnit(string unit)
        {
            return _taxCache.GetUnit(unit);
        }

        /// <summary>
        /// 转换值
        /// </summary>
        /// <param name="elmId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public string FixFactStrValue(string elmId, string value)
        {
            Dictionary<string, string> dicEnum;
            string valueEnum;
            DateTime date;
            // A value with no entry in the enumeration map falls through to plain escaping,
            // keeping any bracket trimming done above.
            if (_taxCache.EnumDic.TryGetValue(elmId, out dicEnum))
            {
                //处理枚举值不规范现象
                if (value.StartsWith("["))
                {
                    // Values of the form "[a, b]" keep only the second item, e.g. "[01, Yes]"
                    // gives "Yes".
                    value = value.Trim('[', ']').Split(',')[1].Trim();
                }

                if (dicEnum.TryGetValue(value, out valueEnum))
                {
                    // Mapped enumeration values are escaped for XML in the same way as plain text.
                    return valueEnum.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
                }
            }
            else if ("xbrli:dateItemType".Equals(elmId))
            {
                if (StringToDate(value, out date))
                {
                    value = date.ToString("yyyy-MM-dd");
                }
                else
                {
                    // An unparseable date becomes null rather than passing the raw text on.
                    value = null;
                }
            }
            if (value == null)
            {
                return null;
            }
            // "&" is replaced first so the ampersands added by the later replacements are not
            // escaped a second time.
            return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>
        /// Enumeration facts keep only the part before the first "|", trimmed; empty input is
        /// returned as is.
        /// </summary>
        public string FixFactInValue(string elmKey, string factValue)
        {
            if (string.IsNullOrEmpty(factValue))
            {
                return factValue;
            }
            ElmInfo elmInfo;
            Dictionary<string, string> dicEnum;
            // Enumeration detection goes through the element's Type, so an element key not in
            // ElmInfoDic leaves the value unchanged; for example "01|Yes" on an enumerated element
            // gives "01".
            if (ElmInfoDic.TryGetValue(elmKey, out elmInfo) &&
                _taxCache.EnumDic.TryGetValue(elmInfo.Type, out dicEnum))
            {
                return factValue.Split('|')[0].Trim();
            }
            return factValue;
        }

        /// <summary>
        /// Pads or cuts the number text to dotLen decimals; empty or non-numeric input becomes "0".
        /// E.g. "3.14159" with 2 gives "3.14", "5" with 2 gives "5.00".
        /// </summary>
        public string FixFactNumValue(string type, string value, int dotLen)
        {
            double temp;
            // The value is round-tripped through double so that its digits are normalised, e.g.
            // "007.50" becomes "7.5" before padding.
            if (string.IsNullOrEmpty(value) || !double.TryParse(value, out temp))
            {
                value = "0";
            }
            else
            {
                value = temp.ToString();
            }

            int dotIdx = value.IndexOf('.');
            if (dotLen == 0)
            {
                if (dotIdx < 0)
                {
                    return value;
                }
                // With dotLen 0 the decimal point itself is kept, e.g. "3.7" gives "3.".
                return value.Substring(0, dotIdx + 1);
            }
            if (dotIdx < 0)
            {
                // For "5" with dotLen 2, ".".PadRight(3, '0') adds ".00", giving "5.00".
                return value + ".".PadRight(dotLen + 1, '0');
            }
            // dotCount is the number of decimals present minus the number wanted; for "3.14159"
            // with 2, it is 7 - 1 - 1 - 2 = 3.
            int dotCount = (value.Length - dotIdx - 1) - dotLen;
            if (dotCount == 0)
            {
                return value;
            }
            if (dotCount > 0)
            {
                // Extra decimals are cut off, not rounded, so "3.146" with 2 gives "3.14".
                return value.Substring(0, value.Length - dotCount);
            }
            // A negative count pads with zeros: "5.1" with 3 gives dotCount -2 and "5.100".
            return value + "".PadRight(System.Math.Abs(dotCount), '0');
        }

        /// <summary>
        /// 检测日期格式正确性并自处理(年-月-日)
        /// </summary>
        /// <param name="dateString"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        private bool StringToDate(string dateString, out DateTime date)
        {
            // Restores the default format if the remembered one has been cleared.
            if (string.IsNullOrEmpty(_lst_date_format))
            {
                _lst_date_format = "yyyy-MM-dd";
            }
            // The format that succeeded last time is tried first, since consecutive values usually
            // share one layout.
            var ret_val = stringToDate(dateString, _lst_date_format, out date);
            if (ret_val)
            {
                return ret_val;
            }
            foreach (var datefmt in _data_format_list)
            {
                // Skips the format that already failed above.
                if (datefmt == _lst_date_format)
                    continue;
                ret_val = stringToDate(dateString, datefmt, out date);
                if (ret_val)
                {
                    // Remembering the format that succeeded means the next call starts with it;
                    // this is the only change this method makes to instance state.
                    _lst_date_format = datefmt;
                    return ret_val;
                }
            }
            // On failure the out value is DateTime.MinValue and the caller discards the text.
            date = DateTime.MinValue;
            return false;
        }

        private bool stringToDate(string dateString, string format, out DateTime date)
        {
            // A new DateTimeFormatInfo is built on each call with both date patterns set to the
            // candidate format, so the general parser uses it for date order.
            var dtfi = new DateTimeFormatInfo();
            dtfi.ShortDatePattern = format;
            dtfi.LongDatePattern = format;
            // Lenient TryParse is tried first, and TryParseExact is the fallback for compact
            // layouts such as yyyyMMdd that the general parser may reject.
            bool ret_val = DateTime.TryParse(dateString, dtfi, DateTimeStyles.None, out date)
                || DateTime.TryParseExact(dateString, format, dtfi, DateTimeStyles.None, out date);
            return ret_val;
        }
    }
}
