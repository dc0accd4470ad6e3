/*
 * Checks the balance attribute of extension monetary elements that appear in presentation links
 * whose role ends with "1". Each arc's target element is skipped when the arc has no locator, when
 * the element comes from a read-only file, or when its type is not monetary. Any remaining element
 * without a balance adds a message, and the result is true only when no message was added.
 */
using System;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 对于资产负债表和利润表中出现的类型（type）属性是“货币类型（monetaryItemType）”的元素，必须为元素定义属性类型。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_18_04 : IValidate
    {
        #region IValidate 成员
        /// <summary>
        /// 验证项目的定义
        /// </summary>
        public string Define
        {
            get
            {
                return "对于资产负债表和利润表中出现的类型（type）属性是货 " +
                    "币类型（monetaryItemType）的扩展元素，必须为其定义借贷属性。";
            }
        }
        /// <summary>
        /// 验证编号
        /// </summary>
        public string ValidateId
        {
            get
            {
                return "3.18.4";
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
            // The taxonomy comes straight from the case, so this check runs without an instance
            // document.
            DTS _currentDts = validateCase.Dts;
            // A new message list is made on each call, so Msg holds only this run's findings.
            Msg = new ValidateMsg();

            //PresentationLink 类型定义了列报链接库文件的可扩展引用链接元素
            foreach (PresentationLink item in _currentDts.PresentationLinkList)
            {
                //对于角色以“1”结尾的报表
                if (item.Role.EndsWith("1"))
                {
                    //查询报表中的每一个元素，将货币类型的对象赋给verifyObj
                    foreach (Arc subitem in item.GetAllArc())
                    {
                        //查询报表中的每一个元素，将货币类型的对象赋给verifyObj
                        if (subitem.GetLoc() == null)
                            continue;
                        Element verifyObj = subitem.GetLoc().Element;

                        //排除通用元素
                        if (verifyObj.XBRLFile.ReadOnly)
                            continue;

                        // This is an exact string match, so a monetary type written with a
                        // different prefix is not checked.
                        if (verifyObj.Type != "xbrli:monetaryItemType")
                            continue;

                        //如果借贷方向为空，则报错
                        if (!verifyObj.Balance.HasValue)
                        {
                            // There is no de-duplication, so an element reached by several arcs or
                            // several matching links is reported once per arc.
                            Msg.Add(String.Format("元素“{0}”没有定义借贷方向", verifyObj.Key));
                            continue;
                        }
                    }
                }
            }
            // Every failure is collected before returning, rather than stopping at the first one.
            return Msg.Count == 0 ? true : false;
        }
        #endregion
    }
}
