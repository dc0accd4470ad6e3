/*
 * Checks, for every fact in the instance, that its element's period type matches the period
 * written in its context. Validate creates a fresh message collector, then gets two maps from
 * GzwValidater2013: elements keyed by fact name and contexts keyed by context id. It walks all
 * facts and adds at most one error message per fact. The rule passes only when no message was
 * added.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Gzw._2013;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    [XbrlValidate("GZW2013", ValidateType.vt_Ins)]
    class Other_CasEx3 : IValidate
    {
        #region IValidate 成员

        public string Define
        {
            get
            {
                return "事实值的元素时期类型应与其引用的上下文保持一致。";
            }
        }

        public string ValidateId
        {
            get
            {
                return "辅助校验1.01.03";
            }
        }

        public ValidateMsg Msg
        {
            get;
            set;
        }

        /// <summary>
        /// The element and context maps come from GzwValidater2013. Any exception is turned into a
        /// single message instead of being thrown.
        /// </summary>
        public bool Validate(Interface.ValidateCase validateCase)
        {
            // Msg is recreated on every call, so messages from an earlier run do not carry over
            // into this result.
            this.Msg = new ValidateMsg(this.ValidateId, this.Define);
            Instance instance = validateCase.Instance;
            try
            {
                // The context map is built for this instance's file name, so ContextRef values are
                // looked up among that file's contexts.
                Dictionary<string, Context> contextDic = GzwValidater2013.GetYieldContextDic(validateCase, instance.File.FileName);
                Dictionary<string, Element> elmDic = GzwValidater2013.GetElmDic(validateCase);
                Element element;
                Context context;
                foreach (Fact fact in instance.AllFactList)
                {
                    // A fact with no known element, or no known context, is reported once and
                    // skips the period comparison.
                    if (!elmDic.TryGetValue(fact.Name, out element))
                    {
                        this.Msg.Add(string.Format("事实值“{0}”找不到对应元素", fact.Name));
                        continue;
                    }
                    if (!contextDic.TryGetValue(fact.ContextRef, out context))
                    {
                        this.Msg.Add(string.Format("事实值“{0}”找不到对应上下文“{1}”", fact.Name, fact.ContextRef));
                        continue;
                    }
                    // A Duration element fails when its context has an instant value. For example,
                    // a Duration fact whose context instant is "2013-12-31" gets one message,
                    // while a context with start and end dates passes.
                    if (element.PeriodType == PeriodTypeEnum.Duration &&  !string.IsNullOrEmpty(context.Period.Instant))
                    {
                        this.Msg.Add(string.Format("事实值“{0}”与其上下文“{1}”时期类型不一致", fact.Name, fact.ContextRef));
                        continue;
                    }
                    // An Instant element fails if its context has a start date, an end date or the
                    // forever flag. It passes only when none of the three is set.
                    if (element.PeriodType == PeriodTypeEnum.Instant)
                    {
                        if (!string.IsNullOrEmpty(context.Period.StartDate) || !string.IsNullOrEmpty(context.Period.EndDate) || context.Period.Forever)
                        {
                            this.Msg.Add(string.Format("事实值“{0}”与其上下文“{1}”时期类型不一致", fact.Name, fact.ContextRef));
                            continue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is already concatenated before string.Format runs, so braces
                // in ex.Message can make Format throw.
                this.Msg.Add(string.Format("规则校验出错："+ex.Message));
            }
            // Any message counts as failure, including missing-element, missing-context and
            // caught-exception messages.
            return this.Msg.Count == 0;
        }


        #endregion
    }
}
