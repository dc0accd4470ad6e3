/*
 * Holds the shared strings of an XBRL taxonomy service: default DTS and linkbase file names and
 * suffixes, schema locations, namespace, role and arcrole URIs, versioning prefixes, number
 * patterns and a file-name filter, grouped into nested classes by use. The mutable state is the
 * IsForEDGAR flag, the DefaultLang property and a language list that Lang loads from default.xml
 * under Config.AppPath on first read and then caches. GetDefaultContextElement and GetLangEn read
 * IsForEDGAR on every call, while Lang fixes its English code when it first loads. IsForEDGAR
 * should therefore be set before Lang or GetDefaultLang is first used. GetDefaultLang returns
 * DefaultLang only when that value is one of the loaded languages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
	/// <summary>
	/// 常量
	/// </summary>
	[Serializable] 	
	public class CommonConst
	{
		public const string AppConfigFileName = "";
        
		/// <summary>
		/// Segment and Scenario are the two context element names that GetDefaultContextElement
		/// chooses between.
		/// </summary>
		public const string Segment = "segment";
		public const string Scenario = "scenario";

		/// <summary>
		/// This accepts an optional sign followed by digits, so "-5" and "0" also match.
		/// </summary>
		public const string PositiveIntegerRegExp = "^[+-]?[0-9]+$";
        //非负数判断
        public const string PositiveNumberRegExp = @"^(0|[1-9]\d*)(\.\d+)?$";
        //非零数判断
        public const string NtZeroRegExp = @"^([+-]?[0-9]+\.\d*[1-9]|[+-]?[1-9]\d*|[+-]?[1-9]\d*\.\d*)$";
                   
        /// <summary>
        /// <see cref="Node.NodeName">Node.NodeName</see>
        /// </summary>
        public const string DTSRootNodeName = "XBRL Document";
        /// <summary>
        /// The default DTS has one schema, default.xsd, and five linkbase files: label, definition,
        /// presentation, calculation and reference.
        /// </summary>
        public const string DTSDefaultNodeName = "default.xsd";
		public const string DTSDefaultLabelName = "default-label.xml";
		public const string DTSDefaultDefName = "default-definition.xml";
		public const string DTSDefaultPrefName = "default-presentation.xml";
		public const string DTSDefaultCalcName = "default-calculation.xml";
		public const string DTSDefaultRefName = "default-reference.xml";
		/// <summary>
		/// Each linkbase kind has a suffix string, and the ".xml" extension is held apart in
		/// XMLSubExtName.
		/// </summary>
		public const string PresentationSubName = "_pre";
        public const string DefinitionSubName = "_def";
		public const string CalCulationSubName = "_cal";
        public const string LabelSubName = "_lab_cn";
        public const string ReferenceSubName = "_ref";//reference.xml
		public const string UserDefinedSubName = "_userdefined";
		public const string XMLSubExtName = ".xml";

		/// <summary>
		/// These are bare file names with no path. The full schema URLs for the same files are in
		/// XsdFileConst.
		/// </summary>
		public const string InstanceXSD = "xbrl-instance-2003-12-31.xsd";
		public const string XBRLDT2005XSD = "xbrldt-2005.xsd";
		public const string XBRLStr = "xbrl";

		/// <summary>
		/// This flag is a global switch. It chooses segment or scenario for contexts, and "en-US"
		/// or "en" for English.
		/// </summary>
		public static bool IsForEDGAR = false;
		
		[Serializable]
		public class XsdFileConst
		{
			public const string XmlSchema = "http://www.w3.org/2001/XMLSchema.xsd";
			public const string XbrlDt2005 = "http://www.xbrl.org/2005/xbrldt-2005.xsd";
			/// <summary>
			/// For U.S. standard XBRL usage.
			/// </summary>
			public const string NonNumberic2009 = "http://www.xbrl.org/dtr/type/nonNumeric-2009-12-16.xsd";
			/// <summary>
			/// For U.S. standard XBRL usage.
			/// </summary>
			public const string Numberic2009 = "http://www.xbrl.org/dtr/type/numeric-2009-12-16.xsd";
			/// <summary>
			/// The reference schema comes in two dated versions, Ref2006 and Ref2004.
			/// </summary>
			public const string Ref2006 = "http://www.xbrl.org/2006/ref-2006-02-27.xsd";

			public const string Ref2004 = "http://www.xbrl.org/2004/ref-2004-08-10.xsd";
			public const string Instance2003 = "http://www.xbrl.org/2003/xbrl-instance-2003-12-31.xsd";
			public const string Xl2003 = "http://www.xbrl.org/2003/xl-2003-12-31.xsd";
			public const string LinkBase2003 = "http://www.xbrl.org/2003/xbrl-linkbase-2003-12-31.xsd";
		}
		/// <summary>
		/// Holds namespace and role URIs. Some values repeat under other names, e.g. NameSpace1998
		/// and Xml are equal, and Ref2003 and Label2003 equal ArcRoleConst.Reference and
		/// ArcRoleConst.Label, so either name gives the same string.
		/// </summary>
		[Serializable] 
		public class NameSpaceConst
		{
			public const string LinkBase1999 = "http://www.w3.org/1999/xlink/properties/linkbase";

			public const string Label2008 = "http://xbrl.org/2008/label";

			/// <summary>
			/// This is the XML Schema instance namespace, the one that carries attributes such as
			/// schemaLocation.
			/// </summary>
			public const string XmlSchemaInstance2001 = "http://www.w3.org/2001/XMLSchema-instance";

			public const string Ref2003 = "http://www.xbrl.org/2003/role/reference";
			public const string Saic = "http://www.saic.gov.cn/";

            //XS
            public const string FormualError2008 = "http://xbrl.org/2008/formula/error";
            public const string Transforms2011 = "http://xbrl.org/2011/conformance-rendering/transforms";
            public const string Generic2008 = "http://xbrl.org/2008/generic";
            public const string NameSpace1998 = "http://www.w3.org/XML/1998/namespace";
            public const string Ref2006 = "http://www.xbrl.org/2006/ref";
            public const string XLink2003 = "http://www.xbrl.org/2003/XLink";
            public const string Cas2010 = "http://xbrl.mof.gov.cn/taxonomy/2010-09-30/cas";
            public const string Xbrldi2006 = "http://xbrl.org/2006/xbrldi";
            public const string Numberic = "http://www.xbrl.org/dtr/type/numeric";
            public const string NonNumberic = "http://www.xbrl.org/dtr/type/non-numeric";
            public const string XbrlDt2005 = "http://xbrl.org/2005/xbrldt";
            public const string Iso4217="http://www.xbrl.org/2003/iso4217";
            public const string Instance2003 = "http://www.xbrl.org/2003/instance";
            public const string LinkBase2003 = "http://www.xbrl.org/2003/linkbase";
            /// <summary>
            /// This value equals VersionConst.XlinkUrl.
            /// </summary>
            public const string Xlink1999 = "http://www.w3.org/1999/xlink";
            public const string XmlSchema2001 = "http://www.w3.org/2001/XMLSchema";

            public const string Xhtml = "http://www.w3.org/1999/xhtml";

            public const string Ver = "http://xbrl.org/2010/versioning-base";
            public const string Xml = "http://www.w3.org/XML/1998/namespace";
            public const string Cfcn = "http://xbrl.org/2008/conformance/function";


            public const string InlineXbrl = "http://www.xbrl.org/2008/inlineXBRL";

            //2010-11-12
            public const string Label2003 = "http://www.xbrl.org/2003/role/label";
            public const string Link2003 = "http://www.xbrl.org/2003/role/link";
            public const string Footnote2003 = "http://www.xbrl.org/2003/role/footnote";
            public const string FactFootnote2003 = "http://www.xbrl.org/2003/arcrole/fact-footnote";
		}

        /// <summary>
        /// Holds qualified element names with the "link:" prefix, not URIs. LinkLabel names a
        /// single label resource, while LinkLabelLink names the extended link that holds labels.
        /// </summary>
        [Serializable]
        public class RoleTypeDefineConst
        {
            /// <summary>
            /// link:referenceLink
            /// </summary>
            public const string LinkRef = "link:referenceLink";
            /// <summary>
            /// link:presentationLink
            /// </summary>
            public const string LinkPre = "link:presentationLink";
            /// <summary>
            /// link:definitionLink
            /// </summary>
            public const string LinkDef = "link:definitionLink";
            /// <summary>
            /// link:label
            /// </summary>
            public const string LinkLabel = "link:label";
            /// <summary>
            /// link:calculationLink
            /// </summary>
            public const string LinkCalc = "link:calculationLink";
            /// <summary>
            /// link:labelLink
            /// </summary>
            public const string LinkLabelLink = "link:labelLink";
        }

		/// <summary>
		/// SchemaLocation is one namespace URI and one schema URL separated by a space, the pair
		/// form a schemaLocation attribute takes. As static readonly rather than const, its value
		/// is read at run time and not copied into calling code.
		/// </summary>
		[Serializable]
		public static class XmlConst
		{
			public static readonly string SchemaLocation = "http://xbrl.org/2006/xbrldi http://www.xbrl.org/2006/xbrldi-2006.xsd";
		}

        /// <summary>
        /// Holds both kinds of URI despite the class name. The 2003 and dimension entries, down to
        /// All, are arcroles under "/arcrole/", and the entries from Label on are resource roles
        /// under "/role/".
        /// </summary>
        [Serializable]
        public static class ArcRoleConst
        {
            public const string ConceptLabel = "http://www.xbrl.org/2003/arcrole/concept-label";
            public const string ParentChild = "http://www.xbrl.org/2003/arcrole/parent-child";
            public const string SummationItem = "http://www.xbrl.org/2003/arcrole/summation-item";
            public const string ConceptRef = "http://www.xbrl.org/2003/arcrole/concept-reference";

            public const string GeneralSpecial = "http://www.xbrl.org/2003/arcrole/general-special";
            public const string EssenceAlias = "http://www.xbrl.org/2003/arcrole/essence-alias";
            public const string SimilarTuples = "http://www.xbrl.org/2003/arcrole/similar-tuples";
            public const string RequiresElement = "http://www.xbrl.org/2003/arcrole/requires-element";

            public const string HypercubeDimension = "http://xbrl.org/int/dim/arcrole/hypercube-dimension";
            public const string DomainMember = "http://xbrl.org/int/dim/arcrole/domain-member";
            public const string DimensionDomain = "http://xbrl.org/int/dim/arcrole/dimension-domain";
            public const string DimensionDefault = "http://xbrl.org/int/dim/arcrole/dimension-default";
            public const string NotAll = "http://xbrl.org/int/dim/arcrole/notAll";
            public const string All = "http://xbrl.org/int/dim/arcrole/all";
            public const string Label = "http://www.xbrl.org/2003/role/label";
            public const string TerseLabel = "http://www.xbrl.org/2003/role/terseLabel";
            public const string VerboseLabel = "http://www.xbrl.org/2003/role/verboseLabel";
            public const string PositiveLabel = "http://www.xbrl.org/2003/role/positiveLabel";
            public const string PositiveTerseLabel = "http://www.xbrl.org/2003/role/positiveTerseLabel";
            public const string PositiveVerboseLabel = "http://www.xbrl.org/2003/role/positiveVerboseLabel";
            public const string NegativeLabel = "http://www.xbrl.org/2003/role/negativeLabel";
            public const string NegativeTerseLabel = "http://www.xbrl.org/2003/role/negativeTerseLabel";
            public const string NegativeVerboseLabel = "http://www.xbrl.org/2003/role/negativeVerboseLabel";
            public const string ZeroLabel = "http://www.xbrl.org/2003/role/zeroLabel";
            public const string ZeroTerseLabel = "http://www.xbrl.org/2003/role/zeroTerseLabel";
            public const string ZeroVerboseLabel = "http://www.xbrl.org/2003/role/zeroVerboseLabel";
            public const string TotalLabel = "http://www.xbrl.org/2003/role/totalLabel";
            public const string PeriodStartLabel = "http://www.xbrl.org/2003/role/periodStartLabel";
            public const string PeriodEndLabel = "http://www.xbrl.org/2003/role/periodEndLabel";
            public const string Documentantion = "http://www.xbrl.org/2003/role/documentation";
            public const string DefinitionGuidance = "http://www.xbrl.org/2003/role/definitionGuidance";
            public const string DisclosureGuidance = "http://www.xbrl.org/2003/role/disclosureGridance";
            public const string PresentationGuidance = "http://www.xbrl.org/2003/role/presentationGuidance";
            public const string MeasurementGuidance = "http://www.xbrl.org/2003/role/measurementGuidance";
            public const string CommentaryGuidance = "http://www.xbrl.org/2003/role/commentaryGuidance";
            public const string ExampleGuidance = "http://www.xbrl.org/2003/role/exampleGuidance";
            public const string Reference = "http://www.xbrl.org/2003/role/reference";
            public const string DefinitionRef = "http://www.xbrl.org/2003/role/definitionRef";
            public const string DisclosureRef = "http://www.xbrl.org/2003/role/disclosureRef";
            public const string MandatoryDisclosureRef = "http://www.xbrl.org/2003/role/mandatoryDisclosureRef";
            public const string RecommendedDisclosureRef = "http://www.xbrl.org/2003/role/recommendedDisclosureRef";
            public const string UnspecifiedDisclosureRef = "http://www.xbrl.org/2003/role/unspecifiedDisclosureRef";
            public const string PresentationRef = "http://www.xbrl.org/2003/role/presentationRef";
            public const string MeasurementRef = "http://www.xbrl.org/2003/role/measurementRef";
            public const string CommentaryRef = "http://www.xbrl.org/2003/role/commentaryRef";
            public const string ExampleRef = "http://www.xbrl.org/2003/role/exampleRef";

        }
        /// <summary>
        /// Holds one role URI for each linkbase kind, as used on linkbaseRef elements, plus the
        /// documentation role.
        /// </summary>
        [Serializable]
        public static class RoleConst
        {
            public const string CalcLink2003 = @"http://www.xbrl.org/2003/role/calculationLinkbaseRef";
            public const string DefLink2003 = @"http://www.xbrl.org/2003/role/definitionLinkbaseRef";
            public const string LabelLink2003 = @"http://www.xbrl.org/2003/role/labelLinkbaseRef";
            public const string PreLink2003 = @"http://www.xbrl.org/2003/role/presentationLinkbaseRef";
            public const string RefLink2003 = @"http://www.xbrl.org/2003/role/referenceLinkbaseRef";
            public const string Doc2003 = @"http://www.xbrl.org/2003/role/documentation";
        }
        /// <summary>
        /// Each namespace URL here is paired with the prefix that follows it. LinkUrl is the 2008
        /// linkbase namespace, which differs from NameSpaceConst.LinkBase2003.
        /// </summary>
        [Serializable]
		public static class VersionConst
		{
			public const string VerBaseUrl="http://xbrl.org/2010/versioning-base";
			
			public const string VerBasePrefix="ver";
			
			public const string XlinkUrl = "http://www.w3.org/1999/xlink";
			
			public const string XlinkPrefix="xlink";
			
			public const string LinkUrl = "http://www.xbrl.org/2008/linkbase";
			
			public const string LinkPrefix="link";
			
			public const string VercbUrl = "http://xbrl.org/2010/versioning-concept-basic";
			
			public const string VercbPrefix="vercb";
			
			public const string VerRelsUrl = "http://xbrl.org/2010/versioning-relationship-sets";
			
			public const string VerRelPrefix="verrels";
			
			public const string VerceUrl = "http://xbrl.org/2010/versioning-concept-extended";
			
			public const string VercePrefix="verce";
		}

		/// <summary>
		/// This is a public static List, so any change a caller makes to it is seen by every other
		/// user in the process.
		/// </summary>
		public static List<string> AttributeDefTypeList = new List<string> { "anyAttribute", "attribute" };

		/// <summary>
		/// These characters are filtered out of file names. '.' is one of them, so an extension has
		/// to be added after filtering.
		/// </summary>
		public static readonly char[] FileNameFilterArray = new char[] { '@', '.', ',', '!', '\\', '/', '$', '&', '*', '%', '#', '^', '~' };

        #region Lang

        /// <summary>
        /// Lang is loaded once and then cached for the whole process. A later change to default.xml
        /// or IsForEDGAR is not seen.
        /// </summary>
        private static bool _langLoaded;
        /// <summary>
        /// _lang stays null until the first read of Lang, and only that getter assigns it.
        /// </summary>
        private static string[] _lang;
        
        /// <summary>
        /// The setter takes any string without checks. GetDefaultLang is where the value is
        /// compared with Lang.
        /// </summary>
        public static string DefaultLang { get; set; }

        /// <summary>
        /// Returns "scenario" normally and "segment" when IsForEDGAR is set.
        /// </summary>
        public static string GetDefaultContextElement()
        {
            // For example, with IsForEDGAR left false the method returns "scenario".
            if (!IsForEDGAR)
            {
                return Scenario;
            }
            else
            {
                return Segment;
            }
        }

        /// <summary>
        /// DefaultLang is used only if it exactly matches (case-sensitive) one of the loaded
        /// languages. Otherwise the first entry of Lang is used.
        /// </summary>
        public static string GetDefaultLang()
        {
            // Both null and "" take this branch.
            if (string.IsNullOrEmpty(DefaultLang))
            {
                // Lang is never empty, because the loader falls back to English and Chinese, so
                // index 0 always exists.
                return Lang[0];
            }
            else
            {
                // The scan compares with string.Equals, so with Lang {"en","zh"} a DefaultLang of
                // "zh" is returned, but "ZH" gives "en".
                bool found = false;
                // Each read of Lang goes through the getter. After the first load, it returns the
                // cached array without touching the file again.
                foreach (var lang in Lang)
                {
                    if (lang.Equals(DefaultLang))
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    return DefaultLang;
                }
                else
                {
                    return Lang[0];
                }
            }
        }

        /// <summary>
        /// The result depends on IsForEDGAR at call time. If Lang was already cached with the other
        /// setting, the two can differ.
        /// </summary>
        public static string GetLangEn()
        {
            if (!IsForEDGAR)
            {
                return "en";
            }
            else
            {
                return "en-US";
            }
        }

        /// <summary>
        /// Unlike GetLangEn, the result does not depend on IsForEDGAR.
        /// </summary>
        public static string GetLangZh()
        {
            return "zh";
        }

        /// <summary>
        /// The getter returns the cached array itself, so a caller that writes into it changes what
        /// every later caller sees.
        /// </summary>
        public static string[] Lang
        {
            get
            {
                // Only the first read, or a read after a failed load, gets past this check.
                if (!_langLoaded)
                {
                    // default.xml is looked for in the application folder. If it is missing, the
                    // English and Chinese pair is used.
                    var file = System.IO.Path.Combine(Config.AppPath, "default.xml");
                    // File.Exists also returns false when the path cannot be accessed, so that
                    // case falls back to the default pair too.
                    if (!System.IO.File.Exists(file))
                    {
                        _langLoaded = true;
                        _lang = new string[]{GetLangEn(),GetLangZh()};
                    }
                    else
                    {
                        
                        var xmlDoc = new XmlDocument();
                        // With no resolver, Load does not fetch external DTDs or entities that the
                        // file refers to.
                        xmlDoc.XmlResolver = null;
                        // If Load throws, for example on a malformed file, the exception leaves
                        // before _langLoaded is set, so the next read of Lang tries the file
                        // again.
                        xmlDoc.Load(file);
                        // The set compares strings exactly, so "en" and "EN" are both kept, and a
                        // text with spaces around it stays distinct from the trimmed one.
                        HashSet<string> hs = new HashSet<string>();
                        // Every element named "lang", at any depth, is collected. Empty texts and
                        // repeats are dropped.
                        var langNodes = xmlDoc.GetElementsByTagName("lang");
                        string s;
                        // GetElementsByTagName matches the qualified name, so an element written
                        // with a prefix, such as "x:lang", is not collected.
                        foreach (XmlElement xmlE in langNodes)
                        {
                            // InnerText joins the text of all descendants, so markup nested inside
                            // a lang element is flattened into one string.
                            s = xmlE.InnerText;
                            if (!string.IsNullOrEmpty(s) && !hs.Contains(s))
                            {
                                hs.Add(s);
                            }
                        }
                        // The flag is set before _lang is assigned and without a lock, so a second
                        // thread can read null in between.
                        _langLoaded = true;
                        // If no usable lang is found, the defaults are used, e.g. {"en","zh"}, or
                        // {"en-US","zh"} when IsForEDGAR is set.
                        _lang = hs.Count == 0 ? new string[] { GetLangEn(), GetLangZh() } : hs.ToArray();
                    }
                }
                // Once loaded, every call returns the same array instance.
                return _lang;
            }
        }
        #endregion
    }
}
