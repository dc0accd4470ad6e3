/*
 * Represents an XML type by namespace URI and local name, and classifies it as a built-in XML
 * Schema simple type, XBRL simple content or complex content. A DType may be bound to the XBRLFile
 * that defines it, or be unbound with only an explicit namespace. Each check asks the owning file
 * first, then falls back to fixed lists of built-in names keyed on a fixed namespace. Those lists
 * are turned into hash sets on first use and shared by all instances. GetBase walks one step up
 * the type hierarchy through the owner's schema definitions and the DTS, returning a new DType
 * each time.
 */
using CaltaFen.XBRL.TaxonomyService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    /// <summary>
    /// <para>
    /// XML型定義から型を表現するクラス。
    /// </para>
    /// </summary>
    public class DType : DTypeBase
    {

        /// <summary>
        /// Set of built-in XML Schema simple type names, filled lazily by DicSimpleTypeLocalName;
        /// it is null until the first lookup.
        /// </summary>
        private static HashSet<string> _dicSimpleTypeLocalName;

        /// <summary>
        /// Set of XBRL item type names, filled lazily by DicComplexTypeLocalName; it is null until
        /// the first lookup.
        /// </summary>
        private static HashSet<string> _dicComplexTypeLocalName;

        /// <summary>
        /// File that defines this type; it stays null when the namespace-only constructor is used,
        /// and then every owner-based check is skipped.
        /// </summary>
        private readonly XBRLFile _owner;

        //============================================================================
        // コンストラクタ
        //============================================================================

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nameSpace">XBRLで定義されているネームスペースURI</param>
        /// <param name="localName">ローカル名</param>
        public DType(string nameSpace, string localName)
            : base(nameSpace, localName)
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xbrlFile">XBRLファイル</param>
        /// <param name="localName">ローカル名</param>
        public DType(XBRLFile xbrlFile, string localName)
            : base(xbrlFile.GetTargetNamespaceOfIncludingSchema(), localName)
        {
            // The namespace comes from the file's included schema rather than from the caller, so
            // a bound type always carries its file's target namespace.
            _owner = xbrlFile;
        }

        /// <summary>
        /// <para>
        /// XML SchemaのネームスペースURI。
        /// </para>
        /// <see href="http://www.w3.org/TR/xmlschema-2/#built-in-datatypes">XML Schema Part 2: Datatypes Second Edition</see>
        /// </summary>
        public static string XML_SCHEMA_NS_URI = "http://www.w3.org/2001/XMLSchema";

        /// <summary>
        /// <para>
        /// XML Schemaから提供されているシンプル・タイプのローカル名。
        /// </para>
        /// <see href="http://www.w3.org/TR/xmlschema-2/#built-in-datatypes">XML Schema Part 2: Datatypes Second Edition</see>
        /// </summary>
        public static string[] XML_SCHEMA_SIMPLE_TYPE_LOCAL_NAMES = new string[]
        {
            "string","boolean",
            "decimal","float","double",
            "duration","dateTime","time","date",
            "gYearMonth","gYear","gMonthDay","gDay","gMonth",
            "hexBinary","base64Binary","anyURI","QName","NOTATION",
            "normalizedString","token","language","NMTOKEN","NMTOKENS","Name","NCName",
            "ID","IDREF","IDREFS","ENTITY","ENTITIES",
            "integer","nonPositiveInteger","negativeInteger","long","int","short","byte",
            "nonNegativeInteger","unsignedLong","unsignedInt","unsignedShort","unsignedByte","positiveInteger"
        };

        /// <summary>
        /// <para>
        /// XBRLで提供するシンプル・タイプのローカル名。
        /// </para>
        /// <see href="http://www.xbrl.org/2003/instance">XBRL Specification 2003-12-31</see>
        /// </summary>
        public static string[] XBRL_INSTANCE_SIMPLE_TYPE_LOCAL_NAMES = new string[]
        {
            "monetary","shares","pure",
            "nonZeroDecimal","precisionType","decimalsType",
            "dateUnion"
        };

        /// <summary>
        /// <para>
        /// XBRLで提供される複雑タイプのローカル名。
        /// </para>
        /// <see href="http://www.xbrl.org/2003/instance">XBRL Specification 2003-12-31</see>
        /// </summary>
        public static string[] XBRL_INSTANCE_COMPLEX_TYPE_LOCAL_NAMES = new string[]
        {
            "stringItemType",
            "monetaryItemType","sharesItemType","pureItemType",
            "decimalItemType","floatItemType","doubleItemType",
            "fractionItemType","integerItemType",
            "nonPositiveIntegerItemType","negativeIntegerItemType","longItemType","intItemType","shortItemType","byteItemType",
            "nonNegativeIntegerItemType","unsignedLongItemType","unsignedIntItemType","unsignedShortItemType","unsignedByteItemType","positiveIntegerItemType",
            "booleanItemType","hexBinaryItemType","base64BinaryItemType","anyURIItemType","QNameItemType",
            "durationItemType","dateTimeItemType","timeItemType","dateItemType",
            "gYearMonthItemType","gYearItemType","gMonthDayItemType","gDayItemType","gMonthItemType",
            "normalizedStringItemType","tokenItemType","languageItemType",
            "NameItemType","NCNameItemType"
        };

        /// <summary>
        /// Builds the set from XML_SCHEMA_SIMPLE_TYPE_LOCAL_NAMES on first access and returns the
        /// same instance afterwards, so changes to the array after that first call are not
        /// reflected.
        /// </summary>
        private static HashSet<string> DicSimpleTypeLocalName
        {
            get
            {
                if (_dicSimpleTypeLocalName == null)
                {
                    _dicSimpleTypeLocalName = new HashSet<string>();
                    foreach (string itemName in XML_SCHEMA_SIMPLE_TYPE_LOCAL_NAMES)
                    {
                        _dicSimpleTypeLocalName.Add(itemName);
                    }
                }
                return _dicSimpleTypeLocalName;
            }
        }
        /// <summary>
        /// Same lazy pattern as DicSimpleTypeLocalName, but built from
        /// XBRL_INSTANCE_COMPLEX_TYPE_LOCAL_NAMES.
        /// </summary>
        private static HashSet<string> DicComplexTypeLocalName
        {
            get
            {
                if (_dicComplexTypeLocalName == null)
                {
                    _dicComplexTypeLocalName = new HashSet<string>();
                    foreach (string itemName in XBRL_INSTANCE_COMPLEX_TYPE_LOCAL_NAMES)
                    {
                        _dicComplexTypeLocalName.Add(itemName);
                    }
                }
                return _dicComplexTypeLocalName;
            }
        }

        /// <summary>
        /// <para>
        /// QName
        /// </para>
        /// </summary>
        /// <returns>
        /// prefix_:_localName
        /// </returns>
        public string GetQName()
        {
            // A bound type resolves its prefix through its owner's DTS; an unbound type uses the
            // shared NodeBase namespace table instead.
            string prefix = _owner == null ?
                NodeBase.Namespace.LookupPrefix(GetNamespaceUri()) :
                _owner.DTS.GetPrefixOfNameSpace(GetNamespaceUri());
            // With no prefix the bare local name is returned; otherwise prefix "p" and local name
            // "x" give "p:x".
            if (string.IsNullOrEmpty(prefix))
            {
                return GetLocalName();
            }
            return prefix + ":" + GetLocalName();
        }

        /// <summary>
        /// <para>
        /// XML型スキーマ定義のシンプル・タイプであるかを判定する
        /// </para>
        /// </summary>
        /// <returns>
        /// true: シンプル・タイプであるなら<br />
        /// false: XML型スキーマ定義のシンプル・タイプでないなら
        /// </returns>
        public bool IsSimpleType()
        {
            // The owner's set is matched by local name only, so a name the owner lists as simple
            // returns true before the namespace is considered.
            if (_owner != null)
            {
                HashSet<string> simpleTypes = _owner.GetSimpleTypeNames();
                if (simpleTypes.Contains(GetLocalName()))
                {
                    return true;
                }
            }
            // Fallback for unbound types, or names the owner does not list: the namespace must be
            // exactly the XML Schema URI and the local name one of the built-in names, e.g.
            // "decimal" qualifies but "monetary" does not.
            return GetNamespaceUri() != null
                && GetLocalName() != null
                && (GetNamespaceUri().Equals(XML_SCHEMA_NS_URI)
                     && DicSimpleTypeLocalName.Contains(GetLocalName()));
        }

        /// <summary>
        /// <para>
        /// XBRLで提供されたシンプル・コンテント（XBRL定義）であるかを判定する
        /// </para>
        /// </summary>
        /// <returns>
        /// true: シンプル・コンテント（XBRLで提供された複雑タイプ）であるなら<br />
        /// false: シンプル・コンテントでないなら
        /// </returns>
        public bool IsSimpleContent()
        {
            // The owner's answer counts only when the type is not also a simple type, so a name
            // the owner reports as both is not treated as simple content by this branch.
            if (_owner != null
                && _owner.IsSimpleContent(GetLocalName())
                && (!IsSimpleType()))
            {
                return true;
            }
            // This fallback runs even when an owner exists; it accepts the fixed XBRL instance
            // namespace with a listed item type name such as "monetaryItemType".
            return GetNamespaceUri() != null
                && GetLocalName() != null
                && (GetNamespaceUri().Equals("http://www.xbrl.org/2003/instance")
                     && DicComplexTypeLocalName.Contains(GetLocalName()));
        }

        /// <summary>
        /// <para>
        /// XBRLで提供されたコンプレックス・コンテント（定義）であるかを判定する
        /// </para>
        /// </summary>
        /// <returns>
        /// true: コンプレックス・コンテント（定義）であるなら<br />
        /// false: コンプレックス・コンテント（定義）でないなら
        /// </returns>
        public bool IsComplexContent()
        {
            // There is no built-in list for complex content, so an unbound type always yields
            // false.
            return _owner != null && _owner.IsComplexContent(GetLocalName());
        }

        /// <summary>
        /// <para>
        /// スーパー型を示す<br />
        /// XBRLのitem-TypeのXML型定義である場合、スーパー型は<br />
        /// item-Typeに対応したシンプル・タイプとなる
        /// </para>
        /// </summary>
        /// <returns>スーパー型</returns>
        public DType GetBase()
        {
            // Both an owner and a schema definition found in it are required; otherwise there is
            // no base and null is returned.
            XBRLFile xbrlFile = GetOwnerXbrlFile();
            XmlSchemaType schemaType = GetSchemaTypeOfSelf();
            if (xbrlFile != null
                && schemaType != null)
            {
                string nsUri = schemaType.BaseType.NameSpaceURI;
                string localName = schemaType.BaseType.Name;

                // A base type without a namespace or name cannot be turned into a DType, so the
                // lookup ends with null.
                if (nsUri == null
                 || localName == null)
                {
                    return null;
                }
                DTS dts = xbrlFile.DTS;
                // If the DTS has a file for the base namespace, the result is bound to it so that
                // further GetBase calls can keep climbing; otherwise the result is unbound, and
                // GetBase on it returns null.
                XBRLFile retXbrlFile = dts.GetXbrlFile(nsUri);
                if (retXbrlFile != null)
                {
                    return new DType(retXbrlFile, localName);
                }
                return new DType(nsUri, localName);
            }
            return null;
        }
        /// <summary>
        /// Finds the schema definition for this type's local name in the owner, trying simple types
        /// before complex types, so a simple type wins when both share a name; null when there is
        /// no owner or the name is null or empty.
        /// </summary>
        private XmlSchemaType GetSchemaTypeOfSelf()
        {
            XBRLFile XbrlFile = GetOwnerXbrlFile();
            string localName = GetLocalName();
            if (XbrlFile != null && !string.IsNullOrEmpty(localName))
            {
                SimpleType simpleType = XbrlFile.GetSimpleTypeByName(localName);
                if (simpleType != null)
                {
                    return simpleType;
                }
                ComplexType complexType = XbrlFile.GetContentTypeByName(localName);
                if (complexType != null)
                {
                    return complexType;
                }
            }
            return null;
        }

        /// <summary>
        /// <para>
        /// 定義されているXBRLファイルを取得する
        /// </para>
        /// </summary>
        /// <returns>定義されているXBRLファイル</returns>
        public XBRLFile GetOwnerXbrlFile()
        {
            // Null for types created with the namespace-only constructor.
            return _owner;
        }

        /// <summary>
        /// 指定された型と同一であるかを判定する
        /// </summary>
        /// <param name="tarDtype">比較対象型</param>
        /// <returns>
        /// true: 同一であるなら<br />
        /// false: 同一でないなら
        /// </returns>
        internal bool IsSame(DType tarDtype)
        {
            // Null never matches.
            if (tarDtype == null)
            {
                return false;
            }
            // Equals is tried first as a shortcut; if it fails, the type still counts as the same
            // when both local name and namespace match.
            if (tarDtype.Equals(this))
            {
                return true;
            }
            string localName = GetLocalName();
            string tarLocalName = tarDtype.GetLocalName();
            // Local names are compared before namespaces; the owning file is never compared, so
            // two DTypes bound to different files with equal names and namespaces are the same.
            if (!ContentModelUtils.StrEquals(localName, tarLocalName))
            {
                return false;
            }
            string nsUri = GetNamespaceUri();
            string tarRuri = tarDtype.GetNamespaceUri();
            return ContentModelUtils.StrEquals(nsUri, tarRuri);
        }
    }
}
