/*
 * Checks the instance file name against the pattern name-number-date. The part before the first
 * '.' must split on '-' into exactly three parts. The second part must hold at least one digit,
 * and the third must be eight digits in year, month, day order. A date that fits the pattern is
 * then parsed, and either failure adds one message and returns false at once.
 */
using System;
using System.Linq;
using CaltaFen.XBRL.Validate.Interface;
using System.Text.RegularExpressions;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    class No5_26 : IValidate
    {
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            string filename = validateCase.Instance.File.FileName;
            Msg = new ValidateMsg();
            // This digit pattern is not anchored, so it matches any part that contains a digit
            // anywhere.
            Regex blank = new Regex("[0-9]+");
            Regex blankTime = new Regex(@"^(\d{4})(0\d{1}|1[0-2])(0\d{1}|[12]\d{1}|3[01])$");
            string baseName = filename.Split(new[] { '.' })[0];
            string[] nameParts = baseName.Split(new char[] { '-' });
            // Requiring exactly three parts means the name part cannot itself contain '-'. The
            // date pattern accepts a month or day of 00, which the parse below rejects.
            if (nameParts.Count() != 3 || !(blank.IsMatch(nameParts[1])) || !(blankTime.IsMatch(nameParts[2])))
            {
                
                Msg.Add("实例文档文件名称：" + filename + "不符合命名规范。" + string.Format("{0}{1}", "``", filename));
                
                return false;
            }
            string dateText="";
            DateTime resTime;
            dateText = string.Format("{0}-{1}-{2}", nameParts[2].Substring(0, 4), nameParts[2].Substring(4, 2),
                              nameParts[2].Substring(6, 2));
            if (!DateTime.TryParse(dateText, out resTime))
            {
                Msg.Add("实例文档文件名称：" + filename + "中日期部分" + nameParts[2] + "不是合法日期。" + string.Format("{0}{1}", "``", filename));
                return false;
            }
            return true;
        }
        /// <summary>
        /// 验证定义
        /// </summary>

        public string Define
        {
            get
            {
                return "实例文档的命名格式为{企业法定中文名称}-{工商行政管理注册号}-{日期}.{文件后缀}。文件名称各组成部分之间以英文字符集中的中划线连接。";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "5.26"; }
        }
        #endregion
    }
}
