/*
 * Checks rule 3.14 on the file name of the point file of validateCase.Dts. The part before the
 * first dot must be three dash-separated pieces: the second containing digits and the third an
 * eight-digit yyyyMMdd date. A pattern check rejects malformed names first. The date is then
 * rebuilt with dashes and parsed to catch impossible days.
 */
using System;
using System.Text.RegularExpressions;

using CaltaFen.XBRL.TaxonomyBusiness;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Core;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.InstanceService;
using System.Windows.Forms;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    #region 3.14
    /// <summary>
    /// 企业扩展分类标准模式文件的命名格式为{企业法定中文名称}-{工商行政管理注册号}-{日期}.{文件后缀}。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_14 : IValidate
    {
        private DTS _currentDts;

        #region IValidate Members

        public string Define
        {
            get { return @"企业扩展分类标准模式文件的命名格式为{企业法定中文名称}-{工商行政管理注册号}-{日期}.{文件后缀}。"; }
        }

        public string ValidateId
        {
            get { return "3.14"; }
        }

        public ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            // regex1 is unanchored, so any run of digits anywhere in the registration-number piece
            // satisfies it.
            Regex regex1 = new Regex(@"[0-9]+");
            // Accepts months 00 to 12 and days 00 to 31, without regard to month length.
            Regex regex2 = new Regex(@"^(\d{4})(0\d{1}|1[0-2])(0\d{1}|[12]\d{1}|3[01])$");
            string[] cols = _currentDts.FileManager.PointFile.FileName.Split(new char[] { '.' });
            string fileName = cols[0];
            // For 名称-123456-20131231.xsd, cols[0] is 名称-123456-20131231 and the parts are 名称,
            // 123456 and 20131231. A dash inside the company name yields more than three parts and
            // fails.
            string[] parts = fileName.Split(new char[] { '-' });
            if (parts.Length != 3 || !regex1.IsMatch(parts[1]) || !regex2.IsMatch(parts[2]))
            {
                Msg.Add("模式文件名称：" + _currentDts.FileManager.PointFile.FileName + "不符合命名规范。" 
                    + string.Format("{0}{1}", "``", _currentDts.FileManager.PointFile.FileName));
                return false;
            }
            else
            {
                DateTime dt;
                // 20130231 passes regex2 but becomes 2013-02-31, which TryParse rejects. Likewise
                // 20130010 becomes 2013-00-10 and fails here.
                string dateStr = string.Format("{0}-{1}-{2}", parts[2].Substring(0, 4), parts[2].Substring(4, 2), parts[2].Substring(6, 2));
                if (!DateTime.TryParse(dateStr, out dt))
                {
                    Msg.Add("模式文件名称：" + _currentDts.FileManager.PointFile.FileName + "中日期部分" + parts[2] + "不是合法日期。" 
                        + string.Format("{0}{1}", "``", _currentDts.FileManager.PointFile.FileName));
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
    #endregion
}
