/*
 * Dispatches validation of an instance to the year-specific validator chosen by the report year
 * string, passing the caller's error list through by reference.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.Gzw._2013;

namespace CaltaFen.XBRL.Validate.Gzw
{
    public class GzwValidater
    {
        public static void Validate(Instance curInstance, string year, ref List<ValidateMsg> errList)
        {
            //年报年份
            switch (year)
            {
                case "2013":
                    new GzwValidater2013().Validate(curInstance, ref errList);
                    break;
                default:
                    // Any year other than exactly "2013", including null, throws instead of
                    // skipping validation.
                    throw new NotImplementedException("暂不支持其他年份的校验");
            }
        }
    }
}
