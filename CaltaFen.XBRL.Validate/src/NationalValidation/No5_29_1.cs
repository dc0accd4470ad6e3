/*
 * Checks that context dates are written as yyyy-mm-dd. Instant contexts have their Instant tested,
 * and duration contexts have their StartDate and EndDate tested. Each failing date adds its own
 * message naming the context and the text, so a duration with two bad dates yields two messages.
 * Contexts of any other period type are not checked.
 */
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using System.Text.RegularExpressions;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 实例文档中日期的格式应当定义为yyyy-mm-dd。
    /// </summary>
    class No5_29_1 : IValidate
    {
        private Instance _currentInstance;
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            // The pattern is anchored and checks ranges only: month 00 to 12 and day 00 to 31,
            // with no calendar check. Day 31 of a 30-day month therefore passes, while any
            // trailing time or zone part fails the match.
            Regex rgx = new Regex(@"^(\d{4})-(0\d{1}|1[0-2])-(0\d{1}|[12]\d{1}|3[01])$");
            bool pass = true;
            foreach (var context in _currentInstance.ContextList)
            {
                if (context.Period.PeriodType == PeriodTypeEnum.PeriodInstant)
                {
                    if (!rgx.IsMatch(context.Period.Instant))
                    {
                        Msg.Add(string.Format("上下文“{0}”的日期“{1}”不符合yyyy-mm-dd的格式。", context.Id, context.Period.Instant));
                        pass = false;
                    }
                }
                else if (context.Period.PeriodType == PeriodTypeEnum.PeriodDatation)
                {
                    if (!rgx.IsMatch(context.Period.StartDate))
                    {
                        Msg.Add(string.Format("上下文“{0}”的日期“{1}”不符合yyyy-mm-dd的格式。", context.Id, context.Period.StartDate));
                        pass = false;
                    }
                    if (!rgx.IsMatch(context.Period.EndDate))
                    {
                        Msg.Add(string.Format("上下文“{0}”的日期“{1}”不符合yyyy-mm-dd的格式。", context.Id, context.Period.EndDate));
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
                return "实例文档中日期的格式应当定义为yyyy-mm-dd";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "5.29.1"; }
        }
        #endregion
    }
}
