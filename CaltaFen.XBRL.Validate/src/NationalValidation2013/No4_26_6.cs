/*
 * Checks role-type definitions in two passes. First, every definition, presentation and
 * calculation link whose role has no matching role type in the DTS adds a message. Then every role
 * type, read-only ones included, whose roleURI splits on '/' into eight parts is checked. Its text
 * must begin with "[last part]" plus the layer name picked by the sixth character of code 3, and
 * must contain a '-'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class No4_26_6 : IValidate
    {
        DTS _currentDts;
        public string Define
        {
            get { return "企业自定义扩展链接角色的角色类型应当包含定义（Definition）元素，该定义元素命名应当能清晰表示相关财务信息关系的主题，命名格式为{[编码]} {财务报告标记层级} - {财务信息主题}。"; }
        }

        public string ValidateId
        {
            get { return "4.26.6"; }
        }

        public Interface.ValidateMsg Msg { get; set; }

        public bool Validate(Interface.ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            HashSet<string> setDef = new HashSet<string>();
            HashSet<string> setPre = new HashSet<string>();
            HashSet<string> setCal = new HashSet<string>();
            Dictionary<string, RoleType> dicRoleType=new Dictionary<string,RoleType>();
            foreach (RoleType roletype in _currentDts.RoleTypeList)
            {
                // Add throws ArgumentException when two role types share a RoleURI.
                dicRoleType.Add(roletype.RoleURI, roletype);
            }
            foreach (DefinitionLink link in _currentDts.DefinitionLinkList)
            {
                if (!dicRoleType.ContainsKey(link.Role))
                {
                    Msg.Add(string.Format("定义链接角色“{0}”的角色类型应当包含定义（Definition）元素。", link.Role));
                }
                if (!setDef.Contains(link.Role))
                {
                    setDef.Add(link.Role);
                }
            }
            foreach (PresentationLink link in _currentDts.PresentationLinkList)
            {
                if (!dicRoleType.ContainsKey(link.Role))
                {
                    Msg.Add(string.Format("列报链接角色“{0}”的角色类型应当包含定义（Definition）元素。", link.Role));
                }
                if (!setPre.Contains(link.Role))
                {
                    setPre.Add(link.Role);
                }
            }
            foreach (CalculationLink link in _currentDts.CalculationLinkList)
            {
                if (!dicRoleType.ContainsKey(link.Role))
                {
                    Msg.Add(string.Format("计算链接角色“{0}”的角色类型应当包含定义（Definition）元素。", link.Role));
                }
                if (!setCal.Contains(link.Role))
                {
                    setCal.Add(link.Role);
                }
            }
            foreach (RoleType roletype in _currentDts.RoleTypeList)
            {
                string[] arrSub = roletype.RoleURI.Split('/');

                if (arrSub.Length == 8)
                {
                    string role = arrSub[7];
                    // PadRight lets a last part shorter than six characters reach index 5 as a
                    // space, which selects "#" as the layer name.
                    string strCode= role.PadRight(6).Substring(0, 6);
                    char code3=strCode[5];
                    string typeStrPre = roletype.Text.Split('-')[0];
                    string typeStrSuf =string.Format("[{0}]{1}",role, code3=='4'?"Details":code3=='3'?"Policies":code3=='2'?"Notes":code3=='1'?"Statements":"#");
                    // Example: last part "100002ab" gives code3 '2' and the expected prefix
                    // "[100002ab]Notes". The text "[100002ab] Notes - Income" has the first piece
                    // "[100002ab] Notes ", which starts with that prefix once spaces are removed,
                    // so it passes. Text without a '-' fails.
                    if (!roletype.Text.Contains('-') || !typeStrPre.Replace(" ", "").StartsWith(typeStrSuf))
                    {
                        // The message shows Definition, while the test reads Text.
                        Msg.Add(string.Format("角色“{0}”命名不符合“[编码] 财务报告标记层级 - 财务信息主题”规范", roletype.Definition));
                    }
                
                }
            }
            

            return Msg.Count == 0;
        }
    }
}
