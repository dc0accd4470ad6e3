/*
 * Checks each fact's decimals attribute against its value and its element type. Integer decimals
 * must have no leading zero when nonzero, and negative decimals are reported on per-share and
 * percent types. Zero or positive decimals need a value that parses as a number and has exactly
 * that many digits after its point. Decimals that are not an integer must be INF in any letter
 * case. Facts with no decimals are skipped, and each failing fact adds at most one message.
 */
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using System;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 辅助校验5：检测实例文档中数据类型是数值类型的数字是否与decimal属性相匹配
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class Other_Cas5 : IValidate
    {
        #region IValidate 成员
        public string Define { get { return "检测实例文档中数据类型是数值类型的数字是否与decimal属性相匹配。"; } }
        public string ValidateId { get { return "辅助校验1.0.5"; } }
        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg();
            Instance currentInstance = validateCase.Instance;
            int decimalValue;
            Element elm;
            double tempDouble;
            int tempIndex;
            //检测事实小数位数的设置
            foreach (var fact in currentInstance.FactList)
            {
                if (string.IsNullOrEmpty(fact.Decimals)) continue;

                if (int.TryParse(fact.Decimals, out decimalValue))
                {
                    if (decimalValue != 0)
                    {
                        // For example, "02" and "-02" parse to 2 and -2 but are reported for the
                        // leading zero. "0" and "-0" parse to 0 and skip this test.
                        if (fact.Decimals.StartsWith("0") || fact.Decimals.StartsWith("-0"))
                        {
                            //小数设置包含前导零，格式有误
                            Msg.Add(string.Format("元素“{0}”的事实值，小数位“{1}”设置有误", fact.Name, fact.Decimals));
                            continue;
                        }
                    }

                    //驼峰规则检查:当decimals为负值时，与约束主体中元素的类型进行检查驼峰规则，
                    //元素类型为百分率（num:percentItemType）或每股收益（num:perShareItemType）
                    if (decimalValue < 0)
                    {
                        // Negative decimals on other types, or on a fact whose element is not
                        // found, pass without any check of the value's digits.
                        elm = currentInstance.DTS.ElementList.GetElementByKey(fact.Name);
                        if (elm != null && ("num:perShareItemType".Equals(elm.Type) || "num:percentItemType".Equals(elm.Type)))
                        {
                            Msg.Add(string.Format("元素“{0}”对应的事实值“{1}”的小数位“{2}”设置与其类型“{3}”不符", fact.Name, fact.Value, decimalValue, elm.Type));
                            continue;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(fact.Value) || !double.TryParse(fact.Value, out tempDouble))
                        {
                            Msg.Add(string.Format("元素“{0}”对应的事实值“{1}”与小数位设置不符", fact.Name, fact.Value));
                            continue;
                        }
                        tempIndex = fact.Value.IndexOf('.');
                        if (tempIndex > -1)
                        {
                            // Digits after the point are counted as text. "12.340" with decimals 3
                            // gives 6 - 2 - 1 = 3 and passes, while decimals 2 is reported.
                            if (fact.Value.Length - tempIndex - 1 != decimalValue)
                            {
                                Msg.Add(string.Format("元素“{0}”对应的事实值“{1}”与小数位设置不符", fact.Name, fact.Value));
                            }
                        }
                        else if (decimalValue > 0)
                        {
                            // A value with no point passes only when decimals is 0, so "100" with
                            // decimals 2 is reported.
                            Msg.Add(string.Format("元素“{0}”对应的事实值“{1}”与小数位设置不符", fact.Name, fact.Value));
                        }
                    }
                }
                else
                {
                    //判断Inf
                    if (!"INF".Equals(fact.Decimals, StringComparison.OrdinalIgnoreCase))
                    {
                        // Only "INF", ignoring case, passes here; any other non-integer text, such
                        // as "1.5", is reported.
                        Msg.Add(string.Format("元素“{0}”对应的事实值“{1}”小数位设置有误", fact.Name, fact.Value));
                    }
                }
            }

            return Msg.Count == 0;
        }

        #endregion
    }
}
