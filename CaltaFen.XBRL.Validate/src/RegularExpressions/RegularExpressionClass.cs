namespace CaltaFen.XBRL.Validate.RegularExpressions
{
    /// <summary>
    /// 规则表达式
    /// @date 2014-05-04 15:54:36
    /// </summary>
    public class RegularExpressionClass
    {
        /// <summary>
        /// 大驼峰式命名
        /// companyCode      =>自检通过
        /// company_code  =>自检通过
        /// company_Code  =>自检不通过
        /// Company_code  =>自检不通过
        /// CompanyCode    =>自检不通过
        /// </summary>
        public const string BigCamelCase = @"^(?!.{0,7}$)(?!.{26,}$)(?<![a-zA-Z0-9])[a-z]+(([A-Z]|_[a-z])[a-z0-9\-]+)?$";

        /// <summary>
        /// 小驼峰式命名
        /// </summary>
        public const string SmallCamelCase = @"((^|(?<=[^A-Za-z]))[!]?[A-Z][a-z/]+(?:[A-Z][a-z/]+)+)";


        /// <summary>
        /// Matches a single word that starts with a capital letter, such as "Revenue" or "Q4".
        /// </summary>
        public const string FirstWord = @"^[A-Z][a-z0-9]*$";

        /// <summary>
        /// 以大写字母区分单词
        /// </summary>
        public const string SplitWord = @"(?<!^)(?=[A-Z])";

        /// <summary>
        /// 数字
        /// </summary>
        public const string OnlyNum = @"[0-9]+";

        /// <summary>
        /// 时间格式
        /// </summary>
        public const string DateTime = @"^(\d{4})-(0\d{1}|1[0-2])-(0\d{1}|[12]\d{1}|3[01])$";

        /// <summary>
        /// Same date check with no separators, for example "20150211". Months 00 and 13 are
        /// rejected, but day 31 is accepted for every month.
        /// </summary>
        public const string DateTimeWinthoutSplit = @"^(\d{4})(0\d{1}|1[0-2])(0\d{1}|[12]\d{1}|3[01])$";
    }
}
