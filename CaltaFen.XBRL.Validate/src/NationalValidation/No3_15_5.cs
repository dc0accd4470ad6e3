/*
 * Reports extension elements (those in non-read-only taxonomy files) that are never used. A
 * concrete element must match the Name of at least one fact in the instance. An abstract element
 * must appear in a presentation link of the instance's DTS, either as a root loc or as an arc's
 * loc. Fact names and presentation Keys are gathered into two sets first. Each extension element
 * is then looked up in the set that matches its abstract flag.
 */
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using System.Collections.Generic;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 企业扩展分类标准模式文件中定义的元素必须是在实例文档中使用的元素，实例文档中未使用的冗余元素不得在扩展分类标准模式文件中定义。
    /// </summary>
    public class No3_15_5 : IValidate
    {
        private Instance _currentIns;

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
            // Elements and presentation links are read from the instance's own DTS, not from
            // validateCase.Dts.
            _currentIns = validateCase.Instance;

            Msg = new ValidateMsg();

            var factHs = new HashSet<string>();
            foreach (Fact fact in _currentIns.FactList)
            {
               // Fact names are compared directly with element Keys, so both must be written in
               // the same form to match.
               var elmKey= fact.Name;
                if (!factHs.Contains(elmKey))
                {
                    factHs.Add(elmKey);
                }
            }
            var roleHs = new HashSet<string>();
            foreach (PresentationLink presentationLink in _currentIns.DTS.PresentationLinkList)
            {
                foreach (Loc loc in presentationLink.GetRootLoc())
                {
                    if (loc.Element != null && !roleHs.Contains(loc.Element.Key))
                    {
                        roleHs.Add(loc.Element.Key);
                    }
                }
                foreach (PresentationArc arc in presentationLink.GetAllArc())
                {
                    var loc = arc.GetLoc();
                    if (loc != null && loc.Element != null && !roleHs.Contains(loc.Element.Key))
                    {
                        roleHs.Add(loc.Element.Key);
                    }
                }
            }
            
            foreach (Element element in _currentIns.DTS.ElementList)
            {
                if (!element.XBRLFile.ReadOnly)//企业扩展元素
                {
                    // A null Abstract counts as concrete in both tests. Such an element is
                    // therefore checked only against the facts.
                    if (!(element.Abstract??false) && !factHs.Contains(element.Key))
                    {
                        // For example, a concrete extension element with no fact gets this
                        // message. An abstract one missing from every presentation link gets the
                        // next one.
                        Msg.Add(string.Format(@"扩展分类标准模式文件中定义了实元素“{0}”但未在实例文档中使用。", element.Key));
                    }
                    else if ((element.Abstract??false) && !roleHs.Contains(element.Key))
                    {
                        Msg.Add(string.Format(@"扩展分类标准模式文件中定义了虚元素“{0}”但未在列报链接库中使用。", element.Key));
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
            get { return "十五 （五）企业扩展分类标准模式文件中定义的元素必须是在实例文档中使用的元素，实例文档中未使用的冗余元素不得在扩展分类标准模式文件中定义。"; }
        }

        /// <summary>
        /// 标准对应验证规则的Id
        /// </summary>
        public string ValidateId
        {
            get { return "3.15.5"; }
        }
    }
}
