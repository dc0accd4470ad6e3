/*
 * Checks every fact that carries a decimals attribute against that setting and records one message
 * per offending fact in a fresh ValidateMsg; the run passes only when nothing was recorded.
 * Non-integer settings other than INF are reported at once, and integers written with a leading
 * zero are reported. Negative settings are checked against the element's type from the DTS. Zero
 * or positive settings are compared with the number of digits after the decimal point in the
 * value.
 */
using System;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    [XbrlValidate("GZW2013", ValidateType.vt_Ins)]
    class Other_Gzw1 : IValidate
    {
        #region IValidate 成员

        public string Define
        {
            get
            {
                return "检测实例文档中数据类型是数值类型的数字是否与decimal属性相匹配。";
            }
        }

        public string ValidateId
        {
            get
            {
                return "辅助校验1.01.01";
            }
        }

        public ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(Interface.ValidateCase validateCase)
        {
            // A new container each run, so Count and the return value reflect only this run.
            this.Msg = new ValidateMsg(this.ValidateId, this.Define);
            Instance  instanceObj =  validateCase.Instance;
            int decimalsInt;
            //循环所有事实
            foreach (Fact fact in instanceObj.AllFactList)
            {
                //事实值存在小数位类型
                if (!string.IsNullOrEmpty(fact.Decimals))
                {
                    //事实值的小数位数不存在，不能转换
                    if (!int.TryParse(fact.Decimals, out decimalsInt))
                    {
                        //无限制不作检查
                        if (!"INF".Equals(fact.Decimals, StringComparison.OrdinalIgnoreCase))
                        {
                            // INF in any letter case means unlimited precision and is accepted;
                            // any other non-integer setting, such as "2.5", is reported.
                            this.Msg.Add(string.Format("元素“{0}”对应的事实值“{1}”小数位设置有误", fact.Name, fact.Value));
                            continue;
                        }
                    }
                    else
                    {
                        //如果小数位设置不为0且以0为开头
                        if (decimalsInt != 0)
                        {
                            // Catches padded forms that int.TryParse still accepts, e.g. "02"
                            // parses to 2 and "-03" to -3; a plain "0" never gets here because
                            // decimalsInt is 0.
                            if (fact.Decimals.StartsWith("0") || fact.Decimals.StartsWith("-0"))
                            {
                                this.Msg.Add(string.Format("元素“{0}”的事实值，小数位“{1}”设置有误", fact.Name, fact.Decimals));
                                continue;
                            }
                        }
                        //小数位小于0
                        if (decimalsInt < 0)
                        {
                            //获取当前元素
                            Element element = instanceObj.DTS.ElementList.GetElementByKey(fact.Name);
                            //元素类型必须不为每股类型以及百分比的类型
                            if ("num:perShareItemType".Equals(element.Type) || "num:percentItemType".Equals(element.Type))
                            {
                                // Negative decimals are reported only for per-share and percent
                                // item types; for any other type the value itself is not checked.
                                this.Msg.Add(string.Format("元素“{0}”对应的事实值“{1}”的小数位“{2}”设置与其类型“{3}”不符", fact.Name, fact.Value, decimalsInt, element.Type));
                            }
                        }
                        else
                        {
                            // With zero or positive decimals the value must be non-empty and parse
                            // as a double before its fractional digits are counted.
                            double valueD;
                            //①如果值为空，②值不是数字
                            if (string.IsNullOrEmpty(fact.Value) || !double.TryParse(fact.Value, out valueD))
                            {
                                this.Msg.Add(string.Format("元素“{0}”对应的事实值“{1}”与小数位设置不符", fact.Name, fact.Value));
                                continue;
                            }
                            //分隔符
                            int lenneed = fact.Value.IndexOf('.');
                            //如果存在分隔符
                            if (lenneed > -1)
                            {
                                //如果（事实值的长度-分割符的位置-1）不等于小数位
                                if (fact.Value.Length - lenneed - 1 != decimalsInt)
                                {
                                    // Fractional digits are everything after the first '.', so
                                    // value "12.50" with decimals 2 gives 5 - 2 - 1 = 2 and
                                    // passes, while "12.5" gives 1 and is reported.
                                    this.Msg.Add(string.Format("元素“{0}”对应的事实值“{1}”与小数位设置不符", fact.Name, fact.Value));
                                }
                            }
                            //如果不存在分割符，但小数位大于0
                            else if (decimalsInt>0)
                            {
                                // A value without a point has zero fractional digits, so "100"
                                // passes with decimals 0 but is reported with decimals 2.
                                this.Msg.Add(string.Format("元素“{0}”对应的事实值“{1}”与小数位设置不符", fact.Name, fact.Value));
                            }

                        }
                    }
                }
            }
            return this.Msg.Count == 0;
        }


        #endregion
    }
}
