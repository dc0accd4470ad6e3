/*
 * Checks heading elements in non-read-only taxonomy files, meaning those whose name ends in
 * "Abstract" regardless of case. Each must have type xbrli:stringItemType, substitution group
 * xbrli:item and Abstract true. Each failed property adds its own message, so one element can
 * produce up to three. The result is true only when no message was added.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    ///<summary>
    /// 企业扩展分类标准对报告加以组织的方式主要有类别与标题元素两种。
    /// 类别主要包括两类：一类是私人类，创建于企业可自行决定增加、减少、合并或重新组织
    /// 其中的元素；一类是官方类，是由国家相关专业标准制定机构制定发布的，企业只能增加元素，而不能对已有元素做任何冗余。
    /// 对于官方类来说，所有的元素都必须归类于报告类别所规范的分类中，这些分类为各种财务报告中必须包括的项目归类提供参考，同时也为计算指标的核算提供帮助。
    /// 例如，利润表、资产负债表、现金流量表等，必须属于该类。标题主要用于数据分类化，按照报告的展现顺序组织财务报告内容，
    /// 通过可扩展性链接库进行表述，并使用相应的XBRL元素来识别这些标题。
    /// 例如，XBRL实例可以包括与“报告政策”和“其他”相关的标题元素。
    /// 正常情况下，标题元素的抽象（Is Abstract）属性为真（true），类型（data type）属性为字符串类型（string）。
    /// </summary>
    public class No3_14 : IValidate
    {
        private DTS _currentDts;

        /// <summary>
        /// 验证错误结果
        /// </summary>
        public ValidateMsg Msg { get; set; }

        /// <summary>
        /// 验证指定分类标准中可能存在的错误
        /// </summary>
        /// <param name="validateCase">需要验证的分类标准</param>
        /// <returns></returns>
        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;

            // Msg is replaced on each call, so messages from an earlier run are not carried over.
            Msg = new ValidateMsg();
            foreach (Element element in _currentDts.ElementList)
            {
                if (!element.XBRLFile.ReadOnly)
                {
                    // Only the name suffix selects headings; an abstract element named differently
                    // is not checked by this rule.
                    if (element.Name.EndsWith("Abstract", System.StringComparison.OrdinalIgnoreCase))
                    {
                        // The comparison is exact and case-sensitive, and a null Type counts as a
                        // mismatch.
                        if (!"xbrli:stringItemType".Equals(element.Type))
                        {
                            Msg.Add(string.Format("元素“{0}”应当为字符串类型（stringItemType）", element.Key));
                        }
                        if (!"xbrli:item".Equals(element.SubstitutionGroup))
                        {
                            Msg.Add(string.Format("元素“{0}”的替换组应为（itemType）", element.Key));
                        }
                        // A null Abstract is treated as false and is therefore reported.
                        if (!(element.Abstract ?? false))
                        {
                            Msg.Add(string.Format("元素“{0}”应为抽象类型", element.Key));
                        }
                    }
                }
            }
            return Msg.Count==0;
        }

        /// <summary>
        /// 标准对应的验证规则
        /// </summary>
        public string Define
        {
            get { return "第十四条\t对于企业财务报告中标题的标记，应当使用数据类型为字符串类型（stringItemType），抽象属性为是（true）的数据项（item）元素。"; }
        }

        /// <summary>
        /// 标准对应验证规则的Id
        /// </summary>
        public string ValidateId
        {
            get { return "3.14"; }
        }
    }
}
