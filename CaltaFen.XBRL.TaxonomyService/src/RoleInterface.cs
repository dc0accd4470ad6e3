using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// xlink:type
    /// </summary>
    public enum XlinkTypeEnum
    {
        /// <summary>
        /// Member names are spelled exactly like the xlink:type attribute values, so a member's
        /// name text equals the attribute text.
        /// </summary>
        simple,
        extended,
        locator,
        arc,
        resource,
        title
    }

    /// <summary>
    /// xlink:show
    /// </summary>
    public enum XlinkShowEnum
    {
        /// <summary>
        /// The @ prefix lets the C# keyword serve as a name; the member's name text is still "new",
        /// matching the xlink:show value.
        /// </summary>
        @new,
        replace,
        embed,
        other,
        none,
    }

    /// <summary>
    /// xlink:actuate
    /// </summary>
    public enum XlinkActuateEnum
    {
        /// <summary>
        /// Names are spelled like the xlink:actuate values. "none" is a member like the others, so
        /// code cannot tell a missing attribute from an explicit one by this value alone.
        /// </summary>
        onLoad,
        onRequest,
        other,
        none,
    }

    /// <summary>
    /// cc_None comes first, so it is the default value of an unset field of this type.
    /// </summary>
    public enum ComplexContentType
    {
        cc_None,
        cc_SimpleContent,
        cc_ComplexContent
    }

    /// <summary>
    /// Members take implicit values 0, 1 and 2 in order. A field left unset therefore reads as
    /// instant, and inserting a member shifts the numbers of every member after it.
    /// </summary>
    public enum PeriodTypeEnum
    {
        instant,
        duration,
        forever,
        // Spellings used by 030, 032 and 036.
        Instant = instant,
        PeriodInstant = instant,
        Duration = duration,
        During = duration,
        PeriodDatation = duration,
        Forever = forever
    }

    /// <summary>
    /// Holds only two states, so any other use value has no member here.
    /// </summary>
    public enum UseEnum
    {
        optional,
        prohibited
    }

    /// <summary>
    /// 類型
    /// </summary>
    public enum ElmDataType
    {
        /// <summary>
        /// Values are implicit, starting at 0 for dt_String. Any stored numeric value depends on
        /// this order, so new members belong at the end.
        /// </summary>
        dt_String,
        dt_Int,
        dt_Doublle,
        /// <summary>
        /// 有時間類型
        /// </summary>
        dt_DateTime,
        dt_Bool,
        dt_Blob,
        // Spellings used by 032 and 036: every decimal kind is dt_Doublle, a date dt_DateTime.
        DataCash = dt_Doublle,
        DataPercent = dt_Doublle,
        @decimal = dt_Doublle,
        @double = dt_Doublle,
        num = dt_Doublle,
        Num = dt_Doublle,
        num_percentItemType = dt_Doublle,
        Date = dt_DateTime
    }

    public enum FacetType
    {
        /// <summary>
        /// A minExclusive is a lower bound on the allowable range of values
        /// for a simple type whose datatype is any number datatype, time datatype, or
        /// userdefined datatype based on either of the above. 
        /// </summary>
        ft_MIN_EXCLUSIVE,
        /// <summary>
        /// A  minInclusive is a lower bound on the allowable range of values
        /// for a simple type whose datatype is any number datatype, time datatype, or
        /// userdefined datatype based on either of the above. 
        /// </summary>
        ft_MIN_INCLUSIVE,
        /// <summary>
        /// A maxExclusive is an upper bound on the allowable range of values
        /// for a simple type whose datatype is any number datatype, time datatype, or
        /// userdefined datatype based on either of the above. 
        /// </summary>
        ft_MAX_EXCLUSIVE,
        /// <summary>
        /// A  maxInclusive is an upper bound on the allowable range of values
        /// for a simple type whose datatype is any number datatype, time datatype, or
        /// userdefined datatype based on either of the above. 
        /// </summary>
        ft_MAX_INCLUSIVE,
        /// <summary>
        /// A TotalDigits is a constraint on the allowable total number of digits
        /// for values for a simple type whose datatype is a decimal datatype or has an
        /// ancestor in the derivation hierarchy whose datatype is decimal. 
        /// </summary>
        ft_TOTAL_DIGITS,
        /// <summary>
        /// A fractionDigits is a constraint on the allowable number of digits to the 
        /// right of the decimal point for values for a simple type whose datatype is 
        /// any number datatype or has an ancestor in the derivation hierarchy whose
        /// datatype is any number datatype. 
        /// </summary>
        ft_FRACTION_DIGITS,
        /// <summary>
        /// A length specifies an exact length in characters or octets as per the
        /// types in the table below.
        /// </summary>
        ft_LENGTH,
        /// <summary>
        /// A maxLength specifies a nonnegative integer, which means the maximum length
        /// of a value, in characters or list items or octets, as per the types in the
        /// table below. 
        /// </summary>
        ft_MAX_LENGTH,
        /// <summary>
        /// A minLength specifies a nonnegative integer, which means the minimum length
        /// of a value, in characters or list items or octets, as per the types in the
        /// table below. 
        /// </summary>
        ft_MIN_LENGTH,
        /// <summary>
        /// a white space handling parameter that indicates whether the value can contain white space characters. 
        /// Its value must be one of preserve, replace or collapse. 
        /// </summary>
        ft_WHITE_SPACE,
        /// <summary>
        /// A pattern constrains the value space of a simple type to those strings that comply with the
        /// pattern. 
        /// </summary>
        ft_PATTERN,
        /// <summary>
        /// Like ft_PATTERN, this facet may appear many times on one type, unlike the bound and
        /// length facets above.
        /// </summary>
        ft_ENUMERATION
    }

    /// <summary>
    /// Values include the "link:" prefix, so a name compared against them must carry that same
    /// prefix text.
    /// </summary>
    [Serializable]
    public static class RoleTypeConst
    {
        /// <summary>
        /// Element used to represent presentationLink
        /// </summary>
        public const string PresentationLink = "link:presentationLink";

        /// <summary>
        /// Element used to represent calculationLink.
        /// Act as the container for all of the XBRL data that describes all of the calculation relationships being made in order to check the calculations made by taxonomies.
        /// </summary>
        public const string CalculationLink = "link:calculationLink";

        /// <summary>
        /// Element used to represent definitionLink
        /// </summary>
        public const string DefinitionLink = "link:definitionLink";

        /// <summary>
        /// Element used to represent labelLink
        /// </summary>
        public const string LabelLink = "link:labelLink";

        /// <summary>
        /// Element used to represent referenceLink
        /// </summary>
        public const string ReferenceLink = "link:referenceLink";

        /// <summary>
        /// Element used to represent labes
        /// </summary>
        public const string Label = "link:label";

        /// <summary>
        /// Element used to represent reference
        /// </summary>
        public const string Reference = "link:reference";
    }
}
