/*
 * Finds dates used both as an instant and as a duration's start date. Contexts are read in order,
 * and each date is stored in one set with a suffix naming its use, "Instance" or "StartDate". A
 * conflict is reported by whichever context comes second, and that context's date is then not
 * stored. Dates are compared as exact text, and Validate returns false after any conflict.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    class No5_29_4 : IValidate
    {
        private Instance _currentInstance;
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            bool pass = true;
            Msg = new ValidateMsg();
            HashSet<string> dateRef = new HashSet<string>();
            foreach (var context in _currentInstance.ContextList)
            {
                if (context.Period.PeriodType == PeriodTypeEnum.PeriodInstant)
                {
                    if(dateRef.Contains(context.Period.Instant+"StartDate"))
                    {
                        Msg.Add(string.Format("日期“{0}”不能同时作为上下文的时期元素的起始日期和时点元素的日期。", context.Period.Instant));
                        pass = false;
                    }
                    else if(!dateRef.Contains(context.Period.Instant+"Instance"))
                    {
                        dateRef.Add(context.Period.Instant+"Instance");
                    }
                }
                else if(context.Period.PeriodType == PeriodTypeEnum.PeriodDatation)
                {

                    // Example: an instant context stores its date plus "Instance", and a later
                    // duration whose start date has the same text finds that key and is reported.
                    // Only start dates are tracked, so an end date equal to an instant is not
                    // checked.
                    if (dateRef.Contains(context.Period.StartDate + "Instance"))
                    {
                        Msg.Add(string.Format("日期“{0}”不能同时作为上下文的时期元素的起始日期和时点元素的日期。", context.Period.StartDate));
                        pass = false;
                    }
                    else if (!dateRef.Contains(context.Period.Instant + "StartDate"))
                    {
                        dateRef.Add(context.Period.StartDate + "StartDate");
                    }

                }
            }
            return pass;
        }
        /// <summary>
        /// 验证定义
        /// </summary>

        public string Define
        {
            get
            {
                return "在同一实例文档中，同一日期不能同时作为上下文的时期元素的起始日期和时点（instant）元素的日期。";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "5.29.4"; }
        }
        #endregion
    }
}
