namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
    /// Language and role that Element.Text reads its label in.
    /// </summary>
    public static class LabelSetting
    {
        public const string StandardRole = "http://www.xbrl.org/2003/role/label";

        /// <summary>
        /// xml:lang of the labels Element.Text returns, e.g. "zh" or "en". A label whose language
        /// starts with it matches ("zh" matches "zh-CN").
        /// </summary>
        public static string DefaultLang = "zh";
    }
}
