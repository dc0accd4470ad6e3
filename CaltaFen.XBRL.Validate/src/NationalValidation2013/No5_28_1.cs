/*
 * Requires at least one fact for each element of the company basic-information role, whose names
 * are written out in a fixed list. A set starts with every required name; each name is struck out
 * once a fact with that exact name is seen. Each name still in the set afterwards adds one
 * message, and the check passes only if none remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 公司基本情况应当作为实例文档的组成部分。该部分应当包含会计月报必填项目以及核准设立的相关信息
    /// 
    /// 实例文档中必须包含通用分类标准扩展链接角色“130000 公司基本情况”中定义的每一个元素的事实值（具体的元素名称参见通用分类标准）。                          
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    public class No5_28_1 : IValidate
    {
        #region IValidate 成员

        public string Define
        {
            get { return @"实例文档中必须包含通用分类标准扩展链接角色“130000 公司基本情况”中定义的每一个元素的事实值"; }
        }

        public string ValidateId
        {
            get { return "5.28.1"; }
        }

        public ValidateMsg Msg { get; set; }
        Instance _currentInstance;
        /// <summary>
        /// Names are matched against Fact.Name as exact "prefix:local" strings, so an instance that
        /// uses other prefixes for these namespaces would not match.
        /// </summary>
        string[] ElmIn130000 = {"cas:DisclosureOfBasicInformationOfCompanyExplanatory",
                                "ifrs:NameOfReportingEntityOrOtherMeansOfIdentification",
                                "cas:ApprovingProvince",
                                "cas:ApprovalDate",
                                "cas:ApprovalNo",
                                "cas:Sponsor",
                                "cas:BusinessLicenseNumber",
                                "cas:Industries",
                                "cas:RemarkOfCompanyBasicInformation",
                                "ifrs:StatementOfIFRSCompliance",
                                "cas:StatementOfComplianceWithAccountingStandardForBusinessEnterprises"

                               };
        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            // A new set is built on every call, so ElmIn130000 itself is never changed.
            HashSet<string> elmInBasicInfo = new HashSet<string>();
            foreach (string elm in ElmIn130000)
            {
                elmInBasicInfo.Add(elm);
            }
            // One fact per name is enough, whatever its context or value. For example, if only
            // cas:Sponsor has no fact, exactly one message is produced.
            foreach (Fact fact in _currentInstance.FactList)
            {
                if (elmInBasicInfo.Contains(fact.Name))
                    elmInBasicInfo.Remove(fact.Name);
            }
            // Messages come out in the order the HashSet enumerates, which is not guaranteed to
            // match the array order.
            foreach (string elmName in elmInBasicInfo)
            {

                Msg.Add(string.Format("公司基本情况中的{0}没有对应的事实值",  elmName));

            }
            return Msg.Count == 0;
        }

        #endregion
    }
}
