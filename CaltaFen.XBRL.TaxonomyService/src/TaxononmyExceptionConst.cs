/*
 * Holds message texts for taxonomy validation errors as public static string fields. Most are
 * fixed text; NAMESPACE_NOT_PERMITTED, INVALID_PRECISION_ATTRIBUTE_VALUE and CAN_NOT_BE_ITEM carry
 * string.Format placeholders, which fit TaxIllegalException's (formatStr, params details)
 * constructor, whose Message formats the details into the text. The plain ones fit its
 * single-string constructor, whose Message returns that text as it is.
 */
namespace CaltaFen.XBRL.TaxonomyService
{
    public class TaxononmyExceptionConst
    {
        /// <summary>
        /// The constructor does nothing; every field is static and read through the class name.
        /// </summary>
        public TaxononmyExceptionConst() { }

        public static string INVALID_USED_ON_ELEMENT_VALUE = "invalid used on element value";

        public static string INVALID_PROCESS_CONTENTS_ATTRIBUTE_VALUE = "invalid process contents attribute value";

        public static string ARCROLE_ATTRIBUTE_VALUE_NOT_SUITABLE = "arcrole attribute value not suitable";

        public static string INVALID_ARCROLE_ATTRIBUTE_VALUE = "invalid arcrole attribute value";

        public static string INVALID_ACTUATE_ATTRIBUTE_VALUE = "invalid actuate attribute value";

        public static string INVALID_SHOW_ATTRIBUTE_VALUE = "invalid show attribute value";

        public static string INVALID_USE_ATTRIBUTE_VALUE = "invalid use attribute value";

        public static string INVALID_ORDER_ATTRIBUTE_VALUE = "invalid order attribute value";

        public static string INVALID_CYCLES_ALLOWED_ATTRIBUTE_VALUE = "invalid cycles allowed attribute value";

        public static string INVALID_FORM_ATTRIBUTE_VALUE = "invalid form attribute value";

        public static string WEIGHT_ATTRIBUTE_VALUE_MUST_NOT_BE_ZERO = "weight attribute value must not be zero";

        public static string INVALID_PERIOD_TYPE_ATTRIBUTE_VALUE = "invalid period type attribute value";

        public static string INVALID_BALANCE_ATTRIBUTE_VALUE = "invalid balance attribute value";

        /// <summary>
        /// {0} takes the first detail: details ("abc") give "namespace not permitted: abc".
        /// </summary>
        public static string NAMESPACE_NOT_PERMITTED = "namespace not permitted: {0}";

        public static string ROLE_ATTRIBUTE_VALUE_NOT_SUITABLE = "role attribute value not suitable";

        public static string DENOMINATOR_MUST_NOT_BE_ZERO = "denominator must not be zero";

        /// <summary>
        /// {0} and {1} take namespace then name; with only one detail, string.Format throws
        /// FormatException when Message is read.
        /// </summary>
        public static string INVALID_PRECISION_ATTRIBUTE_VALUE = "invalid precision attribute value: ns-{0}, name-{1}";

        /// <summary>
        /// Details ("ns1", "Sales") give "can not be item: ns-ns1, name-Sales".
        /// </summary>
        public static string CAN_NOT_BE_ITEM = "can not be item: ns-{0}, name-{1}";

        public static string INVALID_DECIMALS_ATTRIBUTE_VALUE = "invalid decimals attribute value";

        public static string INVALID_MIN_COOURS_ATTRIBUTE_VALUE = "invalid min coours attribute value";

        public static string INVALID_MAX_COOURS_ATTRIBUTE_VALUE = "invalid max coours attribute value";

        public static string MIN_COOURS_ATTRIBUTE_VALUE_FOR_ALL_MUST_BE_ZERO_OR_ONE = "min coours attribute value for all must be zero or one";

        public static string MAX_COOURS_ATTRIBUTE_VALUE_FOR_ALL_MUST_BE_ONE = "max coours attribute value for all must be one";

        public static string NO_ROLE_DECLARATION = "no role declaration";

        public static string ROLE_IS_NOT_FOR_LABEL_RESOURCE = "role is not for label resource";

        public static string INVALID_LINK_TYPE = "invalid link type";

        public static string PREFIX_NOT_PERMITTED = "prefix not permitted";

        public static string XLINK_ROLE_ATTRIBUTE_VALUE_NOT_SUITABLE = "xlink role attribute value not suitable";

        public static string INVALID_BLOCK_ATTRIBUTE_VALUE = "invalid block attribute value";

        public static string INVALID_FINAL_ATTRIBUTE_VALUE = "invalid final attribute value";

        public static string INVALID_ROLE_ATTRIBUTE_VALUE = "invalid role attribute value";

        public static string INVALID_XLINK_ROLE_ATTRIBUTE_VALUE = "invalid xlink role attribute value";

        public static string NAMESPACE_OR_LOCAL_NAME_NOT_PERMITTED_FOR_ATTR = "namespace or local name not permitted for attr";

        public static string NAMESPACE_OR_LOCAL_NAME_NOT_PERMITTED_FOR_ELEM_VALUE = "namespace or local name not permitted for elem value";

        public static string INVALID_INSTANCE_ELEMENT_TYPE = "invalid instance element type";

        public static string INVALID_NAME_FOR_USER_XLINK_DECL = "invalid name for user xlink decl";
    }
}
