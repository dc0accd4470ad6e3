/*
 * Holds three static string-to-int maps that are shared process-wide and stay null until something
 * assigns them.
 */
using System.Collections.Generic;
using xb= CaltaFen.XBRL.TaxonomyService;

internal class TaxonomyConfigReader
{
    internal static Dictionary<string, int> FirstMap;
    internal static Dictionary<string, int> SecondMap;
    internal static Dictionary<string, int> ThirdMap;
}
