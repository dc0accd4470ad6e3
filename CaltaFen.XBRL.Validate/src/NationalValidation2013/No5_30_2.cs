/*
 * Checks that text-block facts carry the reporting period's date. The report date comes from the
 * last hyphen-separated part of the taxonomy entry file's name. Each fact whose element type is
 * nonnum:escapedItemType is then matched to its context. A duration end date or instant date that
 * differs from the report date as text adds a message, and so does any forever period. Facts whose
 * context id is not in the instance, or whose element is not found, are skipped.
 */
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using System;
using System.Collections.Generic;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 在实例文档中，对于附注中包含的文字信息的标记，无论该文字描述事件是否影响整个会计期间，都应当将上下文的时期元素的日期设置为本次报送的会计期间。
    /// （通过事实对应的上下文方式判断，判断其对应的上下文中的时期类型是duration时，
    /// 上下文中时期的结束日期等于实例文档对应报表的决算日）
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No5_30_2 : IValidate
    {
        private Instance _currentInstance;

        #region IValidate 成员
        public string Define { get { return "在实例文档中，对于附注中包含的文字信息的标记，无论该文字描述事件是否影响整个会计期间，都应当将上下文的时期元素的日期设置为本次报送的会计期间。"; } }
        public string ValidateId { get { return "5.30.2"; } }
        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg();
            _currentInstance = validateCase.Instance;
            //分类标准入口文件的文件中的文件名称
            string xsdFileName = _currentInstance.DTS.FileManager.PointFile.FileName;

            // For a name like abc-20131231.xsd the name is lowercased, ".xsd" is removed, and the
            // last part after splitting on '-' is 20131231. A name with no hyphen yields the whole
            // name, which must then itself be the date.
            string[] arry = xsdFileName.ToLower().Replace(".xsd", "").Split('-');
            string reportDateStr = arry[arry.Length - 1];
            DateTime tempDate;
            // If the last part is not a yyyyMMdd date, the check ends at once with a single
            // message and false, before any fact is read.
            if (!DateTime.TryParseExact(reportDateStr, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out tempDate))
            {
                Msg.Add("分类标准入口文件名称不符合规范");
                return false;
            }

            // The date is rewritten as yyyy-MM-dd so it compares as text with context dates; for
            // example, 20131231 becomes 2013-12-31.
            string reportDate = tempDate.ToString("yyyy-MM-dd");

            //所有的上下文ID
            Dictionary<string, Context> contextDic = new Dictionary<string, Context>();
            foreach (var item in _currentInstance.ContextList)
            {
                // Add throws ArgumentException on a repeated context id, so duplicate ids stop
                // this check with an exception.
                contextDic.Add(item.Id, item);
            }

            Context tmpContext;
            Element element;
            //检测上下文中的时期类型是duration时，上下文中时期的结束日期等于实例文档对应报表的决算日
            foreach (var fact in _currentInstance.FactList)
            {
                if (!contextDic.TryGetValue(fact.ContextRef, out tmpContext))
                {
                    continue;
                }
                else
                {
                    element = _currentInstance.DTS.ElementList.GetElementByKey(fact.Name);

                    if (element == null || !"nonnum:escapedItemType".Equals(element.Type))
                        continue;

                    switch (tmpContext.Period.PeriodType)
                    {
                        case PeriodTypeEnum.duration:
                            // The comparison is ordinal, so a date with a time part such as
                            // 2013-12-31T00:00:00 does not equal 2013-12-31. The continue here
                            // moves on to the next fact, not just out of the switch.
                            if (tmpContext.Period.EndDate.Equals(reportDate, StringComparison.Ordinal))
                                continue;
                            else
                                Msg.Add(string.Format("数据项{0}对应的上下文{1}的日期{2}与当前会计期间{3}不一致",fact.Name,tmpContext.Id,tmpContext.Period.EndDate,reportDate));
                            break;
                        case PeriodTypeEnum.instant:
                            if (tmpContext.Period.Instant.Equals(reportDate, StringComparison.Ordinal))
                                continue;
                            else
                                Msg.Add(string.Format("数据项{0}对应的上下文{1}的日期{2}与当前会计期间{3}不一致", fact.Name, tmpContext.Id, tmpContext.Period.Instant, reportDate));
                            break;
                        case PeriodTypeEnum.forever:
                            Msg.Add(string.Format("数据项{0}对应的上下文{1}的日期{2}与当前会计期间{3}不一致", fact.Name, tmpContext.Id, "forever", reportDate));
                            break;
                        default:
                            break;
                    }
                }
            }

            return Msg.Count == 0;
        }
        #endregion
    }
}
