using System;
using System.Collections.Generic;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 在同一实例文档中，同一日期不能同时作为上下文（Context）的时期（Period）元素的起始日期（startDate）和结束日期（endDate）。
    /// </summary>
    class No5_29_3 : IValidate
    {
        private Instance _currentInstance;
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            bool pass = true;
            // Each date is stored with a suffix naming its role, "StartDate" or "EndDate", so a
            // date that starts one context and ends another is found by the later of the two.
            HashSet<string> dateRef = new HashSet<string>();
            foreach (var context in _currentInstance.ContextList)
            {
                if (context.Period.PeriodType == PeriodTypeEnum.PeriodDatation)
                {
                    // The equality is a string comparison, so an equal date written differently is
                    // not caught here.
                    if(context.Period.StartDate==context.Period.EndDate)
                    {
                        Msg.Add(string.Format("上下文“{0}”具有相同的起始日期和结束日期。", context.Id));
                        pass = false;
                    }
                    if (dateRef.Contains(context.Period.StartDate + "EndDate") || dateRef.Contains(context.Period.EndDate + "StartDate"))
                    {
                        Msg.Add(string.Format("上下文“{0}”的起始日期或结束日期已是另一上下文的结束日期或起始日期。", context.Id));
                        pass = false;
                    }
                    dateRef.Add(context.Period.StartDate + "StartDate");
                    dateRef.Add(context.Period.EndDate + "EndDate");
                    // The order check is only made when both dates can be parsed.
                    DateTime startDate;
                    DateTime endDate;
                    if (DateTime.TryParse(context.Period.StartDate, out startDate)
                        && DateTime.TryParse(context.Period.EndDate, out endDate)
                        && startDate > endDate)
                    {
                        Msg.Add(string.Format("上下文“{0}”的起始日期大于结束日期。", context.Id));
                        pass = false;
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
                return "在同一实例文档中，同一日期不能同时作为上下文（Context）的时期（Period）元素的起始日期（startDate）和结束日期（endDate）。";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "5.29.3"; }
        }
        #endregion
    }
}
