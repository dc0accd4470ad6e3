/*
 * Checks rule 3.15 over every element of validateCase.Dts whose file is not read-only and whose
 * name ends with Abstract in any letter case. Such an element must have type xbrli:stringItemType,
 * substitution group xbrli:item and abstract set to true. Each unmet condition adds its own
 * message, so one element can produce three.
 */
using System;

using CaltaFen.XBRL.TaxonomyBusiness;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Core;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.InstanceService;
using System.Windows.Forms;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    #region 3.15 对于企业财务报告中标题的标记，应当使用数据类型为字符串类型（stringItemType）， 抽象属性为是
    /// <summary>
    /// 37.对于企业财务报告中标题的标记，应当使用数据类型为字符串 类型（stringItemType），抽象属性为是（true）的数据项（item）
    /// 元素。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_15 : IValidate
    {
        private DTS _currentDts;

        #region IValidate Members

        public string Define
        {
            get { return @"对于企业财务报告中标题的标记，应当使用数据类型为字符串类型（stringItemType），抽象属性为是（true）的数据项（item）元素。"; }
        }

        public string ValidateId
        {
            get { return "3.15"; }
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

            // Title elements are recognised by name alone, so an abstract element whose name lacks
            // the Abstract suffix is not checked.
            foreach (Element element in _currentDts.ElementList)
            {
                //只判断企业标准元素
                if (!element.XBRLFile.ReadOnly && element.Name.EndsWith("Abstract", StringComparison.OrdinalIgnoreCase))
                {
                    // The comparison is on the exact string including the xbrli prefix, so the
                    // same type written under another prefix fails.
                    if (!"xbrli:stringItemType".Equals(element.Type))
                    {
                        Msg.Add(string.Format("元素“{0}”应当为字符串类型（stringItemType）", element.Key)); 
                    }

                    if (!"xbrli:item".Equals(element.SubstitutionGroup))
                    {
                        Msg.Add(string.Format("元素“{0}”的替换组应为（itemType）", element.Key)); 
                    }

                    // An unset abstract attribute is null, which GetValueOrDefault turns into
                    // false, so it is reported the same way as abstract=false.
                    if (!element.Abstract.GetValueOrDefault() || null == element.Abstract)
                    {
                        Msg.Add(string.Format("元素“{0}”应为抽象类型", element.Key)); 
                    }
                }
            }
            return Msg.Count == 0;
        }
        #endregion
    }
    #endregion
}
