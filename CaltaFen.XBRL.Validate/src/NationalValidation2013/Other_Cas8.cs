/*
 * Confirms that each role used by a definition, presentation or calculation link is declared as a
 * role type whose UsedOn list allows that kind of link, then reports declared role types that no
 * link uses. Role types are first indexed by URI. Links are then checked against that index while
 * the roles they use are collected in a set, and the unused check compares the index with that
 * set. Only role URIs starting with the CompanyUrl value from the case's other info are tested for
 * being unused.
 */
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;
using System.Collections.Generic;
using System.Linq;
using System;
namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class Other_Cas8 : IValidate
    {
        public string Define
        {
            get { return "RoleType在指定UsedOn的所有的链接库中使用。列报链接库中不能存在冗余的列报关系。"; }
        }

        public string ValidateId
        {
            get { return "辅助校验1.0.8"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            this.Msg = new ValidateMsg();
            DTS dts = validateCase.Dts;
            Dictionary<string, RoleType> dic = new Dictionary<string, RoleType>();
            HashSet<string> roleCounterDic = new HashSet<string>();
            foreach (RoleType role in dts.RoleTypeList)
            {
                // Dictionary.Add throws ArgumentException when two role types share a URI, which
                // stops the whole check.
                dic.Add(role.RoleURI, role);
            }

            RoleType linkRole;
            foreach (DefinitionLink definitionLink in dts.DefinitionLinkList)
            {
                // An undeclared role gets one message and skips the UsedOn check, and it is not
                // recorded as used.
                if (!dic.TryGetValue(definitionLink.Role, out linkRole))
                {
                    Msg.Add(string.Format("定义链接库角色{0}未在角色类别列表中定义", definitionLink.Role));
                    continue;
                }
                // A definition role enters the used set only when its UsedOn list allows
                // definition links. Presentation and calculation roles below are recorded even
                // when their UsedOn check fails.
                if (!linkRole.UsedOnList.Contains(UsedOn.DefinitionLink))
                {
                    Msg.Add(string.Format("定义链接库角色{0}在角色类别列表中未设置为可用", definitionLink.Role));
                }
                else if (!roleCounterDic.Contains(definitionLink.Role))
                {
                    roleCounterDic.Add(definitionLink.Role);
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
                if (!roleCounterDic.Contains(presentationLink.Role))
                {
                    roleCounterDic.Add(presentationLink.Role);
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
                if (!roleCounterDic.Contains(calculationLink.Role))
                {
                    roleCounterDic.Add(calculationLink.Role);
                }
            }
            object objCompanyUrl;
            // Without a CompanyUrl entry, the unused-role check is skipped entirely.
            if (validateCase.OtherInfo.TryGetValue("CompanyUrl", out objCompanyUrl))
            {
                string companyUrl = objCompanyUrl.ToString();
                foreach (var roleInfo in dic)
                { 
                    // The prefix match ignores case. With CompanyUrl abc, a declared but unused
                    // role ABC/r1 is reported, while an unused xyz/r1 is not.
                    if(!roleCounterDic.Contains(roleInfo.Key) &&roleInfo.Key.StartsWith(companyUrl,StringComparison.OrdinalIgnoreCase))
                    {
                        Msg.Add(string.Format("角色类型URI“{0}”,id“{1}”没有在ELR中使用到", roleInfo.Value.RoleURI, roleInfo.Value.ID));
                    }
                }
            }
            return Msg.Count == 0;
         
        }

    }
}
