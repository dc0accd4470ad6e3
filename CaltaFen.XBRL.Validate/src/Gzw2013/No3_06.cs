/*
 * Checks that the instance file name has the form name-code-date. There must be exactly three
 * hyphen-separated parts before the first dot, a ten-character code containing at least one digit,
 * and an eight-digit yyyyMMdd date that exists on the calendar. The first failure adds one message
 * and returns false.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    /// <summary>
    /// 企业实例文档
    /// </summary>
    [XbrlValidate("GZW2013", ValidateType.vt_Ins)]
    class No3_06 : IValidate
    {
        public string Define
        {
            get
            {
                return "实例文档的命名格式为{企业法定中文名称}-{组织机构代码}-{日期}.{文件后缀}。文件名称各组成部分之间以英文字符集中的中划线连接。";
            }
        }

        public string ValidateId
        {
            get { return "3.06"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            string fileName = validateCase.Instance.File.FileName;
            Msg = new ValidateMsg(ValidateId, Define);
            Regex regNum = new Regex("[0-9]+");
            Regex regDate = new Regex(@"^(\d{4})(0\d{1}|1[0-2])(0\d{1}|[12]\d{1}|3[01])$");
            // Everything from the first dot on is dropped, e.g. "甲-1234567890-20131231.xbrl"
            // becomes "甲-1234567890-20131231", which splits into three parts.
            string trueFileName = fileName.Split('.')[0];

            string[] fileNameSplit = trueFileName.Split('-');

            // regNum is unanchored, so any digit in the code part satisfies it; the length test is
            // what fixes the code at ten characters.
            if (fileNameSplit.Length != 3 || !regNum.IsMatch(fileNameSplit[1]) || fileNameSplit[1].Length != 10 ||
                !regDate.IsMatch(fileNameSplit[2]))
            {
                Msg.Add("实例文档文件名称：" + fileName + "不符合命名规范。" + string.Format("{0}{1}", "``", fileName));
                return false;
            }

            // The pattern allows day 00 to 31 in any month, so 20130231 passes it; rebuilding it
            // as "2013-02-31" lets TryParse reject such dates.
            string dateStr = string.Format("{0}-{1}-{2}", fileNameSplit[2].Substring(0, 4), fileNameSplit[2].Substring(4, 2), fileNameSplit[2].Substring(6, 2));
            DateTime tempDate;
            //如果日期不能够转换为"yyyy-MM-dd"格式的日期时。
            if (!DateTime.TryParse(dateStr, out tempDate))
            {
                Msg.Add("实例文档文件名称：" + fileName + "中日期部分" + fileNameSplit[2] + "不是合法日期。" + string.Format("{0}{1}", "``", fileName));
                return false;
            }
            return true;
        }
    }
}
