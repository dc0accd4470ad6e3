/*
 * Reports abstract domain-member elements from writable schema files whose Chinese label ends with
 * "合计". Element.IsDomainMember decides membership, and labels are then fetched by RelativeUri from
 * the DTS label links. Each label whose Lang is exactly "zh" and whose text ends with that word
 * adds one message, whatever its role. Validate returns true only when nothing was reported.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.Validate;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 对于需要以维度方式标记的表格中的“合计”项目，应当直接使用域元素进行标记，不得定义表示“合计”的域成员元素。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_18_05 : IValidate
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
                return "对于需要以维度方式标记的表格中的“合计”项目，应当直接使用域元素进行标记，不得定义表示“合计”的域成员元素。";
            }
        }
        /// <summary>
        /// 验证编号
        /// </summary>
        public string ValidateId
        {
            get
            {
                return "3.18.5";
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

            //查找域元素
            foreach (Element element in _currentDts.ElementList)
            {
                if (element.XBRLFile.ReadOnly)
                    continue;

                // Both tests must hold, so a concrete element passes whatever IsDomainMember
                // returns.
                if (element.Abstract == true && Element.IsDomainMember(element))
                {
                    //获取定义链接库里该元素的标签，
                    //例如：
                    //<label order="1.0" label="中国通用准则消费类生物资产+6" xlink:label="label_China_ChinaUniversalStandardConsumptiveBiologicalAsset_chartOfAccounts_sea" xlink:role="http://www.xbrl.org/2003/role/label" xlink:arcrole="http://www.xbrl.org/2003/arcrole/concept-label" xlink:type="locator" xlink:href="China_GAAPConsumptiveBiologicalAssetsMember.chartOfAccounts_sea.xsd#China_ChinaUniversalStandardConsumptiveBiologicalAsset" />
                    Dictionary<LabelLink, List<Label>> objLabel = _currentDts.LabelLinkList.GetLabelByRelativeUri(element.RelativeUri);

                    foreach (KeyValuePair<LabelLink, List<Label>> objresource in objLabel)
                    {
                        // 值不存在，搜索下一个
                        if (objresource.Value.Count < 0)
                            continue;

                        foreach (Label item in objresource.Value)
                        {
                            // Lang is compared exactly, so a label tagged "zh-CN" is not checked.
                            // Two matching labels on one element give two messages.
                            if (item.Lang == "zh" && item.Text.EndsWith("合计"))
                            {
                                Msg.Add(String.Format("域成员“{0}”被不恰当地表示为合计", element.Key));
                            }
                        }
                    }
                }
            }
            return Msg.Count == 0 ? true : false;
        }

        #endregion
    }
}
