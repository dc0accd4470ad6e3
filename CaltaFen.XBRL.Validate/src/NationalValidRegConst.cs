using System.Text.RegularExpressions;

namespace CaltaFen.XBRL.Validate
{
    public class NationalValidRegConst
    {
        /// <summary>
        /// Allowed label characters: letters, digits, parentheses, comma, hyphen, whitespace,
        /// square brackets and slash.
        /// </summary>
        private const string RegLabelValidCharEnStr = @"[a-zA-Z0-9\(\),\-\s\[\]\/]";
        private const string RegLabelValidCharZhStr = @"[\u4e00-\u9fa5a-zA-Z0-9\(\),\-\s\[\]\/]";
        /// <summary>
        /// In these verbatim strings "" is one double quote; the English invalid set also lists the
        /// CJK range, so any Chinese character in an English label matches.
        /// </summary>
        private const string RegLabelInValidCharEnStr = @"[\u4e00-\u9fa5\?\|<>\:\*\+\"";\=\.&!@#\{\}]";
        private const string RegLabelInValidCharZhStr = @"[\?\|<>\:\*\+\"";\=\.&!@#\{\}]";

        private const string RegElementNameValidCharStrEn = @"[a-zA-Z0-9_]";
        private const string RegElementNameValidCharStrZh = @"[\u4e00-\u9fa5a-zA-Z0-9_]";
        /// <summary>
        /// A negated class: it matches any character outside letters, digits and underscore, e.g.
        /// the hyphen in "Cash-Flow".
        /// </summary>
        private const string RegElementNameInValidCharStrEn = @"[^a-zA-Z0-9_]";
        private const string RegElementNameInValidCharStrZh = @"[^\u4e00-\u9fa5a-zA-Z0-9_]";

        private static Regex _regElementNameValidCharEn;

        public static Regex RegElementNameValidCharEn
        {
            // Each regex is created on first use and then kept; two threads reading at once may
            // each build one, the last assignment is kept, and both objects behave the same.
            get { return _regElementNameValidCharEn ?? (_regElementNameValidCharEn = new Regex(RegElementNameValidCharStrEn)); }
        }

        private static Regex _regElementNameValidCharZh;

        public static Regex RegElementNameValidCharZh
        {
            get { return _regElementNameValidCharZh ?? (_regElementNameValidCharZh = new Regex(RegElementNameValidCharStrZh)); }
        }
        private static Regex _regElementNameInValidCharEn;

        public static Regex RegElementNameInValidCharEn
        {
            get { return _regElementNameInValidCharEn ?? (_regElementNameInValidCharEn = new Regex(RegElementNameInValidCharStrEn)); }
        }

        private static Regex _regElementNameInValidCharZh;

        public static Regex RegElementNameInValidCharZh
        {
            get { return _regElementNameInValidCharZh ?? (_regElementNameInValidCharZh = new Regex(RegElementNameInValidCharStrZh)); }
        }

        private static Regex _regLabelValidCharEn;

        public static Regex RegLabelValidCharEn
        {
            get { return _regLabelValidCharEn ?? (_regLabelValidCharEn = new Regex(RegLabelValidCharEnStr)); }
        }

        private static Regex _regLabelValidCharZh;

        public static Regex RegLabelValidCharZh
        {
            get { return _regLabelValidCharZh ?? (_regLabelValidCharZh = new Regex(RegLabelValidCharZhStr)); }
        }

        private static Regex _regLabelInValidCharEn;

        public static Regex RegLabelInValidCharEn
        {
            get { return _regLabelInValidCharEn ?? (_regLabelInValidCharEn = new Regex(RegLabelInValidCharEnStr)); }
        }

        private static Regex _regLabelInValidCharZh;

        public static Regex RegLabelInValidCharZh
        {
            get { return _regLabelInValidCharZh ?? (_regLabelInValidCharZh = new Regex(RegLabelInValidCharZhStr)); }
        }
    }
}
