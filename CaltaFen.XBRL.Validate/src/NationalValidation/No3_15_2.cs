/*
 * Reports every element with an "ifrs" Key prefix that the DTS's definition, presentation or
 * calculation links refer to but that is missing from the CAS element list. The list is loaded
 * first, keeping prefixes and including ifrs entries. The Keys of root locs and of each arc's loc
 * are then gathered from all three link kinds into one set. Finally, each gathered Key is checked
 * against the list. Validation passes only when no such element is found.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 在进行元素匹配时，只能与通用分类标准中的元素进行匹配，不能直接与通用分类标准中没有使用的国际财务报告准则分类标准中的元素进行匹配。
    /// </summary>
    public class No3_15_2 : IValidate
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
            var casElmHs= NationalValidationCommon.LoadCasElm(true,true);
            // An empty list means casElm.cfg is missing or empty. The rule stops here with an
            // installation error rather than reporting every ifrs element.
            if (casElmHs.Count == 0)
            {
                Msg.Add("安装文件出错，请重新安装程序以修正问题");
                return false;
            }
            // A single set serves all three link kinds, so an element used in several links is
            // reported at most once.
            var refHs = new HashSet<string>();
            //从定义链接库中获取元素
            foreach (DefinitionLink defLink in _currentDts.DefinitionLinkList)
            {
                // Locs whose Element is null are skipped, both here and in the arc loops below.
                foreach (Loc loc in defLink.GetRootLoc())
                {
                    if (loc.Element != null && !refHs.Contains(loc.Element.Key))
                    {
                        refHs.Add(loc.Element.Key);
                    }
                }
                foreach (DefinitionArc arc in defLink.GetAllArc())
                {
                    var loc = arc.GetLoc();
                    if (loc != null && loc.Element != null && !refHs.Contains(loc.Element.Key))
                    {
                        refHs.Add(loc.Element.Key);
                    }
                }
            }

            foreach (PresentationLink presentationLink in _currentDts.PresentationLinkList)
            {
                foreach (Loc loc in presentationLink.GetRootLoc())
                {
                    if (loc.Element != null && !refHs.Contains(loc.Element.Key))
                    {
                        refHs.Add(loc.Element.Key);
                    }
                }
                foreach (PresentationArc arc in presentationLink.GetAllArc())
                {
                    var loc = arc.GetLoc();
                    if (loc != null&&loc.Element != null && !refHs.Contains(loc.Element.Key))
                    {
                        refHs.Add(loc.Element.Key);
                    }
                }
            }

            foreach (CalculationLink calcLink in _currentDts.CalculationLinkList)
            {
                foreach (Loc loc in calcLink.GetRootLoc())
                {
                    if (loc.Element != null && !refHs.Contains(loc.Element.Key))
                    {
                        refHs.Add(loc.Element.Key);
                    }
                }
                foreach (CalculationArc arc in calcLink.GetAllArc())
                {
                    var loc = arc.GetLoc();
                    if (loc != null && loc.Element != null && !refHs.Contains(loc.Element.Key))
                    {
                        refHs.Add(loc.Element.Key);
                    }
                }
            }

            // HashSet enumeration order is unspecified, so the order of messages is not fixed.
            foreach (var refKey in refHs)
            {
                // Only Keys starting with lowercase "ifrs" are tested, so any other Key is never
                // reported, even if it is absent from the file. The test is an exact,
                // case-sensitive match of the whole Key against a file entry that still carries
                // its prefix.
                if (refKey.StartsWith("ifrs") && !casElmHs.Contains(refKey))
                {
                    Msg.Add(string.Format("不能引用元素“{0}”", refKey));
                }
            }
            return Msg.Count==0;
        }

        /// <summary>
        /// 标准对应的验证规则
        /// </summary>
        public string Define
        {
            get { return "十五 （二）在进行元素匹配时，只能与通用分类标准中的元素进行匹配，不能直接与通用分类标准中没有使用的国际财务报告准则分类标准中的元素进行匹配。"; }
        }

        /// <summary>
        /// 标准对应验证规则的Id
        /// </summary>
        public string ValidateId
        {
            get { return "3.15.2"; }
        }
    }
}
