/*
 * Checks extension elements in two passes over the DTS element list, skipping read-only files in
 * both. First, each Id must be a prefix, an underscore and then exactly the element name. Second,
 * no name may appear in the set returned by NationalValidationCommon.LoadCasElm(false, true).
 * Validate returns true only when neither pass added a message.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 文档中所有的元素是否与国家层面强制使用的元素重名。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_18_02 : IValidate
    {
        #region 成员变量

        private DTS _currentDts;

        #endregion

        #region IValidate 成员
        /// <summary>
        /// 验证项目的定义
        /// </summary>
        public string Define
        {
            get
            {
                return "扩展的元素不能与通用分类标准重名，元素ID格式为{企业扩展分类标准命名空间前缀}_{元素名称}，"
                +"企业扩展分类标准命名空间前缀中不能包含XBRL技术规范禁止使用的特殊字符";
            }
        }
        /// <summary>
        /// 验证编号
        /// </summary>
        public string ValidateId
        {
            get
            {
                return "3.18.2";
            }
        }
        /// <summary>
        /// 验证消息
        /// </summary>
        public ValidateMsg Msg
        {
            get;
            set;
        }

        /// <summary>
        /// 实验方法
        /// </summary>
        /// <param name="validateCase"></param>
        /// <returns></returns>
        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            //检查在中国通用分类标准扩展元素的ID格式是否强制为{企业扩展分类标准命名空间前缀}_{元素名称}
            foreach (Element item in _currentDts.ElementList)
            {
                if (item.XBRLFile.ReadOnly) continue;
                // The first underscore splits the Id. Example: Id "ent_CashFlow" with Name
                // "CashFlow" gives index 3 and passes. "_CashFlow" gives 0 and fails, and
                // "ent_x_CashFlow" leaves "x_CashFlow", which fails unless the name is exactly
                // that.
                int splitorIndex = item.Id.IndexOf('_');
                // - 1代表字符串中没有指定的字符，故取不到分割线
                // - 可能存在企业扩展元素分割线前的字符串包含中国通用分里标准强制使用的元素名称
                if (splitorIndex <= 0 || !item.Id.Substring(splitorIndex+1).Equals(item.Name))
                {
                    // The braces are passed as arguments {1} and {2} because literal braces in a
                    // format string would need escaping.
                    Msg.Add(String.Format("元素“{0}”的Id不符合规则：“{1}企业扩展分类标准命名空间前缀{2}_{1}元素名称{2}”", item.Name, "{","}"));
                }

            }
            //为了遍历性能，放在第二个遍历
            //检测扩展元素的名称是否与中国通用分类标准中的元素重名
            HashSet<string> includeElm = NationalValidationCommon.LoadCasElm(false, true); 

            // The lookup uses the bare Name, not the prefixed Key that No3_16_2 compares.
            foreach (Element item in _currentDts.ElementList)
            {
                if (!item.XBRLFile.ReadOnly
                    && includeElm.Contains(item.Name)) //只要与中国通用分明标准中的元素重名就报错
                {
                    //相差的元素添加到错误消息
                    Msg.Add(String.Format("扩展元素“{0}”的名称与通用分类标准中的元素重名。", item.Name));
                }
            }
            return Msg.Count == 0 ? true : false;
        }

        #endregion
    }
}
