/*
 * Checks each fact in an instance against the period type of its element and the period of its
 * context. Contexts are indexed by Id, and elements by Key with a fallback to Id, before the fact
 * loop runs, so a fact name must match that key to be found. Each fact yields at most one message.
 * Any exception ends the check with an error message.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class Other_CasEx5 : IValidate
    {
        #region IValidate 成员

        public string Define { get { return "事实值的元素时期类型应与其引用的上下文保持一致。"; } }

        public string ValidateId { get { return "辅助校验2.0.5"; } }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg();
            Instance inst = validateCase.Instance;

            try
            {
                #region 缓存
                Dictionary<string, Context> dicContext = new Dictionary<string, Context>();
                foreach (Context item in inst.ContextList)
                {
                    // Dictionary.Add throws on a repeated context Id or element key; that
                    // exception reaches the catch below and fails the rule.
                    dicContext.Add(item.Id, item);
                }
                Dictionary<string, Element> dicElement = new Dictionary<string, Element>();
                foreach (Element element in inst.DTS.ElementList)
                {
                    dicElement.Add(element.Key ?? element.Id, element);
                }
                #endregion

                foreach (Fact fact in inst.FactList)
                {
                    Element element;
                    Context ctx;
                    if (!dicElement.TryGetValue(fact.Name, out element))
                    {
                        Msg.Add(string.Format("事实值“{0}”找不到对应元素", fact.Name));
                        continue;
                    }
                    if (!dicContext.TryGetValue(fact.ContextRef, out ctx))
                    {
                        Msg.Add(string.Format("事实值“{0}”找不到对应上下文“{1}”", fact.Name, fact.ContextRef));
                        continue;
                    }

                    // 事实值元素时期类型应与其引用的上下文保持一致。
                    if ((element.PeriodType == PeriodTypeEnum.Duration && !string.IsNullOrEmpty(ctx.Period.Instant)))
                    {
                        Msg.Add(string.Format("事实值“{0}”与其上下文“{1}”时期类型不一致", fact.Name, fact.ContextRef));
                        continue;
                    }
                    // An instant element fails if its context has a start date, an end date or the
                    // forever flag, even when an instant is also present.
                    if (element.PeriodType == PeriodTypeEnum.Instant)
                    {
                        if (!string.IsNullOrEmpty(ctx.Period.StartDate) || !string.IsNullOrEmpty(ctx.Period.EndDate) ||
                            ctx.Period.Forever)
                        {
                            Msg.Add(string.Format("事实值“{0}”与其上下文“{1}”时期类型不一致", fact.Name, fact.ContextRef));
                            continue;
                        }
                    }

                }
                return Msg.Count == 0;
            }
            catch (Exception ex)
            {
                // Messages added before the exception stay in Msg, and this extra message makes
                // the return below false.
                Msg.Add(string.Format("2.0.5规则校验出错：" + ex.Message));
            }

            return Msg.Count == 0;
        }

        #endregion
    }
}
