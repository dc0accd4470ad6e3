/*
 * Takes the reporting date from the last hyphen-separated part of the instance file name and
 * requires every fact whose element type is "nonnum:escapedItemType" to use a context on that
 * date. Durations are compared by end date and instants by their instant; forever contexts are
 * always reported. Facts whose context or element cannot be found are skipped. An unreadable date
 * in the file name stops the rule with a single message.
 */
using System;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.TaxonomyService;
using System.Globalization;
using CaltaFen.XBRL.Validate.Gzw._2013;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    [XbrlValidate("GZW2013", ValidateType.vt_Ins)]
    internal class No3_09_02 : IValidate
    {
        private Instance _currentInstance;

        public string Define
        {
            get { return "在实例文档中，对于附注中包含的文字信息的标记，无论该文字描述事件是否影响整个会计期间，都应当将上下文的时期元素的日期设置为本次报送的会计期间。"; }
        }

        public string ValidateId
        {
            get { return "3.09.02"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg(ValidateId, Define);
            _currentInstance = validateCase.Instance;
            var fileName = _currentInstance.File.FileName;
            //实例文档文件名称：000002-10位组织机构代码+yyyyMMdd.xbrl
            string[] fileNameSplits = fileName.ToLower().Replace(".xml", string.Empty).Replace(".xbrl", string.Empty).
                Split('-');
            string datePart = fileNameSplits[fileNameSplits.Length - 1];
            DateTime fileDate;
            // The format must match exactly, so "2013123" or "20130231" fail here.
            if (!DateTime.TryParseExact(datePart, "yyyyMMdd", null, DateTimeStyles.None, out fileDate))
            {
                Msg.Add("实例文档的文件名称不符合规范");
                return false;
            }

            // The date is turned back into the text form used in contexts, e.g. "2013-12-31",
            // because periods are compared as strings, ordinally, not as dates.
            string curFileDate = fileDate.ToString("yyyy-MM-dd");

            //上下文Id与上下文一览。
            var contDic = GzwValidater2013.GetYieldContextDic(validateCase, _currentInstance.File.FileName);
            //依次检查每一个事实值
            foreach (var fact in _currentInstance.AllFactList)
            {
                Context curContext;
                if (!contDic.TryGetValue(fact.ContextRef, out curContext)) continue;
                var curElement = _currentInstance.DTS.ElementList.GetElementByKey(fact.Name);
                if (curElement == null) continue;
                if (!"nonnum:escapedItemType".Equals(curElement.Type)) continue;

                // For durations the start date plays no part.
                switch (curContext.Period.PeriodType)
                {
                    case PeriodTypeEnum.duration:
                        if (!curContext.Period.EndDate.Equals(curFileDate, StringComparison.Ordinal))
                        {
                            Msg.Add(string.Format("数据项{0}对应的上下文{1}的日期{2}与当前会计期间{3}不一致",
                                                  fact.Name, curContext.Id, curContext.Period.EndDate, curFileDate));
                        }
                        break;
                    case PeriodTypeEnum.instant:
                        if (!curContext.Period.Instant.Equals(curFileDate, StringComparison.Ordinal))
                        {
                            Msg.Add(string.Format("数据项{0}对应的上下文{1}的日期{2}与当前会计期间{3}不一致",
                                                  fact.Name, curContext.Id, curContext.Period.Instant, curFileDate));
                        }
                        break;
                    // A forever period has no date, so it can never equal the reporting date.
                    case PeriodTypeEnum.forever:
                        Msg.Add(string.Format("数据项{0}对应的上下文{1}的日期{2}与当前会计期间{3}不一致",
                                      fact.Name, curContext.Id, "forever", curFileDate));
                        break;
                }
            }
            return Msg.Count == 0;
        }
    }
}
