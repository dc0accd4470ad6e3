/*
 * Hooks a naming check into taxonomy actions. Init subscribes Receive to the global taxonomy
 * event. Receive does nothing while the static switch is false, which is its starting value. When
 * the switch is on, before an element is added or modified Receive strips any prefix from the name
 * and throws if the name matches neither pattern.
 */
using System;
using System.Linq;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyBusiness;
using CaltaFen.XBRL.TaxonomyService;
using System.Windows.Forms;
using CaltaFen.XBRL.Validate.RegularExpressions;
using System.Text.RegularExpressions;


namespace CaltaFen.XBRL.Validate
{
    public class ValidateBeforeSave
    {

        // 验证模块的开关，需要检查的时候再打开
        public static bool ValidateNationRule = false;

        public static void Init()
        {
            TaxonomyGlobal.Receive += Receive;

        }

        public static void Receive(ActionEnum action, string key, params object[] args)
        {
            if (!ValidateNationRule) return;

            if (action == ActionEnum.BeforeExecute)
            {
                switch (key)
                {
                    case "System_SaveFile":
                        { 
                            break;
                        }
                    case "Element_Add":
                    case "Element_Modify":
                        var name = args[0].ToString();

                        if (name.Contains(":"))
                        {
                            // Only the part after the first colon is kept, so "ns:CashFlow" is
                            // checked as "CashFlow".
                            name = name.Split(':')[1];
                        }
                        Regex regSmall = new Regex(RegularExpressionClass.BigCamelCase);
                        Regex regBig = new Regex(RegularExpressionClass.SmallCamelCase);
                        // A name passes if either pattern matches. "companyCode" fits the first
                        // pattern, which needs 8 to 25 characters and a lower-case start.
                        // "CashFlow" fits the second. "cash" is too short for the first and lacks
                        // a capital for the second, so it throws.
                        if (!regSmall.IsMatch(name) && !regBig.IsMatch(name))
                        {
                            throw new Exception("元素名称不符合驼峰命名法。");

                        }

                        break;

                    default:
                        { 
                            break;
                        }
                }
            }


        }
    }
}
