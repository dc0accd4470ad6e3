/*
 * Flags element keys starting with "ifrs" that the DTS's definition, presentation or calculation
 * links reference but that are absent from the set returned by
 * NationalValidationCommon.LoadCasElm(true, true). Validate first loads that set and stops with a
 * single install-error message if it is empty. Otherwise it collects keys from each link's root
 * locators and from the locator that each arc's GetLoc returns, then compares every collected key
 * against the set. Msg is replaced on every call, so messages from an earlier run are dropped, and
 * the result is true only when no message was added.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.Validate;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_16_2 : IValidate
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
                return "在进行元素匹配时，只能与通用分类标准中的元素进行匹配，不能直接与通用分类标准中没有使用的国际财务报告准则分类标准中的元素进行匹配。";
            }
        }
        /// <summary>
        /// 验证编号
        /// </summary>
        public string ValidateId
        {
            get
            {
                return "3.16.2";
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

            HashSet<string> includeElm = NationalValidationCommon.LoadCasElm(true, true);
            // An empty reference set would make every ifrs key look foreign, so the check ends
            // here with one message instead of many false ones.
            if (includeElm.Count == 0)
            {
                Msg.Add("安装文件出错，请重新安装程序以修正问题");
                return false;
            } 
            // A HashSet keeps each key once, so an element that many arcs or links reference
            // yields at most one message.
            HashSet<string> checkElm = new HashSet<string>();
            //加载定义链接库元素
            foreach (DefinitionLink dLink in _currentDts.DefinitionLinkList)
            {
                // Root locators are read here as well as through arcs; any locator without a
                // resolved Element is skipped.
                foreach (Loc ro in dLink.GetRootLoc())
                {
                    if (ro.Element != null)
                        checkElm.Add(ro.Element.Key);
                }
                foreach (Arc arc in dLink.GetAllArc())
                {
                    Loc t = arc.GetLoc();
                    if (t != null && t.Element != null)
                        checkElm.Add(t.Element.Key);
                }
            }
            //加载列报链接库元素
            foreach (PresentationLink dLink in _currentDts.PresentationLinkList)
            {
                foreach (Loc ro in dLink.GetRootLoc())
                {
                    if (ro.Element != null)
                        checkElm.Add(ro.Element.Key);
                }
                foreach (Arc arc in dLink.GetAllArc())
                {
                    Loc t = arc.GetLoc();
                    if (t != null && t.Element != null)
                        checkElm.Add(t.Element.Key);
                }
            }
            //加载计算链接库元素
            foreach (CalculationLink dLink in _currentDts.CalculationLinkList)
            {
                foreach (Loc ro in dLink.GetRootLoc())
                {
                    if (ro.Element != null)
                        checkElm.Add(ro.Element.Key);
                }
                foreach (Arc arc in dLink.GetAllArc())
                {
                    Loc t = arc.GetLoc();
                    if (t != null && t.Element != null)
                        checkElm.Add(t.Element.Key);
                }
            }

            foreach (string elm in checkElm)
            {
                // Only keys starting with "ifrs" (case-sensitive) are tested, and keys with any
                // other prefix always pass. Example: "ifrs_Revenue" missing from the set gives one
                // message, while "cas_Revenue" is never reported.
                if (elm.StartsWith("ifrs") && !includeElm.Contains(elm))
                {
                    Msg.Add(String.Format("不能引用元素“{0}”", elm));
                }
            }
            return Msg.Count == 0 ? true : false;
        }
        #endregion
    }
}
