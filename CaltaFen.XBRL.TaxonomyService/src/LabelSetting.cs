/*
 * Holds the standard XBRL label and link role URIs. The Default fields are static and can be
 * reassigned at runtime, unlike the constant.
 */
using System;

namespace CaltaFen.XBRL.TaxonomyService
{
    [Serializable]
    public static class LabelSetting
    {
            public const string LableRole = "http://www.xbrl.org/2003/role/label";

            public static string DefaultLabelRole = "http://www.xbrl.org/2003/role/label";
            public static string DefaultLinkRole = "http://www.xbrl.org/2003/role/link";
    }
}
