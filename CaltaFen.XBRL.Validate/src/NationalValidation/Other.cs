/*
 * Checks each fact in the instance whose decimals attribute is set, is not "INF" after trimming,
 * and whose value parses as a double. A decimals value that is not an integer is reported;
 * otherwise the digits after the decimal point are compared with it. Messages collect in Msg,
 * which each Validate call replaces.
 */
using System;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    class Other : IValidate
    {
        private Instance _currentInstance;
        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();

            // value is only used to test that the fact's text parses as a number; decimals
            // receives the parsed attribute.
            double value;
            int decimals;
            foreach (Fact fact in _currentInstance.FactList)
            {
                //需要验证小数位与值是否统一
                if (!String.IsNullOrEmpty(fact.Decimals) && fact.Decimals.Trim() != "INF" && Double.TryParse(fact.Value, out value))
                {
                    // A decimals value such as "2.5" or "abc" fails here and is reported once for
                    // that fact.
                    if (!Int32.TryParse(fact.Decimals, out decimals))
                    {
                        Msg.Add(string.Format("事实值{0}（上下文{1}）的小数位有误", fact.Name, fact.ContextRef));
                    }
                    else
                    {
                        // The count of digits after the first '.' must equal decimals exactly,
                        // e.g. "12.50" with decimals 2 passes, with decimals 1 fails.
                        string[] res = fact.Value.Split('.');

                        // Values without a '.' are never flagged, so "100" passes with any
                        // decimals value, including negative ones.
                        if (res.Length >= 2 && res[1].Length != decimals)
                        {
                            Msg.Add(string.Format("事实值{0}（上下文{1}）的小数位{2}与事实值{3}不一致", fact.Name, fact.ContextRef, decimals, fact.Value));
                        }
                    }
                }
            }

            // An instance with no facts, or none that qualify, returns true.
            return Msg.Count == 0;
        }

        public string Define
        {
            get { return "基于“通用分类标准”的问题。"; }
        }

        public string ValidateId
        {
            get { return "其他"; }
        }


    }
}
