/*
 * Checks that each role used by a definition, presentation or calculation link is declared as a
 * role type, and that the role type's UsedOn list includes that kind of link. Role types are
 * indexed by URI, then each link collection is walked and each failure adds one message. The
 * result is true only when no message was added.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;


namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class Other_CasEx1 : IValidate
    {
        public string Define
        {
            get { return "定义、列报、计算链接库使用的角色必须在角色类别列表中有定义。"; }
        }

        public string ValidateId
        {
            get { return "辅助校验2.0.1"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            this.Msg = new ValidateMsg();

            DTS dts = validateCase.Dts;
            System.Collections.Generic.Dictionary<string, RoleType> dic = new System.Collections.Generic.Dictionary<string, RoleType>();
            foreach (RoleType role in dts.RoleTypeList)
            {
                // Dictionary.Add throws ArgumentException when two role types share a URI, which
                // ends the check before any link is read.
                dic.Add(role.RoleURI, role);
            }

            RoleType linkRole;
            foreach (DefinitionLink definitionLink in dts.DefinitionLinkList)
            {
                // A role missing from the index gets one message and skips the UsedOn test, so one
                // link never gets both messages.
                if (!dic.TryGetValue(definitionLink.Role, out linkRole))
                {
                    Msg.Add(string.Format("定义链接库角色{0}未在角色类别列表中定义", definitionLink.Role));
                    continue;
                }
                // Links are checked one by one, so several links that share a failing role add one
                // message each.
                if (!linkRole.UsedOnList.Contains(UsedOn.DefinitionLink))
                {
                    Msg.Add(string.Format("定义链接库角色{0}在角色类别列表中未设置为可用", definitionLink.Role));
                }
            }

            foreach (PresentationLink presentationLink in dts.PresentationLinkList)
            {
                if (!dic.TryGetValue(presentationLink.Role, out linkRole))
                {
                    Msg.Add(string.Format("列报链接库角色{0}未在角色类别列表中定义", presentationLink.Role));
                    continue;
                }
                if (!linkRole.UsedOnList.Contains(UsedOn.PresentationLink))
                {
                    Msg.Add(string.Format("列报链接库角色{0}在角色类别列表中未设置为可用", presentationLink.Role));
                }
            }

            foreach (CalculationLink calculationLink in dts.CalculationLinkList)
            {
                if (!dic.TryGetValue(calculationLink.Role, out linkRole))
                {
                    Msg.Add(string.Format("计算链接库角色{0}未在角色类别列表中定义", calculationLink.Role));
                    continue;
                }
                if (!linkRole.UsedOnList.Contains(UsedOn.CalculationLink))
                {
                    Msg.Add(string.Format("计算链接库角色{0}在角色类别列表中未设置为可用", calculationLink.Role));
                }
            }
            return Msg.Count == 0;
        }

    }
}
