/*
 * Checks that the instance file name has the form name-number-date, with a 15-character middle
 * part that contains digits and a real yyyyMMdd date. It then compares that date with an optional
 * "ReportDate" entry in OtherInfo. A bad name shape or an invalid date returns false at once; a
 * date mismatch only adds a message.
 */
using System;
using CaltaFen.XBRL.Validate.Interface;
using System.Text.RegularExpressions;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 实例文档命名规范，文件名称：“企业法定中文名称”+“-”+ “工商行政管理注册号”+“-”+“财务报表日期”+“.”+“文件后缀”
    /// 对没有引用任何非通用分类标准元素的实例文档，其文件后缀应当为“.xml”；
    /// 对于使用了非通用分类标准元素的实例文档，其文件后缀应当为“.zip”；
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No5_27 : IValidate
    {
        #region IValidate 成员

        public string Define
        {
            get
            {
                return @"实例文档的命名格式为{企业法定中文名称}-{工商行政管理注册号}-{日期}.{文件后缀}。文件名称各组成部分之间以英文字符集中的中划线连接。";
            }
        }

        public string ValidateId
        {
            get { return "5.27"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            string fileName = validateCase.Instance.File.FileName;
            Msg = new ValidateMsg();
            // IsMatch is true if any digit appears anywhere in the segment; the length test that
            // follows limits the segment to 15 characters.
            Regex regexNum = new Regex(@"[0-9]+");
            // This pattern accepts month 00 and days 00 to 31 in any month, so it does not prove
            // that the date exists; the parse below does that.
            Regex regexDate = new Regex(@"^(\d{4})(0\d{1}|1[0-2])(0\d{1}|[12]\d{1}|3[01])$");
            // Everything from the first dot on is dropped. For example,
            // "X-123456789012345-20131231.xml" gives "X-123456789012345-20131231".
            string fileNameWithOutExtension = fileName.Split('.')[0];
            string[] nameSegs = fileNameWithOutExtension.Split('-');
            // The name must split into exactly three parts, so any hyphen inside the company-name
            // part makes the check fail.
            if (nameSegs.Length != 3 || !regexNum.IsMatch(nameSegs[1]) || nameSegs[1].Length != 15 || !regexDate.IsMatch(nameSegs[2]))
            {
                Msg.Add("实例文档文件名称：" + fileName + "不符合命名规范。" + string.Format("{0}{1}", "``", fileName));
                return false;
            }

            DateTime date ;
            // "20130230" becomes "2013-02-30". The regex accepts it, but TryParse rejects it, and
            // the branch below reports it.
            string dateStr = string.Format("{0}-{1}-{2}", nameSegs[2].Substring(0, 4), nameSegs[2].Substring(4, 2), nameSegs[2].Substring(6, 2));
            if (!DateTime.TryParse(dateStr, out date))
            {
                Msg.Add("实例文档文件名称：" + fileName + "中日期部分" + nameSegs[2] + "不是合法日期。" + string.Format("{0}{1}", "``", fileName));
                return false;
            }
            object reportDateStr;
            // The comparison is made only when OtherInfo holds "ReportDate". The date is formatted
            // as yyyy-MM-dd text and compared with the stored value's ToString.
            if (validateCase.OtherInfo.TryGetValue("ReportDate",out reportDateStr ) && !date.ToString("yyyy-MM-dd").Equals(reportDateStr.ToString()))
            {
                Msg.Add("日期与财务报表日不匹配");
            }
            return true;
        }

        #endregion
    }
}
