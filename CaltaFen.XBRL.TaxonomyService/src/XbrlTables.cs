/*
 * Holds fixed lookup tables for XBRL handling. TypeTranslateDic maps an item type's local name to
 * the program's data type and treats any unlisted type as a string. FormulaConst pairs the
 * namespaces, schema locations and prefixes of the formula-related specifications by array index.
 * XbrlConst lists current and older standard schema locations that are left out of checks.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 元素类型（如"xbrli:monetaryItemType"）到数据类型的对照
    /// </summary>
    public static class TypeTranslateDic
    {
        /// <summary>
        /// Keyed by local name only, so the prefix is ignored and "xbrli:monetaryItemType" and
        /// "monetaryItemType" find the same entry; integer types map to dt_Int, other numeric types
        /// to dt_Doublle, date and time types to dt_DateTime.
        /// </summary>
        private static readonly Dictionary<string, ElmDataType> _dic = new Dictionary<string, ElmDataType>
        {
            { "integerItemType", ElmDataType.dt_Int },
            { "nonPositiveIntegerItemType", ElmDataType.dt_Int },
            { "negativeIntegerItemType", ElmDataType.dt_Int },
            { "longItemType", ElmDataType.dt_Int },
            { "intItemType", ElmDataType.dt_Int },
            { "shortItemType", ElmDataType.dt_Int },
            { "byteItemType", ElmDataType.dt_Int },
            { "nonNegativeIntegerItemType", ElmDataType.dt_Int },
            { "unsignedLongItemType", ElmDataType.dt_Int },
            { "unsignedIntItemType", ElmDataType.dt_Int },
            { "unsignedShortItemType", ElmDataType.dt_Int },
            { "unsignedByteItemType", ElmDataType.dt_Int },
            { "positiveIntegerItemType", ElmDataType.dt_Int },
            { "decimalItemType", ElmDataType.dt_Doublle },
            { "floatItemType", ElmDataType.dt_Doublle },
            { "doubleItemType", ElmDataType.dt_Doublle },
            { "monetaryItemType", ElmDataType.dt_Doublle },
            { "sharesItemType", ElmDataType.dt_Doublle },
            { "pureItemType", ElmDataType.dt_Doublle },
            { "fractionItemType", ElmDataType.dt_Doublle },
            { "perShareItemType", ElmDataType.dt_Doublle },
            { "percentItemType", ElmDataType.dt_Doublle },
            { "dateItemType", ElmDataType.dt_DateTime },
            { "dateTimeItemType", ElmDataType.dt_DateTime },
            { "timeItemType", ElmDataType.dt_DateTime },
            { "gYearItemType", ElmDataType.dt_DateTime },
            { "gYearMonthItemType", ElmDataType.dt_DateTime },
            { "gMonthDayItemType", ElmDataType.dt_DateTime },
            { "gDayItemType", ElmDataType.dt_DateTime },
            { "gMonthItemType", ElmDataType.dt_DateTime },
            { "booleanItemType", ElmDataType.dt_Bool },
            { "base64BinaryItemType", ElmDataType.dt_Blob },
            { "hexBinaryItemType", ElmDataType.dt_Blob },
        };

        private static string LocalName(string type)
        {
            // Keeps the text after the first colon; with no colon IndexOf gives -1, so the whole
            // string is kept, and null stays null.
            return type == null ? null : type.Substring(type.IndexOf(':') + 1);
        }

        /// <summary>
        /// 按类型的本地名取数据类型，未知的类型为字符串
        /// </summary>
        public static ElmDataType GetDataType(string type)
        {
            ElmDataType dataType;
            string localName = LocalName(type);
            // Trace: "xbrli:sharesItemType" gives "sharesItemType" and dt_Doublle; null,
            // "stringItemType" or any custom type falls through to dt_String.
            if (localName != null && _dic.TryGetValue(localName, out dataType))
                return dataType;
            return ElmDataType.dt_String;
        }

        /// <summary>
        /// 是否文本块类型（textBlockItemType）
        /// </summary>
        public static bool IsTextBlockItem(string type)
        {
            // Compares the local name exactly and case-sensitively; a null type gives false.
            return "textBlockItemType".Equals(LocalName(type));
        }
    }

    /// <summary>
    /// Formula相关规范的命名空间、schema地址与前缀（下标一一对应）
    /// </summary>
    public static class FormulaConst
    {
        /// <summary>
        /// Six entries; index 5 pairs the value assertion namespace with SYSTEM_IDS[5]
        /// "value-assertion.xsd" and PREFIXES[5] "va", so all three arrays must be edited together.
        /// </summary>
        public static readonly string[] NAMESPACE_URIS =
        {
            "http://xbrl.org/2008/generic",
            "http://xbrl.org/2008/label",
            "http://xbrl.org/2008/reference",
            "http://xbrl.org/2008/formula",
            "http://xbrl.org/2008/variable",
            "http://xbrl.org/2008/assertion/value",
        };

        public static readonly string[] SYSTEM_IDS =
        {
            "http://www.xbrl.org/2008/generic-link.xsd",
            "http://www.xbrl.org/2008/generic-label.xsd",
            "http://www.xbrl.org/2008/generic-reference.xsd",
            "http://www.xbrl.org/2008/formula.xsd",
            "http://www.xbrl.org/2008/variable.xsd",
            "http://www.xbrl.org/2008/value-assertion.xsd",
        };

        public static readonly string[] PREFIXES =
        {
            "gen",
            "label",
            "reference",
            "formula",
            "variable",
            "va",
        };
    }

    /// <summary>
    /// 不需要检查的标准schema
    /// </summary>
    public static class XbrlConst
    {
        /// <summary>
        /// Current standard schemas; SKIP_SCHEMA_URIS_OLD holds the earlier ones.
        /// </summary>
        public static readonly string[] SKIP_SCHEMA_URIS =
        {
            "http://www.xbrl.org/2003/xbrl-instance-2003-12-31.xsd",
            "http://www.xbrl.org/2003/xbrl-linkbase-2003-12-31.xsd",
            "http://www.xbrl.org/2003/xl-2003-12-31.xsd",
            "http://www.xbrl.org/2003/xlink-2003-12-31.xsd",
            "http://www.xbrl.org/2005/xbrldt-2005.xsd",
            "http://www.xbrl.org/2006/xbrldi-2006.xsd",
            "http://www.xbrl.org/2006/ref-2006-02-27.xsd",
            "http://www.xbrl.org/2004/ref-2004-08-10.xsd",
        };

        public static readonly string[] SKIP_SCHEMA_URIS_OLD =
        {
            "http://www.xbrl.org/2001/instance.xsd",
            "http://www.xbrl.org/2003/xbrl-instance-2003-10-22.xsd",
            "http://www.xbrl.org/2003/xbrl-linkbase-2003-10-22.xsd",
        };
    }

    /// <summary>
    /// 替代组辅助对象，由DTS按需创建
    /// </summary>
    [Serializable]
    public class SubstitutionGroupHelper
    {
    }
}
