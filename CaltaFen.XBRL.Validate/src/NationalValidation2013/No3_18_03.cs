/*
 * Reports each element from a writable schema file whose Nillable attribute is not explicitly
 * true, and returns false if any was reported.
 */
using System;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 检查元素的“Nillable”属性，中国通用分类标准中所有元素的此属性值都为true。扩展分类标准中新定义的元素的值也必须为“true”。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_18_03 : IValidate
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
                return  "所有元素能否为空（nillable）属性均为true";
            }
        }
        /// <summary>
        /// 验证编号
        /// </summary>
        public string ValidateId
        {
            get
            {
                return "3.18.03";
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
        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();

            //如果扩展元素不是内置元素资源，元素的“能否为空”属性应当为“是”，即nillable属性应当为“true”
            bool result = true;
            foreach (Element item in _currentDts.ElementList)
            {
                if (item.XBRLFile.ReadOnly) continue;
                // Nillable is nullable: a missing attribute (null) is treated like false, so only
                // an explicit true passes.
                if ( item.Nillable == null || item.Nillable == false)
                {
                    Msg.Add(String.Format("元素“{0}”的能否为空（nillable）属性不为true。", item.Key));
                    // result ends equal to Msg.Count == 0, which the other rules return, because
                    // Msg is recreated on each call.
                    result = false;
                }
            }
            return result;
        }
        #endregion
    }
}
