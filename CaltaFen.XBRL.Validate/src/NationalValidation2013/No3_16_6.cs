/*
 * Checks that elements declared in writable (non-read-only) schema files are used: concrete ones
 * must appear as facts in the instance, and abstract ones must appear in a presentation link.
 * Validate gathers fact names from the instance and element keys from presentation root locators
 * and arcs. It then walks the DTS element list once to report unused declarations. Last, it walks
 * the presentation keys to report concrete elements that presentation shows but no fact carries.
 * Without an instance the DTS comes from validateCase.Dts, every fact-based check is skipped, and
 * only abstract elements missing from presentation can be reported.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// “企业扩展分类标准模式文件中定义的元素必须是在实例文档中使用的元素，实例文档中未使用的冗余元素不得在扩展分类标准模式文件中定义。 企业扩展分类标准模式文件中定义的扩展元素必须在列报链接库中定义列报关系，列报链接库中未使用的冗余元素不得在扩展分类标准模式文件中定义。”
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_All)]
    public class No3_16_6 : IValidate
    {
        #region 成员变量

        private Instance _currentIns;

        #endregion

        #region IValidate 成员
        /// <summary>
        /// 验证项目的定义
        /// </summary>
        public string Define
        {
            get
            {
                return "企业扩展分类标准模式文件中定义的元素必须是在实例文档中使用的元素，实例文档中未使用的冗余元素不得在扩展分类标准模式文件中定义。企业扩展分类标准模式文件中定义的扩展元素必须在列报链接库中定义列报关系，列报链接库中未使用的冗余元素不得在扩展分类标准模式文件中定义。";
            }
        }
        /// <summary>
        /// 验证编号
        /// </summary>
        public string ValidateId
        {
            get
            {
                return "3.16.6";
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
            Msg = new ValidateMsg();
            Instance ins = validateCase.Instance;
            //取所有实例文档中的元素
            HashSet<string> names = new HashSet<string>();
            if (ins != null)
            {
                string key;
                // Fact names are later compared with Element.Key, so they are expected in the same
                // prefixed form the comment below shows.
                foreach (Fact item in ins.FactList)
                {
                    //取元素的key 如：jpx-cor:DisclosureTextBlock
                    key = item.Name;
                    //加入元素的实例文档集合中 
                    if (!names.Contains(key))
                    {
                        names.Add(key);
                    }
                }
            }

            // When an instance exists, its own DTS is used, so facts and declarations come from
            // the same taxonomy set.
            DTS dts = (ins == null ? validateCase.Dts : ins.DTS);
            {
                Element elm;
                HashSet<string> checkElm = new HashSet<string>();

                //加载列报链接库元素
                foreach (PresentationLink dLink in dts.PresentationLinkList)
                {
                    foreach (Loc ro in dLink.GetRootLoc())
                    {
                        if (ro.Element != null
                            && !checkElm.Contains(ro.Element.Key))
                            checkElm.Add(ro.Element.Key);
                    }
                    foreach (Arc arc in dLink.GetAllArc())
                    {
                        Loc t = arc.GetLoc();
                        // As in No3_16_2, GetLoc is null-checked here, so an arc without a
                        // locator is skipped.
                        if (t != null && t.Element != null
                            && !checkElm.Contains(t.Element.Key))
                            checkElm.Add(t.Element.Key);
                    }
                }

                // Maps key to element for the final loop, which has only the keys gathered in
                // checkElm.
                Dictionary<string, Element> elms = new Dictionary<string, Element>();
                foreach (Element item in dts.ElementList)
                {
                    // Every element, read-only ones included, is added before the ReadOnly skip,
                    // so presentation keys that point at base taxonomy elements can still be
                    // looked up at the end. Dictionary.Add throws ArgumentException if ElementList
                    // holds the same key twice.
                    elms.Add(item.Key, item);
                    // Both declaration checks below skip read-only files, so only elements defined
                    // in writable schema files are reported here.
                    if (item.XBRLFile.ReadOnly) 
                        continue;


                    //比较dts声明元素和实例文档元素，查找dts声明元素却没有在实例文档中使用
                    if ((item.Abstract == null || item.Abstract == false)
                        && ins != null && !names.Contains(item.Key))
                        //相差的元素添加到错误消息
                        Msg.Add(String.Format("扩展分类标准模式文件中定义了实元素“{0}”但未在实例文档中使用。", item.Key));

                    // Abstract is nullable: null counts as concrete for the fact check above, and
                    // only an explicit true reaches this presentation check. Example: an abstract
                    // extension heading never placed in a presentation link gets this message even
                    // when there is no instance.
                    if (item.Abstract == true && !checkElm.Contains(item.Key))
                        Msg.Add(String.Format("扩展分类标准模式文件中定义了虚元素“{0}”但未在列报链接库中使用。", item.Key));

                }

                //加载列报链接库元素
                foreach (string item in checkElm)
                {
                    // This loop is not limited to writable files, so a concrete base taxonomy
                    // element placed in presentation but carrying no fact is reported too. With no
                    // instance, nothing is reported here.
                    elm = elms[item];
                    if ((elm.Abstract == null || elm.Abstract == false) &&
                        ins != null && !names.Contains(elm.Key))
                    {
                        //比较dts声明元素和实例文档元素，查找dts声明元素却没有在实例文档中使用
                        //相差的元素添加到错误消息
                        Msg.Add(String.Format("扩展分类标准列报链接库包含实元素“{0}”但未在实例文档中使用。", elm.Key));
                    }
                }
                return Msg.Count == 0 ? true : false;
            }
        }
        #endregion
    }
}
