/*
 * Checks abstract elements in non-read-only taxonomy files, other than domain members, for type,
 * period type and name. Each such element can get two independent messages. One is added when its
 * type is not xbrli:stringItemType or its period type is not duration. The other is added when its
 * name breaks the suffix rule. Validation passes only when no message was added.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 虚元素，除域成员元素外，其类型（type）属性是字符串类型（stringItem），抽象(abstract)属性为true，时期（period）属性是期间型(duration)
    /// </summary>
    public class No3_17_4 : IValidate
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

            Msg = new ValidateMsg();

            foreach (Element element in _currentDts.ElementList)
            {
                if (!element.XBRLFile.ReadOnly)
                {
                    if (element.Abstract ?? false)
                    {
                        // A domain member is recognised only by the exact pair of type
                        // nonnum:domainItemType and substitution group xbrli:item. An abstract
                        // element with either value different, or either one null, goes on to both
                        // checks.
                        if (element.SubstitutionGroup == null || element.Type == null || !element.Type.Equals("nonnum:domainItemType") || !element.SubstitutionGroup.Equals("xbrli:item"))
                        {
                            //时期性质属性应是期间型
                            if (string.IsNullOrEmpty(element.Type) || !element.Type.Equals("xbrli:stringItemType") || element.PeriodType != PeriodTypeEnum.duration)
                            {
                                Msg.Add(string.Format("虚元素“{0}”的名称或属性有误。", element.Key));
                            }

                            // Hypercube and dimension items are exempt from the naming check but
                            // not from the type check above. Other names must end in "LineItems"
                            // or "Abstract", compared case-sensitively, so "BalanceSheetHeading"
                            // is reported while "BalanceSheetAbstract" passes.
                            if (!("xbrldt:hypercubeItem".Equals(element.SubstitutionGroup))
                                && !("xbrldt:dimensionItem".Equals(element.SubstitutionGroup))
                                && !(element.Name.EndsWith("LineItems"))
                                && !(element.Name.EndsWith("Abstract")))//命名规范
                            {
                                //现在标准中加了这个EndWith的要求，但是国内的虚元素大多是以LineItems结尾
                                Msg.Add(string.Format("虚元素“{0}”的命名不是以“Abstract”结尾。", element.Key));
                            }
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
            get { return "虚元素，除域成员元素外，其类型（type）属性是字符串类型（stringItem），抽象(abstract)属性为true，时期（period）属性是期间型(duration)"; }
        }

        /// <summary>
        /// 标准对应验证规则的Id
        /// </summary>
        public string ValidateId
        {
            get { return "3.17.4"; }
        }
    }
}
