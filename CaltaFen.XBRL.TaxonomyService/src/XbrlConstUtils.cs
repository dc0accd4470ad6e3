/*
 * Classifies strings found in XBRL taxonomy, linkbase and instance documents (namespace URIs,
 * prefixes, XLink and XML Schema attribute values, role and arcrole URIs, item type names,
 * extended link local names) by testing membership in fixed sets. It also supplies default schema
 * locations and default prefixes for known namespaces. The static constructor builds every set and
 * dictionary once, merging in the namespace, system-id and prefix arrays of FormulaConst and the
 * skip lists of XbrlConst. After that, no member writes to them, so every public method only reads
 * shared state. Every Is method returns false for null, and lookups are ordinal and
 * case-sensitive, except the lowercase test in IsPhPrefix. Methods that take a short use it as a
 * slot index into an array of per-linkbase sets or prefix tables.
 */
using System.Collections.Generic;

namespace CaltaFen.XBRL.TaxonomyService
{
	/// <summary>
	/// All members are static, and the private fields are written only in the static constructor.
	/// If that constructor throws, for example on a duplicate dictionary key, the type cannot be
	/// used, and each later access raises TypeInitializationException.
	/// </summary>
	public class XbrlConstUtils
	{
		/// <summary>
		/// Each of the single-namespace sets from here to _dicXbrlGnl2008NsURI holds exactly one
		/// URI, and its predicate also compares the input against that same literal.
		/// </summary>
		private static readonly HashSet<string> _dicXbrlInstanceNsUri;

		private static readonly HashSet<string> _dicXbrlInstanceNsUriOld;

		private static readonly HashSet<string> _dicXbrlLinkbaseNsUri;

		private static readonly HashSet<string> _dicXbrlLinkbaseNsURIOld;

		private static readonly HashSet<string> _dicXbrlXLinkNsURI;

		private static readonly HashSet<string> _dicXbrlXLinkNsURIOld;

		private static readonly HashSet<string> _dicXbrlRef2004NsURI;

		private static readonly HashSet<string> _dicXbrlRef2006NsURI;

		private static readonly HashSet<string> _dicXbrlDt2005NsURI;

		private static readonly HashSet<string> _dicXbrlDi2006NsURI;

		private static readonly HashSet<string> _dicXmlnsNsURI;

		private static readonly HashSet<string> _dicXhtmlNsURI;

		private static readonly HashSet<string> _dicXmlNsURI;

		private static readonly HashSet<string> _dicXmlSchemaNsURI;

		private static readonly HashSet<string> _dicXmlSchemaInsNsURI;

		private static readonly HashSet<string> _dicXLinkNsURI;

		private static readonly HashSet<string> _dicIso4217NsURI;

		private static readonly HashSet<string> _dicXbrlGnl2007NsURI;

		private static readonly HashSet<string> _dicXbrlGnl2008NsURI;

		/// <summary>
		/// Holds only "#all". IsBlockAttr checks this set against the whole input before splitting
		/// it, so "#all" is accepted only when it stands alone.
		/// </summary>
		private static readonly HashSet<string> _dicak;

		/// <summary>
		/// Tokens that IsBlockAttr accepts in a whitespace-separated list: extension, restriction
		/// and substitution.
		/// </summary>
		private static readonly HashSet<string> _dicBlockAttr;

		/// <summary>
		/// Holds only "#all", which plays the same role for IsFinalAttr as _dicak does for
		/// IsBlockAttr.
		/// </summary>
		private static readonly HashSet<string> _dicf;

		/// <summary>
		/// Unlike _dicBlockAttr, this set has no "substitution" entry, so IsFinalAttr rejects that
		/// token.
		/// </summary>
		private static readonly HashSet<string> _dicFinalAttr;

		/// <summary>
		/// Holds the exact prefixes "xml" and "xmlns". IsPhPrefix widens this to any prefix whose
		/// lowercase form starts with "xml".
		/// </summary>
		private static readonly HashSet<string> _dicPhPrefix;

		/// <summary>
		/// Holds the two namespace URIs also found in _dicXmlNsURI and _dicXmlnsNsURI, so that
		/// IsProhibitNsURI can test them in one lookup.
		/// </summary>
		private static readonly HashSet<string> _dicProhibitNsURI;

		private static readonly HashSet<string> _dicUseAttr;

		private static readonly HashSet<string> _dicShowAttr;

		private static readonly HashSet<string> _dicActuateAttr;

		private static readonly HashSet<string> _dicFormAttr;

		private static readonly HashSet<string> _dicAttrUseAttr;

		/// <summary>
		/// Seven slots indexed by the short passed to IsArcrole: slot 0 is empty, and slots 1 to 6
		/// hold the standard arcroles for presentation, calculation, definition, label, reference
		/// and footnote links.
		/// </summary>
		private static readonly HashSet<string>[] _dicArcrole;

		/// <summary>
		/// Indexed like _dicArcrole by the short passed to IsRole. Only slots 1 to 6 are assigned
		/// in the constructor.
		/// </summary>
		private static readonly HashSet<string>[] _dicRole;

		private static readonly HashSet<string> _dicXLinkRole;

		/// <summary>
		/// Holds item type local names without any prefix, so a qualified name such as
		/// "xbrli:monetaryItemType" is not found. A name in neither this set nor _dicNonNumericType
		/// gets false from both predicates.
		/// </summary>
		private static readonly HashSet<string> _dicNumericType;

		private static readonly HashSet<string> _dicNonNumericType;

		private static readonly HashSet<string> _dicSupportedSchemaComponentLocalName;

		private static readonly HashSet<string> _dicUseProhibited;

		private static readonly HashSet<string> _dicUseOptional;

		private static readonly HashSet<string> _dicPeriodInstant;

		private static readonly HashSet<string> _dicPeriodDulation;

		private static readonly HashSet<string> _dicArcroleParentChild;

		private static readonly HashSet<string> _dicArcroleSummationItem;

		private static readonly HashSet<string> _dicArcroleGeneralSpecial;

		private static readonly HashSet<string> _dicArcroleEssenceAlias;

		private static readonly HashSet<string> _dicArcroleSimilarTuples;

		private static readonly HashSet<string> _dicArcroleRequiresElement;

		private static readonly HashSet<string> _dicLocalNamePresentationLink;

		private static readonly HashSet<string> _dicLocalNameCalculationLink;

		private static readonly HashSet<string> _dicLocalNameDefinitionLink;

		private static readonly HashSet<string> _dicLocalNameLabelLink;

		private static readonly HashSet<string> _dicLocalNameReferenceLink;

		private static readonly HashSet<string> _dicLocalNameFootnoteLink;

		private static readonly HashSet<string> _dicLocalNameCustomLink;

		private static readonly HashSet<string> _dicLinkbaseRefPresentationLink;

		private static readonly HashSet<string> _dicLinkbaseRefCalculationLink;

		private static readonly HashSet<string> _dicLinkbaseRefDefinitionLink;

		private static readonly HashSet<string> _dicLinkbaseRefLabelLink;

		private static readonly HashSet<string> _dicLinkbaseRefReferenceLink;

		/// <summary>
		/// Holds four of the eight XBRL and XLink URIs that also open _dicXbrlIgnorableNsURI: the
		/// instance, linkbase, XBRL XLink and W3C XLink namespaces.
		/// </summary>
		private static readonly HashSet<string> _dicXbrlStdNsURI;

		/// <summary>
		/// Holds the eight standard XBRL namespace URIs plus every URI in
		/// FormulaConst.NAMESPACE_URIS.
		/// </summary>
		private static readonly HashSet<string> _dicXbrlIgnorableNsURI;

		/// <summary>
		/// Holds the schema locations that _dicDefaultSystemId maps to the namespaces in
		/// _dicXbrlIgnorableNsURI, plus FormulaConst.SYSTEM_IDS.
		/// </summary>
		private static readonly HashSet<string> _dicXbrlIgnorableSysId;

		/// <summary>
		/// Holds a copy of XbrlConst.SKIP_SCHEMA_URIS, and _dicSkipSchemaUriOld holds a copy of
		/// XbrlConst.SKIP_SCHEMA_URIS_OLD. Both are filled in the static constructor.
		/// </summary>
		private static readonly HashSet<string> _dicSkipSchemaUri;

		private static readonly HashSet<string> _dicSkipSchemaUriOld;

		private static readonly HashSet<string> _dicXmlns;

		/// <summary>
		/// Maps a namespace URI to its schema location. GetDefaultSystemId falls back to a derived
		/// location when the URI is not a key here.
		/// </summary>
		private static readonly Dictionary<string, string> _dicDefaultSystemId;

		/// <summary>
		/// Four prefix tables indexed by the short passed to GetDefaultPrefix. Slots 1 to 3 are
		/// assigned, and slot 0 stays null, so GetDefaultPrefix returns null for it.
		/// </summary>
		private static readonly Dictionary<string, string>[] _dicDefaultPrefix;

		/// <summary>
		/// Runs once, before the first use of any member. It allocates every collection first and
		/// then fills them, because later steps place locally built sets into the array slots and
		/// copy external arrays into the sets. HashSet.Add silently ignores a repeated value, but
		/// Dictionary.Add throws ArgumentException on a repeated key.
		/// </summary>
		static XbrlConstUtils()
		{
			_dicXbrlInstanceNsUri = new HashSet<string>();
			_dicXbrlInstanceNsUriOld = new HashSet<string>();
			_dicXbrlLinkbaseNsUri = new HashSet<string>();
			_dicXbrlLinkbaseNsURIOld = new HashSet<string>();
			_dicXbrlXLinkNsURI = new HashSet<string>();
			_dicXbrlXLinkNsURIOld = new HashSet<string>();
			_dicXbrlRef2004NsURI = new HashSet<string>();
			_dicXbrlRef2006NsURI = new HashSet<string>();
			_dicXbrlDt2005NsURI = new HashSet<string>();
			_dicXbrlDi2006NsURI = new HashSet<string>();
			_dicXmlnsNsURI = new HashSet<string>();
			_dicXhtmlNsURI = new HashSet<string>();
			_dicXmlNsURI = new HashSet<string>();
			_dicXmlSchemaNsURI = new HashSet<string>();
			_dicXmlSchemaInsNsURI = new HashSet<string>();
			_dicXLinkNsURI = new HashSet<string>();
			_dicIso4217NsURI = new HashSet<string>();
			_dicXbrlGnl2007NsURI = new HashSet<string>();
			_dicXbrlGnl2008NsURI = new HashSet<string>();
			_dicak = new HashSet<string>();
			_dicBlockAttr = new HashSet<string>();
			_dicf = new HashSet<string>();
			_dicFinalAttr = new HashSet<string>();
			_dicPhPrefix = new HashSet<string>();
			_dicProhibitNsURI = new HashSet<string>();
			_dicUseAttr = new HashSet<string>();
			_dicShowAttr = new HashSet<string>();
			_dicActuateAttr = new HashSet<string>();
			_dicFormAttr = new HashSet<string>();
			_dicAttrUseAttr = new HashSet<string>();
			// Each array starts with every element null. Only the slots assigned further down hold
			// sets.
			_dicArcrole = new HashSet<string>[7];
			_dicRole = new HashSet<string>[7];
			_dicXLinkRole = new HashSet<string>();
			_dicNumericType = new HashSet<string>();
			_dicNonNumericType = new HashSet<string>();
			_dicSupportedSchemaComponentLocalName = new HashSet<string>();
			_dicUseProhibited = new HashSet<string>();
			_dicUseOptional = new HashSet<string>();
			_dicPeriodInstant = new HashSet<string>();
			_dicPeriodDulation = new HashSet<string>();
			_dicArcroleParentChild = new HashSet<string>();
			_dicArcroleSummationItem = new HashSet<string>();
			_dicArcroleGeneralSpecial = new HashSet<string>();
			_dicArcroleEssenceAlias = new HashSet<string>();
			_dicArcroleSimilarTuples = new HashSet<string>();
			_dicArcroleRequiresElement = new HashSet<string>();
			_dicLocalNamePresentationLink = new HashSet<string>();
			_dicLocalNameCalculationLink = new HashSet<string>();
			_dicLocalNameDefinitionLink = new HashSet<string>();
			_dicLocalNameLabelLink = new HashSet<string>();
			_dicLocalNameReferenceLink = new HashSet<string>();
			_dicLocalNameFootnoteLink = new HashSet<string>();
			_dicLocalNameCustomLink = new HashSet<string>();
			_dicLinkbaseRefPresentationLink = new HashSet<string>();
			_dicLinkbaseRefCalculationLink = new HashSet<string>();
			_dicLinkbaseRefDefinitionLink = new HashSet<string>();
			_dicLinkbaseRefLabelLink = new HashSet<string>();
			_dicLinkbaseRefReferenceLink = new HashSet<string>();
			_dicXbrlStdNsURI = new HashSet<string>();
			_dicXbrlIgnorableNsURI = new HashSet<string>();
			_dicXbrlIgnorableSysId = new HashSet<string>();
			_dicSkipSchemaUri = new HashSet<string>();
			_dicSkipSchemaUriOld = new HashSet<string>();
			_dicXmlns = new HashSet<string>();
			_dicDefaultSystemId = new Dictionary<string, string>();
			// Length 4, so GetDefaultPrefix accepts slots 0 to 3. Any higher slot throws
			// IndexOutOfRangeException.
			_dicDefaultPrefix = new Dictionary<string, string>[4];

			// Fills the one-entry namespace sets. Each value must match, character for character,
			// the literal its predicate compares against; otherwise the predicate's result depends
			// only on the == test.
			_dicXbrlInstanceNsUri.Add("http://www.xbrl.org/2003/instance");
			_dicXbrlInstanceNsUriOld.Add("http://www.xbrl.org/2001/instance");
			_dicXbrlLinkbaseNsUri.Add("http://www.xbrl.org/2003/linkbase");
			_dicXbrlLinkbaseNsURIOld.Add("http://www.xbrl.org/2001/XLink/xbrllinkbase");
			_dicXbrlXLinkNsURI.Add("http://www.xbrl.org/2003/XLink");
			_dicXbrlXLinkNsURIOld.Add("http://www.xbrl.org/2001/XLink");
			_dicXbrlRef2004NsURI.Add("http://www.xbrl.org/2004/ref");
			_dicXbrlRef2006NsURI.Add("http://www.xbrl.org/2006/ref");
			_dicXbrlDt2005NsURI.Add("http://xbrl.org/2005/xbrldt");
			_dicXbrlDi2006NsURI.Add("http://xbrl.org/2006/xbrldi");
			_dicXmlnsNsURI.Add("http://www.w3.org/2000/xmlns/");
			_dicXhtmlNsURI.Add("http://www.w3.org/1999/xhtml");
			_dicXmlNsURI.Add("http://www.w3.org/XML/1998/namespace");
			_dicXmlSchemaNsURI.Add("http://www.w3.org/2001/XMLSchema");
			_dicXmlSchemaInsNsURI.Add("http://www.w3.org/2001/XMLSchema-instance");
			_dicXLinkNsURI.Add("http://www.w3.org/1999/xlink");
			_dicIso4217NsURI.Add("http://www.xbrl.org/2003/iso4217");
			_dicXbrlGnl2007NsURI.Add("http://xbrl.org/2007/generic");
			_dicXbrlGnl2008NsURI.Add("http://xbrl.org/2008/generic");
			// Only the exact lowercase prefixes go in this set. Mixed-case forms such as "XML" are
			// caught by the StartsWith test in IsPhPrefix.
			_dicPhPrefix.Add("xml");
			_dicPhPrefix.Add("xmlns");
			_dicProhibitNsURI.Add("http://www.w3.org/XML/1998/namespace");
			_dicProhibitNsURI.Add("http://www.w3.org/2000/xmlns/");
			// _dicUseAttr lacks "required", which _dicAttrUseAttr adds further down.
			// IsUseAttr("required") is therefore false, while IsAttrUseAttr("required") is true.
			_dicUseAttr.Add("optional");
			_dicUseAttr.Add("prohibited");
			_dicShowAttr.Add("embed");
			_dicShowAttr.Add("new");
			_dicShowAttr.Add("none");
			_dicShowAttr.Add("other");
			_dicShowAttr.Add("replace");
			_dicActuateAttr.Add("none");
			_dicActuateAttr.Add("onLoad");
			_dicActuateAttr.Add("onRequest");
			_dicActuateAttr.Add("other");
			_dicFormAttr.Add("qualified");
			_dicFormAttr.Add("unqualified");
			// "#all" goes into its own set, not into _dicBlockAttr. A list such as "#all
			// extension" therefore fails at the "#all" token.
			_dicak.Add("#all");
			_dicBlockAttr.Add("extension");
			_dicBlockAttr.Add("restriction");
			_dicBlockAttr.Add("substitution");
			_dicf.Add("#all");
			_dicFinalAttr.Add("extension");
			_dicFinalAttr.Add("restriction");
			_dicAttrUseAttr.Add("optional");
			_dicAttrUseAttr.Add("prohibited");
			_dicAttrUseAttr.Add("required");

			// Each linkbase's arcroles are built as a separate local set and then stored in its
			// slot of _dicArcrole. The definition set alone holds four arcroles.
			var presentationArcroles = new HashSet<string>();
			presentationArcroles.Add("http://www.xbrl.org/2003/arcrole/parent-child");
			var calculationArcroles = new HashSet<string>();
			calculationArcroles.Add("http://www.xbrl.org/2003/arcrole/summation-item");
			var definitionArcroles = new HashSet<string>();
			definitionArcroles.Add("http://www.xbrl.org/2003/arcrole/essence-alias");
			definitionArcroles.Add("http://www.xbrl.org/2003/arcrole/general-special");
			definitionArcroles.Add("http://www.xbrl.org/2003/arcrole/requires-element");
			definitionArcroles.Add("http://www.xbrl.org/2003/arcrole/similar-tuples");
			var labelArcroles = new HashSet<string>();
			labelArcroles.Add("http://www.xbrl.org/2003/arcrole/concept-label");
			var referenceArcroles = new HashSet<string>();
			referenceArcroles.Add("http://www.xbrl.org/2003/arcrole/concept-reference");
			var footnoteArcroles = new HashSet<string>();
			footnoteArcroles.Add("http://www.xbrl.org/2003/arcrole/fact-footnote");
			// Slot 0 gets an empty set, so IsArcrole(x, 0) returns false. The single-argument
			// IsArcrole never reads this slot.
			_dicArcrole[0] = new HashSet<string>();
			_dicArcrole[1] = presentationArcroles;
			_dicArcrole[2] = calculationArcroles;
			_dicArcrole[3] = definitionArcroles;
			_dicArcrole[4] = labelArcroles;
			_dicArcrole[5] = referenceArcroles;
			_dicArcrole[6] = footnoteArcroles;
			// The presentation, calculation and definition role sets are left empty, so IsRole
			// with slot 1, 2 or 3 returns false for every string.
			var presentationRoles = new HashSet<string>();
			var calculationRoles = new HashSet<string>();
			var definitionRoles = new HashSet<string>();
			var labelRoles = new HashSet<string>();
			labelRoles.Add("http://www.xbrl.org/2003/role/commentaryGuidance");
			labelRoles.Add("http://www.xbrl.org/2003/role/definitionGuidance");
			labelRoles.Add("http://www.xbrl.org/2003/role/disclosureGuidance");
			labelRoles.Add("http://www.xbrl.org/2003/role/documentation");
			labelRoles.Add("http://www.xbrl.org/2003/role/exampleGuidance");
			labelRoles.Add("http://www.xbrl.org/2003/role/label");
			labelRoles.Add("http://www.xbrl.org/2003/role/measurementGuidance");
			labelRoles.Add("http://www.xbrl.org/2003/role/negativeLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/negativeTerseLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/negativeVerboseLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/periodEndLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/periodStartLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/positiveLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/positiveTerseLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/positiveVerboseLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/presentationGuidance");
			labelRoles.Add("http://www.xbrl.org/2003/role/terseLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/totalLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/verboseLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/zeroLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/zeroTerseLabel");
			labelRoles.Add("http://www.xbrl.org/2003/role/zeroVerboseLabel");
			var referenceRoles = new HashSet<string>();
			referenceRoles.Add("http://www.xbrl.org/2003/role/commentaryRef");
			referenceRoles.Add("http://www.xbrl.org/2003/role/definitionRef");
			referenceRoles.Add("http://www.xbrl.org/2003/role/disclosureRef");
			referenceRoles.Add("http://www.xbrl.org/2003/role/exampleRef");
			referenceRoles.Add("http://www.xbrl.org/2003/role/mandatoryDisclosureRef");
			referenceRoles.Add("http://www.xbrl.org/2003/role/measurementRef");
			referenceRoles.Add("http://www.xbrl.org/2003/role/presentationRef");
			referenceRoles.Add("http://www.xbrl.org/2003/role/recommendedDisclosureRef");
			referenceRoles.Add("http://www.xbrl.org/2003/role/reference");
			referenceRoles.Add("http://www.xbrl.org/2003/role/unspecifiedDisclosureRef");
			var footnoteRoles = new HashSet<string>();
			footnoteRoles.Add("http://www.xbrl.org/2003/role/footnote");
			// Only slots 1 to 6 are assigned here. The single-argument IsRole loops over exactly
			// these slots.
			_dicRole[1] = presentationRoles;
			_dicRole[2] = calculationRoles;
			_dicRole[3] = definitionRoles;
			_dicRole[4] = labelRoles;
			_dicRole[5] = referenceRoles;
			_dicRole[6] = footnoteRoles;
			// Holds the one standard extended link role; IsXLinkRole tests for it.
			_dicXLinkRole.Add("http://www.xbrl.org/2003/role/link");
			// Numeric item type local names. IsNumericType is true only for these exact spellings,
			// for example "monetaryItemType" but not "MonetaryItemType".
			_dicNumericType.Add("decimalItemType");
			_dicNumericType.Add("floatItemType");
			_dicNumericType.Add("doubleItemType");
			_dicNumericType.Add("integerItemType");
			_dicNumericType.Add("nonPositiveIntegerItemType");
			_dicNumericType.Add("negativeIntegerItemType");
			_dicNumericType.Add("longItemType");
			_dicNumericType.Add("intItemType");
			_dicNumericType.Add("shortItemType");
			_dicNumericType.Add("byteItemType");
			_dicNumericType.Add("nonNegativeIntegerItemType");
			_dicNumericType.Add("unsignedLongItemType");
			_dicNumericType.Add("unsignedIntItemType");
			_dicNumericType.Add("unsignedShortItemType");
			_dicNumericType.Add("unsignedByteItemType");
			_dicNumericType.Add("positiveIntegerItemType");
			_dicNumericType.Add("monetaryItemType");
			_dicNumericType.Add("sharesItemType");
			_dicNumericType.Add("pureItemType");
			_dicNumericType.Add("fractionItemType");
			_dicNumericType.Add("perShareItemType");
			_dicNumericType.Add("percentItemType");
			// Non-numeric item type local names. Case matters here too, so "QNameItemType" and
			// "NCNameItemType" must keep their capitals.
			_dicNonNumericType.Add("stringItemType");
			_dicNonNumericType.Add("booleanItemType");
			_dicNonNumericType.Add("hexBinaryItemType");
			_dicNonNumericType.Add("base64BinaryItemType");
			_dicNonNumericType.Add("anyURIItemType");
			_dicNonNumericType.Add("QNameItemType");
			_dicNonNumericType.Add("durationItemType");
			_dicNonNumericType.Add("dateTimeItemType");
			_dicNonNumericType.Add("timeItemType");
			_dicNonNumericType.Add("dateItemType");
			_dicNonNumericType.Add("gYearMonthItemType");
			_dicNonNumericType.Add("gYearItemType");
			_dicNonNumericType.Add("gMonthDayItemType");
			_dicNonNumericType.Add("gDayItemType");
			_dicNonNumericType.Add("gMonthItemType");
			_dicNonNumericType.Add("normalizedStringItemType");
			_dicNonNumericType.Add("tokenItemType");
			_dicNonNumericType.Add("languageItemType");
			_dicNonNumericType.Add("NameItemType");
			_dicNonNumericType.Add("NCNameItemType");
			// XML Schema element local names accepted by IsSupportedSchemaComponentLocalName. Any
			// other local name, such as "notation" or "redefine", returns false.
			_dicSupportedSchemaComponentLocalName.Add("element");
			_dicSupportedSchemaComponentLocalName.Add("import");
			_dicSupportedSchemaComponentLocalName.Add("include");
			_dicSupportedSchemaComponentLocalName.Add("annotation");
			_dicSupportedSchemaComponentLocalName.Add("attribute");
			_dicSupportedSchemaComponentLocalName.Add("simpleType");
			_dicSupportedSchemaComponentLocalName.Add("complexType");
			_dicSupportedSchemaComponentLocalName.Add("group");
			_dicSupportedSchemaComponentLocalName.Add("attributeGroup");
			// Each one-entry set from here down holds the same literal that its predicate compares
			// against with ==.
			_dicUseProhibited.Add("prohibited");
			_dicUseOptional.Add("optional");
			_dicPeriodInstant.Add("instant");
			_dicPeriodDulation.Add("duration");
			// These per-arcrole sets repeat URIs already placed in the _dicArcrole slots, so
			// IsArcroleParentChild and IsArcrole(x, 1) agree on the parent-child URI.
			_dicArcroleParentChild.Add("http://www.xbrl.org/2003/arcrole/parent-child");
			_dicArcroleSummationItem.Add("http://www.xbrl.org/2003/arcrole/summation-item");
			_dicArcroleGeneralSpecial.Add("http://www.xbrl.org/2003/arcrole/general-special");
			_dicArcroleEssenceAlias.Add("http://www.xbrl.org/2003/arcrole/essence-alias");
			_dicArcroleSimilarTuples.Add("http://www.xbrl.org/2003/arcrole/similar-tuples");
			_dicArcroleRequiresElement.Add("http://www.xbrl.org/2003/arcrole/requires-element");
			// Local names of the extended link elements. "link" is the name IsLocalNameCustomLink
			// tests for.
			_dicLocalNamePresentationLink.Add("presentationLink");
			_dicLocalNameCalculationLink.Add("calculationLink");
			_dicLocalNameDefinitionLink.Add("definitionLink");
			_dicLocalNameLabelLink.Add("labelLink");
			_dicLocalNameReferenceLink.Add("referenceLink");
			_dicLocalNameFootnoteLink.Add("footnoteLink");
			_dicLocalNameCustomLink.Add("link");
			// Role URIs tested by the five IsLinkbaseRef predicates; there is none for footnotes.
			_dicLinkbaseRefPresentationLink.Add("http://www.xbrl.org/2003/role/presentationLinkbaseRef");
			_dicLinkbaseRefCalculationLink.Add("http://www.xbrl.org/2003/role/calculationLinkbaseRef");
			_dicLinkbaseRefDefinitionLink.Add("http://www.xbrl.org/2003/role/definitionLinkbaseRef");
			_dicLinkbaseRefLabelLink.Add("http://www.xbrl.org/2003/role/labelLinkbaseRef");
			_dicLinkbaseRefReferenceLink.Add("http://www.xbrl.org/2003/role/referenceLinkbaseRef");
			// Only the first four URIs of the ignorable list go here; the ref, xbrldi and xbrldt
			// namespaces are left out.
			_dicXbrlStdNsURI.Add("http://www.xbrl.org/2003/instance");
			_dicXbrlStdNsURI.Add("http://www.xbrl.org/2003/linkbase");
			_dicXbrlStdNsURI.Add("http://www.xbrl.org/2003/XLink");
			_dicXbrlStdNsURI.Add("http://www.w3.org/1999/xlink");
			_dicXbrlIgnorableNsURI.Add("http://www.xbrl.org/2003/instance");
			_dicXbrlIgnorableNsURI.Add("http://www.xbrl.org/2003/linkbase");
			_dicXbrlIgnorableNsURI.Add("http://www.xbrl.org/2003/XLink");
			_dicXbrlIgnorableNsURI.Add("http://www.w3.org/1999/xlink");
			_dicXbrlIgnorableNsURI.Add("http://www.xbrl.org/2004/ref");
			_dicXbrlIgnorableNsURI.Add("http://www.xbrl.org/2006/ref");
			_dicXbrlIgnorableNsURI.Add("http://xbrl.org/2006/xbrldi");
			_dicXbrlIgnorableNsURI.Add("http://xbrl.org/2005/xbrldt");
			// Appends every formula namespace. A URI that is already present is ignored, because
			// HashSet.Add only returns false for a duplicate.
			for (int i = 0; i < FormulaConst.NAMESPACE_URIS.Length; i++)
			{
				_dicXbrlIgnorableNsURI.Add(FormulaConst.NAMESPACE_URIS[i]);
			}
			// System ids in the same order as the namespaces above, so each namespace and its
			// schema location are both treated as ignorable.
			_dicXbrlIgnorableSysId.Add("http://www.xbrl.org/2003/xbrl-instance-2003-12-31.xsd");
			_dicXbrlIgnorableSysId.Add("http://www.xbrl.org/2003/xbrl-linkbase-2003-12-31.xsd");
			_dicXbrlIgnorableSysId.Add("http://www.xbrl.org/2003/xl-2003-12-31.xsd");
			_dicXbrlIgnorableSysId.Add("http://www.xbrl.org/2003/xlink-2003-12-31.xsd");
			_dicXbrlIgnorableSysId.Add("http://www.xbrl.org/2004/ref-2004-08-10.xsd");
			_dicXbrlIgnorableSysId.Add("http://www.xbrl.org/2006/ref-2006-02-27.xsd");
			_dicXbrlIgnorableSysId.Add("http://www.xbrl.org/2006/xbrldi-2006.xsd");
			_dicXbrlIgnorableSysId.Add("http://www.xbrl.org/2005/xbrldt-2005.xsd");
			// This loop runs over the full length of SYSTEM_IDS, which may differ from the length
			// of NAMESPACE_URIS used in the other loops.
			for (int j = 0; j < FormulaConst.SYSTEM_IDS.Length; j++)
			{
				_dicXbrlIgnorableSysId.Add(FormulaConst.SYSTEM_IDS[j]);
			}
			// Copies the skip lists from XbrlConst. A repeated entry there is absorbed by the set.
			for (int k = 0; k < XbrlConst.SKIP_SCHEMA_URIS.Length; k++)
			{
				_dicSkipSchemaUri.Add(XbrlConst.SKIP_SCHEMA_URIS[k]);
			}
			for (int l = 0; l < XbrlConst.SKIP_SCHEMA_URIS_OLD.Length; l++)
			{
				_dicSkipSchemaUriOld.Add(XbrlConst.SKIP_SCHEMA_URIS_OLD[l]);
			}
			// Each key must be unique. A repeated key makes Dictionary.Add throw, and that failure
			// aborts the whole static constructor.
			_dicDefaultSystemId.Add("http://www.xbrl.org/2003/instance", "http://www.xbrl.org/2003/xbrl-instance-2003-12-31.xsd");
			_dicDefaultSystemId.Add("http://www.xbrl.org/2003/linkbase", "http://www.xbrl.org/2003/xbrl-linkbase-2003-12-31.xsd");
			_dicDefaultSystemId.Add("http://www.xbrl.org/2003/XLink", "http://www.xbrl.org/2003/xl-2003-12-31.xsd");
			_dicDefaultSystemId.Add("http://www.w3.org/1999/xlink", "http://www.xbrl.org/2003/xlink-2003-12-31.xsd");
			_dicDefaultSystemId.Add("http://www.xbrl.org/2004/ref", "http://www.xbrl.org/2004/ref-2004-08-10.xsd");
			_dicDefaultSystemId.Add("http://www.xbrl.org/2006/ref", "http://www.xbrl.org/2006/ref-2006-02-27.xsd");
			_dicDefaultSystemId.Add("http://xbrl.org/2006/xbrldi", "http://www.xbrl.org/2006/xbrldi-2006.xsd");
			_dicDefaultSystemId.Add("http://xbrl.org/2005/xbrldt", "http://www.xbrl.org/2005/xbrldt-2005.xsd");
			// Pairs the two FormulaConst arrays by position. SYSTEM_IDS must be at least as long
			// as NAMESPACE_URIS, and a formula URI equal to any key already added throws
			// ArgumentException during type initialisation.
			for (int m = 0; m < FormulaConst.NAMESPACE_URIS.Length; m++)
			{
				_dicDefaultSystemId.Add(FormulaConst.NAMESPACE_URIS[m], FormulaConst.SYSTEM_IDS[m]);
			}
			// Holds the one literal that IsXmlns also compares against directly.
			_dicXmlns.Add("xmlns");
			// Prefix table for slot 1. The XBRL instance namespace maps to the empty prefix, and
			// XML Schema maps to "xsd".
			var dictionary = new Dictionary<string, string>();
			dictionary.Add("http://www.xbrl.org/2003/instance", "");
			dictionary.Add("http://www.w3.org/2001/XMLSchema", "xsd");
			dictionary.Add("http://www.xbrl.org/2003/linkbase", "link");
			dictionary.Add("http://www.w3.org/2001/XMLSchema-instance", "xsi");
			dictionary.Add("http://www.w3.org/1999/xlink", "xlink");
			dictionary.Add("http://www.xbrl.org/2004/ref", "ref");
			// Both ref namespaces map to "ref", so a reverse lookup by prefix would be ambiguous.
			// This forward table only needs unique URI keys.
			dictionary.Add("http://www.xbrl.org/2006/ref", "ref");
			dictionary.Add("http://xbrl.org/2006/xbrldi", "xbrldi");
			dictionary.Add("http://xbrl.org/2005/xbrldt", "xbrldt");
			dictionary.Add("http://www.xbrl.org/2003/iso4217", "iso4217");
			// Appends the formula prefixes by position. PREFIXES must be at least as long as
			// NAMESPACE_URIS, and a formula URI matching a key above throws ArgumentException.
			for (int n = 0; n < FormulaConst.NAMESPACE_URIS.Length; n++)
			{
				dictionary.Add(FormulaConst.NAMESPACE_URIS[n], FormulaConst.PREFIXES[n]);
			}
			// Stored in slot 1. Slot 0 of _dicDefaultPrefix is never assigned.
			_dicDefaultPrefix[1] = dictionary;
			// Prefix table for slot 2. The instance namespace now maps to "xbrli", and XML Schema
			// maps to the empty prefix.
			dictionary = new Dictionary<string, string>();
			dictionary.Add("http://www.xbrl.org/2003/instance", "xbrli");
			dictionary.Add("http://www.w3.org/2001/XMLSchema", "");
			dictionary.Add("http://www.xbrl.org/2003/linkbase", "link");
			dictionary.Add("http://www.w3.org/2001/XMLSchema-instance", "xsi");
			dictionary.Add("http://www.w3.org/1999/xlink", "xlink");
			dictionary.Add("http://www.xbrl.org/2004/ref", "ref");
			dictionary.Add("http://www.xbrl.org/2006/ref", "ref");
			dictionary.Add("http://xbrl.org/2006/xbrldi", "xbrldi");
			dictionary.Add("http://xbrl.org/2005/xbrldt", "xbrldt");
			dictionary.Add("http://www.xbrl.org/2003/iso4217", "iso4217");
			// Repeats the slot-1 formula loop on the new dictionary, with the same length and
			// uniqueness requirements.
			for (int i = 0; i < FormulaConst.NAMESPACE_URIS.Length; i++)
			{
				dictionary.Add(FormulaConst.NAMESPACE_URIS[i], FormulaConst.PREFIXES[i]);
			}
			_dicDefaultPrefix[2] = dictionary;
			// Prefix table for slot 3. The linkbase namespace maps to the empty prefix, while the
			// instance and XML Schema namespaces map to "xbrli" and "xsd".
			dictionary = new Dictionary<string, string>();
			dictionary.Add("http://www.xbrl.org/2003/instance", "xbrli");
			dictionary.Add("http://www.w3.org/2001/XMLSchema", "xsd");
			dictionary.Add("http://www.xbrl.org/2003/linkbase", "");
			dictionary.Add("http://www.w3.org/2001/XMLSchema-instance", "xsi");
			dictionary.Add("http://www.w3.org/1999/xlink", "xlink");
			dictionary.Add("http://www.xbrl.org/2004/ref", "ref");
			dictionary.Add("http://www.xbrl.org/2006/ref", "ref");
			dictionary.Add("http://xbrl.org/2006/xbrldi", "xbrldi");
			dictionary.Add("http://xbrl.org/2005/xbrldt", "xbrldt");
			dictionary.Add("http://www.xbrl.org/2003/iso4217", "iso4217");
			// The same formula prefixes are added a third time, so all three tables agree on every
			// formula namespace.
			for (int i = 0; i < FormulaConst.NAMESPACE_URIS.Length; i++)
			{
				dictionary.Add(FormulaConst.NAMESPACE_URIS[i], FormulaConst.PREFIXES[i]);
			}
			// With this slot assigned, slots 1 to 3 are usable and slot 0 stays null.
			_dicDefaultPrefix[3] = dictionary;
		}

		/// <summary>
		/// True only for the exact 2003 instance URI. The == test is ordinal and case-sensitive,
		/// and null fails it. The set lookup runs only for a different string of the same length,
		/// so a URI with a trailing slash returns false. The other single-URI predicates follow
		/// this same pattern.
		/// </summary>
		public static bool IsXbrlInsNsURI(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/instance" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/instance".Length && _dicXbrlInstanceNsUri.Contains(inputStr));
		}

		/// <summary>
		/// Same pattern for the 2001 instance URI. It is a separate namespace, so IsXbrlInsNsURI
		/// returns false for it.
		/// </summary>
		public static bool IsXbrlInsNsURIOld(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2001/instance" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2001/instance".Length && _dicXbrlInstanceNsUriOld.Contains(inputStr));
		}

		/// <summary>
		/// Same pattern as IsXbrlInsNsURI for the 2003 linkbase namespace.
		/// </summary>
		public static bool IsXbrlLinkbaseNsURI(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/linkbase" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/linkbase".Length && _dicXbrlLinkbaseNsUri.Contains(inputStr));
		}

		/// <summary>
		/// Checks the 2001 linkbase URI, which sits under the XLink path rather than beside the
		/// instance URI.
		/// </summary>
		public static bool IsXbrlLinkbaseNsURIOld(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2001/XLink/xbrllinkbase" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2001/XLink/xbrllinkbase".Length && _dicXbrlLinkbaseNsURIOld.Contains(inputStr));
		}

		/// <summary>
		/// The XBRL XLink namespace checked here differs from the W3C XLink namespace that
		/// IsXLinkNsURI tests.
		/// </summary>
		public static bool IsXbrlXLinkNsURI(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/XLink" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/XLink".Length && _dicXbrlXLinkNsURI.Contains(inputStr));
		}

		public static bool IsXbrlXLinkNsURIOld(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2001/XLink" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2001/XLink".Length && _dicXbrlXLinkNsURIOld.Contains(inputStr));
		}

		public static bool IsXbrlRef2004NsURI(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2004/ref" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2004/ref".Length && _dicXbrlRef2004NsURI.Contains(inputStr));
		}

		/// <summary>
		/// Delegates only to the 2004 check, so the 2006 ref URI returns false here. Use
		/// IsXbrlRef2006NsURI for that URI.
		/// </summary>
		public static bool IsXbrlRefNsURI(string inputStr)
		{
			return IsXbrlRef2004NsURI(inputStr);
		}

		public static bool IsXbrlRef2006NsURI(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2006/ref" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2006/ref".Length && _dicXbrlRef2006NsURI.Contains(inputStr));
		}

		public static bool IsXbrlDt2005NsURI(string inputStr)
		{
			return inputStr == "http://xbrl.org/2005/xbrldt" || (inputStr != null && inputStr.Length == "http://xbrl.org/2005/xbrldt".Length && _dicXbrlDt2005NsURI.Contains(inputStr));
		}

		public static bool IsXbrlDi2006NsURI(string inputStr)
		{
			return inputStr == "http://xbrl.org/2006/xbrldi" || (inputStr != null && inputStr.Length == "http://xbrl.org/2006/xbrldi".Length && _dicXbrlDi2006NsURI.Contains(inputStr));
		}

		/// <summary>
		/// The xmlns namespace URI ends with "/", and the literal comparison needs that slash.
		/// </summary>
		public static bool IsXmlnsNsURI(string inputStr)
		{
			return inputStr == "http://www.w3.org/2000/xmlns/" || (inputStr != null && inputStr.Length == "http://www.w3.org/2000/xmlns/".Length && _dicXmlnsNsURI.Contains(inputStr));
		}

		public static bool IsXhtmlNsURI(string inputStr)
		{
			return inputStr == "http://www.w3.org/1999/xhtml" || (inputStr != null && inputStr.Length == "http://www.w3.org/1999/xhtml".Length && _dicXhtmlNsURI.Contains(inputStr));
		}

		public static bool IsXmlNsURI(string inputStr)
		{
			return inputStr == "http://www.w3.org/XML/1998/namespace" || (inputStr != null && inputStr.Length == "http://www.w3.org/XML/1998/namespace".Length && _dicXmlNsURI.Contains(inputStr));
		}

		public static bool IsXmlSchemaNsURI(string inputStr)
		{
			return inputStr == "http://www.w3.org/2001/XMLSchema" || (inputStr != null && inputStr.Length == "http://www.w3.org/2001/XMLSchema".Length && _dicXmlSchemaNsURI.Contains(inputStr));
		}

		public static bool IsXmlSchemaInsNsURI(string inputStr)
		{
			return inputStr == "http://www.w3.org/2001/XMLSchema-instance" || (inputStr != null && inputStr.Length == "http://www.w3.org/2001/XMLSchema-instance".Length && _dicXmlSchemaInsNsURI.Contains(inputStr));
		}

		public static bool IsXLinkNsURI(string inputStr)
		{
			return inputStr == "http://www.w3.org/1999/xlink" || (inputStr != null && inputStr.Length == "http://www.w3.org/1999/xlink".Length && _dicXLinkNsURI.Contains(inputStr));
		}

		public static bool IsIso4217NsURI(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/iso4217" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/iso4217".Length && _dicIso4217NsURI.Contains(inputStr));
		}

		/// <summary>
		/// The 2007 and 2008 generic URIs have equal length and differ only in the year, so each
		/// predicate accepts just its own year.
		/// </summary>
		public static bool IsXbrlGnl2007NsURI(string inputStr)
		{
			return inputStr == "http://xbrl.org/2007/generic" || (inputStr != null && inputStr.Length == "http://xbrl.org/2007/generic".Length && _dicXbrlGnl2007NsURI.Contains(inputStr));
		}

		public static bool IsXbrlGnl2008NsURI(string inputStr)
		{
			return inputStr == "http://xbrl.org/2008/generic" || (inputStr != null && inputStr.Length == "http://xbrl.org/2008/generic".Length && _dicXbrlGnl2008NsURI.Contains(inputStr));
		}

		/// <summary>
		/// True for "xml", "xmlns", or any string whose lowercase form starts with "xml". For
		/// example, "XMLfoo" is true, while "ixml" and "" are false. The lowercasing uses ToLower
		/// with the current culture.
		/// </summary>
		public static bool IsPhPrefix(string inputStr)
		{
			return inputStr != null && (_dicPhPrefix.Contains(inputStr) || inputStr.ToLower().StartsWith("xml"));
		}

		/// <summary>
		/// True only for the XML and xmlns namespace URIs held in _dicProhibitNsURI.
		/// </summary>
		public static bool IsProhibitNsURI(string inputStr)
		{
			return inputStr != null && _dicProhibitNsURI.Contains(inputStr);
		}

		/// <summary>
		/// Accepts "optional" and "prohibited" but not "required". Compare IsAttrUseAttr.
		/// </summary>
		public static bool IsUseAttr(string inputStr)
		{
			return inputStr != null && _dicUseAttr.Contains(inputStr);
		}

		/// <summary>
		/// Exact, case-sensitive match against the five show values, so "Embed" returns false.
		/// </summary>
		public static bool IsShowAttr(string inputStr)
		{
			return inputStr != null && _dicShowAttr.Contains(inputStr);
		}

		/// <summary>
		/// Exact match on the four actuate values. Case matters: "onload" fails, while "onLoad"
		/// passes.
		/// </summary>
		public static bool IsActuateAttr(string inputStr)
		{
			return inputStr != null && _dicActuateAttr.Contains(inputStr);
		}

		/// <summary>
		/// Accepts only "qualified" or "unqualified".
		/// </summary>
		public static bool IsFormAttr(string inputStr)
		{
			return inputStr != null && _dicFormAttr.Contains(inputStr);
		}

		/// <summary>
		/// Accepts "#all" on its own, or a whitespace-separated list in which every token is
		/// extension, restriction or substitution. For example, "restriction substitution" is true
		/// and "#all extension" is false.
		/// </summary>
		public static bool IsBlockAttr(string inputStr)
		{
			if (inputStr == null)
			{
				return false;
			}
			// "#all" is checked against the whole string, so a padded form such as " #all" goes
			// through the split and fails on its tokens.
			if (!_dicak.Contains(inputStr))
			{
				// The split runs on space, tab, LF, CR and form feed, so "extension restriction"
				// gives two tokens. An empty string, or two
				// separators in a row, produces an empty token, which fails.
				string[] array = inputStr.Split(new char[] { ' ', '\t', '\n', '\r', '\f' });
				foreach (string item in array)
				{
					// Tokens are only tested for membership, so repeats pass: "extension
					// extension" returns true.
					if (!_dicBlockAttr.Contains(item))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Works like IsBlockAttr, but only extension and restriction are valid list tokens. For
		/// example, "extension substitution" returns false.
		/// </summary>
		public static bool IsFinalAttr(string inputStr)
		{
			if (inputStr == null)
			{
				return false;
			}
			if (!_dicf.Contains(inputStr))
			{
				// Splits on the same characters as IsBlockAttr, so an empty input returns false.
				string[] array = inputStr.Split(new char[] { ' ', '\t', '\n', '\r', '\f' });
				foreach (string item in array)
				{
					if (!_dicFinalAttr.Contains(item))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Unlike IsUseAttr, this also accepts "required".
		/// </summary>
		public static bool IsAttrUseAttr(string inputStr)
		{
			return inputStr != null && _dicAttrUseAttr.Contains(inputStr);
		}

		/// <summary>
		/// The slot selects one linkbase's arcrole set (1 presentation up to 6 footnote; 0 is
		/// empty). A null input returns false before indexing, but a non-null input with a slot
		/// outside 0 to 6 throws IndexOutOfRangeException.
		/// </summary>
		public static bool IsArcrole(string inputStr, short paramShort)
		{
			return inputStr != null && _dicArcrole[paramShort].Contains(inputStr);
		}

		/// <summary>
		/// Tries slots 1 to 6 in order and stops at the first hit. For example, the fact-footnote
		/// arcrole is found only at slot 6.
		/// </summary>
		public static bool IsArcrole(string inputStr)
		{
			for (short slot = 1; slot <= 6; slot++)
			{
				if (IsArcrole(inputStr, slot))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The slot indexes _dicRole the same way IsArcrole(string, short) indexes _dicArcrole. A
		/// null input returns false without reading the slot.
		/// </summary>
		public static bool IsRole(string inputStr, short paramShort)
		{
			return inputStr != null && _dicRole[paramShort].Contains(inputStr);
		}

		/// <summary>
		/// Checks slots 1 to 6 in turn. In practice only the label, reference and footnote roles
		/// can match, because the other three sets are empty.
		/// </summary>
		public static bool IsRole(string inputStr)
		{
			for (short slot = 1; slot <= 6; slot++)
			{
				if (IsRole(inputStr, slot))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same literal pattern as the namespace predicates, for the standard extended link role.
		/// </summary>
		public static bool IsXLinkRole(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/role/link" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/role/link".Length && _dicXLinkRole.Contains(inputStr));
		}

		/// <summary>
		/// Tests the bare local name against the numeric item types. A null input or an unlisted
		/// name returns false.
		/// </summary>
		public static bool IsNumericType(string inputStr)
		{
			return inputStr != null && _dicNumericType.Contains(inputStr);
		}

		/// <summary>
		/// The two type sets share no names, so at most one of IsNumericType and IsNonNumericType
		/// returns true for a given name.
		/// </summary>
		public static bool IsNonNumericType(string inputStr)
		{
			return inputStr != null && _dicNonNumericType.Contains(inputStr);
		}

		/// <summary>
		/// Checks only that the length is 3. Both "USD" and "a1!" pass, and neither the letters nor
		/// their case is checked.
		/// </summary>
		public static bool IsISO4217CurrencyCode(string inputStr)
		{
			return inputStr != null && inputStr.Length == 3;
		}

		/// <summary>
		/// Tests whether a local name is one of the XML Schema components in
		/// _dicSupportedSchemaComponentLocalName.
		/// </summary>
		public static bool IsSupportedSchemaComponentLocalName(string inputStr)
		{
			return inputStr != null && _dicSupportedSchemaComponentLocalName.Contains(inputStr);
		}

		/// <summary>
		/// Literal pattern for the "prohibited" value, case-sensitive.
		/// </summary>
		public static bool IsUseProhibited(string inputStr)
		{
			return inputStr == "prohibited" || (inputStr != null && inputStr.Length == "prohibited".Length && _dicUseProhibited.Contains(inputStr));
		}

		/// <summary>
		/// Literal pattern for "optional". Together with IsUseProhibited, this covers both values
		/// in _dicUseAttr.
		/// </summary>
		public static bool IsUseOptional(string inputStr)
		{
			return inputStr == "optional" || (inputStr != null && inputStr.Length == "optional".Length && _dicUseOptional.Contains(inputStr));
		}

		/// <summary>
		/// Matches only "instant".
		/// </summary>
		public static bool IsPeriodInstant(string inputStr)
		{
			return inputStr == "instant" || (inputStr != null && inputStr.Length == "instant".Length && _dicPeriodInstant.Contains(inputStr));
		}

		/// <summary>
		/// Matches only "duration". Any other period type, including "Duration", returns false.
		/// </summary>
		public static bool IsPeriodDulation(string inputStr)
		{
			return inputStr == "duration" || (inputStr != null && inputStr.Length == "duration".Length && _dicPeriodDulation.Contains(inputStr));
		}

		/// <summary>
		/// Literal pattern for the parent-child arcrole. The same URI is also in _dicArcrole slot
		/// 1.
		/// </summary>
		public static bool IsArcroleParentChild(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/arcrole/parent-child" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/arcrole/parent-child".Length && _dicArcroleParentChild.Contains(inputStr));
		}

		/// <summary>
		/// Literal pattern for the summation-item arcrole, which is also in slot 2.
		/// </summary>
		public static bool IsArcroleSummationItem(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/arcrole/summation-item" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/arcrole/summation-item".Length && _dicArcroleSummationItem.Contains(inputStr));
		}

		/// <summary>
		/// This arcrole and the three below are all in _dicArcrole slot 3; each predicate here
		/// accepts only its own one.
		/// </summary>
		public static bool IsArcroleGeneralSpecial(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/arcrole/general-special" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/arcrole/general-special".Length && _dicArcroleGeneralSpecial.Contains(inputStr));
		}

		public static bool IsArcroleEssenceAlias(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/arcrole/essence-alias" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/arcrole/essence-alias".Length && _dicArcroleEssenceAlias.Contains(inputStr));
		}

		public static bool IsArcroleSimilarTuples(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/arcrole/similar-tuples" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/arcrole/similar-tuples".Length && _dicArcroleSimilarTuples.Contains(inputStr));
		}

		public static bool IsArcroleRequiresElement(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/arcrole/requires-element" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/arcrole/requires-element".Length && _dicArcroleRequiresElement.Contains(inputStr));
		}

		/// <summary>
		/// Tests an element's local name. The namespace is not checked, so a presentationLink
		/// element in any namespace passes.
		/// </summary>
		public static bool IsLocalNamePresentationLink(string inputStr)
		{
			return inputStr == "presentationLink" || (inputStr != null && inputStr.Length == "presentationLink".Length && _dicLocalNamePresentationLink.Contains(inputStr));
		}

		public static bool IsLocalNameCalculationLink(string inputStr)
		{
			return inputStr == "calculationLink" || (inputStr != null && inputStr.Length == "calculationLink".Length && _dicLocalNameCalculationLink.Contains(inputStr));
		}

		public static bool IsLocalNameDefinitionLink(string inputStr)
		{
			return inputStr == "definitionLink" || (inputStr != null && inputStr.Length == "definitionLink".Length && _dicLocalNameDefinitionLink.Contains(inputStr));
		}

		/// <summary>
		/// Like the other local-name tests, this is case-sensitive: "LabelLink" returns false.
		/// </summary>
		public static bool IsLocalNameLabelLink(string inputStr)
		{
			return inputStr == "labelLink" || (inputStr != null && inputStr.Length == "labelLink".Length && _dicLocalNameLabelLink.Contains(inputStr));
		}

		public static bool IsLocalNameReferenceLink(string inputStr)
		{
			return inputStr == "referenceLink" || (inputStr != null && inputStr.Length == "referenceLink".Length && _dicLocalNameReferenceLink.Contains(inputStr));
		}

		public static bool IsLocalNameFootnoteLink(string inputStr)
		{
			return inputStr == "footnoteLink" || (inputStr != null && inputStr.Length == "footnoteLink".Length && _dicLocalNameFootnoteLink.Contains(inputStr));
		}

		public static bool IsLocalNameCustomLink(string inputStr)
		{
			// "link" marks a custom extended link here. The generic link element of other
			// namespaces has the same local name and also passes.
			return inputStr == "link" || (inputStr != null && inputStr.Length == "link".Length && _dicLocalNameCustomLink.Contains(inputStr));
		}

		/// <summary>
		/// Tests linkbaseRef role URIs. There is one predicate for each of five linkbase kinds, and
		/// none for footnotes.
		/// </summary>
		public static bool IsLinkbaseRefPresentationLink(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/role/presentationLinkbaseRef" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/role/presentationLinkbaseRef".Length && _dicLinkbaseRefPresentationLink.Contains(inputStr));
		}

		public static bool IsLinkbaseRefCalculationLink(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/role/calculationLinkbaseRef" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/role/calculationLinkbaseRef".Length && _dicLinkbaseRefCalculationLink.Contains(inputStr));
		}

		public static bool IsLinkbaseRefDefinitionLink(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/role/definitionLinkbaseRef" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/role/definitionLinkbaseRef".Length && _dicLinkbaseRefDefinitionLink.Contains(inputStr));
		}

		public static bool IsLinkbaseRefLabelLink(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/role/labelLinkbaseRef" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/role/labelLinkbaseRef".Length && _dicLinkbaseRefLabelLink.Contains(inputStr));
		}

		public static bool IsLinkbaseRefReferenceLink(string inputStr)
		{
			return inputStr == "http://www.xbrl.org/2003/role/referenceLinkbaseRef" || (inputStr != null && inputStr.Length == "http://www.xbrl.org/2003/role/referenceLinkbaseRef".Length && _dicLinkbaseRefReferenceLink.Contains(inputStr));
		}

		/// <summary>
		/// True only for the instance, linkbase, XBRL XLink and W3C XLink namespaces.
		/// </summary>
		public static bool IsXbrlStdNsURI(string inputStr)
		{
			return inputStr != null && _dicXbrlStdNsURI.Contains(inputStr);
		}

		/// <summary>
		/// Covers everything IsXbrlStdNsURI accepts, plus the ref, dimension and formula
		/// namespaces.
		/// </summary>
		public static bool IsXbrlIgnorableNsURI(string inputStr)
		{
			return inputStr != null && _dicXbrlIgnorableNsURI.Contains(inputStr);
		}

		/// <summary>
		/// Matches schema locations exactly, so a local copy or a differently spelled URL of the
		/// same schema returns false.
		/// </summary>
		public static bool IsXbrlIgnorableSysId(string inputStr)
		{
			return inputStr != null && _dicXbrlIgnorableSysId.Contains(inputStr);
		}

		/// <summary>
		/// True only for URIs copied from XbrlConst.SKIP_SCHEMA_URIS. The old list has its own
		/// predicate below.
		/// </summary>
		public static bool IsSkipSchemaUri(string inputStr)
		{
			return inputStr != null && _dicSkipSchemaUri.Contains(inputStr);
		}

		public static bool IsSkipSchemaUriOld(string inputStr)
		{
			return inputStr != null && _dicSkipSchemaUriOld.Contains(inputStr);
		}

		public static string GetDefaultSystemId(string inputStr)
		{
			string systemId = null;
			if (inputStr != null)
			{
				_dicDefaultSystemId.TryGetValue(inputStr, out systemId);
				// An unknown key leaves systemId null, which triggers the derived location. The
				// derived value is not cached.
				if (systemId == null)
				{
					return inputStr.EndsWith("/") ? (inputStr + "schema.xsd") : (inputStr + ".xsd");
				}
			}
			// Reached with the mapped value for a known key, or with null when the input was null.
			return systemId;
		}

		/// <summary>
		/// Literal pattern for "xmlns". Unlike IsPhPrefix, "xmlnsx" and "XMLNS" both return false.
		/// </summary>
		public static bool IsXmlns(string inputStr)
		{
			return inputStr == "xmlns" || (inputStr != null && inputStr.Length == "xmlns".Length && _dicXmlns.Contains(inputStr));
		}

		/// <summary>
		/// The slot selects a prefix table (1 to 3, differing in which namespace gets the empty
		/// prefix). For example, slot 2 maps the XML Schema URI to the empty prefix and the
		/// instance URI to "xbrli".
		/// </summary>
		public static string GetDefaultPrefix(short paramShort, string inputStr)
		{
			Dictionary<string, string> dictionary = _dicDefaultPrefix[paramShort];
			// Slot 0 holds no table, so it returns null for every input, whereas a slot above 3
			// throws IndexOutOfRangeException.
			if (dictionary != null)
			{
				// The dictionary indexer throws KeyNotFoundException for an unlisted namespace and
				// ArgumentNullException for null, so callers get no null fallback here.
				return dictionary[inputStr];
			}
			return null;
		}
	}
}
