/*
 * Checks that the DTS entry schema file name has the form name-number-date.ext, and that the date
 * part is a real calendar day. The first check that fails adds one message and returns false, so
 * at most one message is produced.
 */
using System;
using System.Text.RegularExpressions;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 企业扩展分类标准模式文件的命名格式
    /// 为｛企业法定中文名称｝-｛工商行政管理注册号｝-｛日期｝.｛文件后缀｝。
    /// 日期部分使用表示年月日的8位阿拉伯数字，年月日之间均不添加任何分隔符，但需要保留起始的0。
    /// 例如，中国农业银行股份有限公司的扩展分类标准模式文件名称可以定义为“中国农业银行股份有限公司-100000000033709-20100401.xsd”，
    /// 其中的“-20100401”为该企业的扩展分类标准模式文件生成日期部分。
    /// </summary>
    public class No3_13 : IValidate
    {
        private DTS _currentDts;

        /// <summary>
        /// 验证错误结果
        /// </summary>
        public ValidateMsg Msg { get; set; }

        /// <summary>
        /// 验证指定分类标准中可能存在的错误
        /// </summary>
        /// <param name="validateCase">需要验证的分类标准</param>
        /// <returns></returns>
        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;

            Msg = new ValidateMsg();
            // The pattern is unanchored, so keys[1] passes as long as it contains at least one
            // digit somewhere.
            var regex=new Regex("[0-9]+");
            // The month and day bounds are loose: month 00–12 and day 00–31 both pass, so
            // "20130230" or "20130001" get through here and are caught by the parse step below.
            var dateRegex = new Regex("^(\\d{4})(0\\d{1}|1[0-2])(0\\d{1}|[12]\\d{1}|3[01])$");
            // Everything after the first '.' is dropped, so a name with extra dots keeps only its
            // first piece.
            var fileNameWithoutExtension = _currentDts.FileManager.PointFile.FileName.Split('.')[0];
            // A hyphen inside the name part yields more than three pieces, which fails the length
            // check.
            var keys = fileNameWithoutExtension.Split('-');

            if (keys.Length != 3 || !regex.IsMatch(keys[1]) || !dateRegex.IsMatch(keys[2]))
            {
                Msg.Add("模式文件名称：" + _currentDts.FileManager.PointFile.FileName + "不符合命名规范。" +
                    string.Format("{0}{1}", "``", _currentDts.FileManager.PointFile.FileName));
                return false;
            }
            DateTime date;
            // Rebuilds a yyyy-MM-dd string from the eight digits; "20130230" becomes "2013-02-30",
            // which TryParse rejects, giving the second message.
            var dateString = String.Format("{0}-{1}-{2}",keys[2].Substring(0,4),keys[2].Substring(4,2),keys[2].Substring(6,2));
            if (!DateTime.TryParse(dateString, out date))
            {
                Msg.Add("模式文件名称：" + _currentDts.FileManager.PointFile.FileName + "中日期部分" + keys[2] + "不是合法日期。" +
                        string.Format("{0}{1}", "``", _currentDts.FileManager.PointFile.FileName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 标准对应的验证规则
        /// </summary>
        public string Define
        {
            get { return "企业扩展分类标准模式文件的命名格式为{企业法定中文名称}-{工商行政管理注册号}-{日期}.{文件后缀}。"; }
        }

        /// <summary>
        /// 标准对应验证规则的Id
        /// </summary>
        public string ValidateId
        {
            get { return "3.13"; }
        }
    }
}
