/*
 * Checks rule 2.6 on the namespace of the DTS's point file, using the instance's DTS when an
 * instance is present. The namespace must first match a host/cas/date pattern. Then, if OtherInfo
 * supplies them, its host must equal the CompanyUrl entry and its date the ReportDate entry. The
 * first failing check adds one message and returns false, so at most one message is produced.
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
    #region 2.6

    /// <summary>
    /// 在企业扩展分类标准的命名空间中， 应当包含日期信息 以区分扩展分类标准的不同版本。命名空间的格式为： 
    /// {企业网络域名}/{依据的会计准则}/{日期 }， 
    /// 依据的会计准则在本规则中统一为企业会计准则， 简称 cas，日期格式为“yyyy-mm-dd”。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_All)]
    class No2_6 : IValidate
    {
        Regex _nameSpaceRegex = new Regex(@"http\:\/\/[^\/]+\/cas\/[2][0-9]{3}\-[0-9]{1,2}\-[0-9]{1,2}");
        #region IValidate Members

        public string Define
        {
            get { return "在企业扩展分类标准的命名空间中， 应当包含日期信息 以区分扩展分类标准的不同版本。命名空间的格式为：{企业网络域 名}/{依据的会计准则}/{日期}， 依据的会计准则在本规则中统一为企 业会计准则，简称 cas，日期格式为“yyyy\u00ADmm\u00ADdd”。"; }
        }

        public string ValidateId
        {
            get { return "2.6"; }
        }

        public ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg();

            DTS _currentDts;
            Instance instance = validateCase.Instance;
            if (instance != null) _currentDts = instance.DTS;
            else _currentDts = validateCase.Dts;

            string nameSpace = _currentDts.FileManager.PointFile.FileNamespace;
            if (!_nameSpaceRegex.IsMatch(nameSpace))
            {
                Msg.Add("命名空间不符合“{企业网络域 名}/{依据的会计准则}/{日期}”的要求"); return false;
            }

            string[] cols = nameSpace.Split(new char[] { '/' });
            //公司网址
            object companyUrl;
            if (validateCase.OtherInfo.TryGetValue("CompanyUrl", out companyUrl) && !("http://" + cols[2] + "/").Equals(companyUrl.ToString().ToLower()))
            {
                Msg.Add("命名空间不符合“{企业网络域 名}/{依据的会计准则}/{日期}”的要求"); return false;
            }
            //上报日期
            DateTime d;
            if (!DateTime.TryParse(cols[4], out d))
            {
                Msg.Add("命名空间不符合“{企业网络域 名}/{依据的会计准则}/{日期}”的要求"); return false;
            }
            object reportDateString;
            // The parsed date is reformatted with two-digit month and day, so a namespace date of
            // 2013-1-5 is compared as 2013-01-05. The check is skipped when ReportDate is absent.
            if (validateCase.OtherInfo.TryGetValue("ReportDate", out reportDateString) && !reportDateString.ToString().Equals(d.ToString("yyyy-MM-dd")))
            {
                Msg.Add("命名空间不符合“{企业网络域 名}/{依据的会计准则}/{日期}”的要求"); return false;
            }

            // Reached only when every earlier check passed, since each failure returns at once.
            return Msg.Count == 0;
        }
        #endregion
    }
    #endregion
}
