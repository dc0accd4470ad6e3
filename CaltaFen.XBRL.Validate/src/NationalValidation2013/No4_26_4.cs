/*
 * Checks the roleURI layout of extension role types when OtherInfo "RefXsdType" equals rt_Cas.
 * Each non-read-only role type is split on '/' and tested in order: company URL prefix, part
 * count, the "role" and "cas" segments, code 2, the code 1 reference, then code 3 and code 4. The
 * first failing test adds one message and moves on to the next role type. The code 4 test is the
 * exception and reports every bad character. The result is true only if no message was added.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class No4_26_4 : IValidate
    {
        public string Define
        {
            get { return "企业自定义扩展链接角色的角色通用资源标识符（roleURI） 属性的命名格式为为{企业网络域名}/role/cas/{编码 1}/{编码 2}/{编码3}[编码 4]。"; }
        }

        public string ValidateId
        {
            get { return "4.26.4"; }
        }

        public Interface.ValidateMsg Msg { get; set; }

        public bool Validate(Interface.ValidateCase validateCase)
        {
            object temp;
            // Without RefXsdType, or with any other type, the rule returns true before Msg is
            // created.
            if (!validateCase.OtherInfo.TryGetValue("RefXsdType",out temp))
            {
                return true;
            }
            // The comparison uses the string form of the value, so either the enum value or its
            // name stored as a string matches.
            if (temp.ToString()!=RefXsdType.rt_Cas.ToString())
            {
                return true;
            }
            Msg=new ValidateMsg();
            string netVersion;
            if (validateCase.OtherInfo.TryGetValue("CompanyUrl", out temp))
            {
                 netVersion= temp.ToString();
            }
            else
            {
                
                // With no CompanyUrl the prefix test is skipped and only the segment layout is
                // checked.
                netVersion = null;
            }
            Dictionary<string, RoleTypeValid> dicHyRoleType;
            if (validateCase.OtherInfo.TryGetValue("HyRoleType", out temp))
            {
                dicHyRoleType = (Dictionary<string, RoleTypeValid>)temp;
            }
            else
            {
                dicHyRoleType = new Dictionary<string, RoleTypeValid>();
            }
            Dictionary<string, RoleTypeValid> dicCasRoleType;
            if (validateCase.OtherInfo.TryGetValue("CasRoleType", out temp))
            {
                dicCasRoleType = (Dictionary<string, RoleTypeValid>)temp;
            }
            else
            {
                dicCasRoleType = new Dictionary<string, RoleTypeValid>();
            }


            var dts=validateCase.Dts;
            foreach (RoleType roleType in dts.RoleTypeList)
            {
                if (roleType.XBRLFile.ReadOnly)
                    continue;
                if (!string.IsNullOrEmpty(netVersion) && !roleType.RoleURI.StartsWith(netVersion))
                {
                    Msg.Add(string.Format("角色“{0}”命名不符合规范",roleType.RoleURI));
                    continue;
                }
                string[] arrRoleUriSub = roleType.RoleURI.Split('/');
                if (arrRoleUriSub.Length !=8)
                {
                    Msg.Add(string.Format("角色“{0}”命名不符合规范", roleType.RoleURI));
                    continue;
                }
                string subRole = arrRoleUriSub[3];
                if (!subRole.Equals("role"))
                {
                    Msg.Add(string.Format("角色“{0}”命名不符合规范", roleType.RoleURI));
                    continue;
                }
                string subCas = arrRoleUriSub[4];
                if (!subCas.Equals("cas"))
                {
                    Msg.Add(string.Format("角色“{0}”命名不符合规范", roleType.RoleURI));
                    continue;
                }
                string subCode1 = arrRoleUriSub[5];
                string subCode2 = arrRoleUriSub[6];
                if (!subCode2.Equals("000000"))
                {
                    Msg.Add(string.Format("角色“{0}”的编码2应为“000000”", roleType.RoleURI));
                    continue;
                }
                // Code 1 starting with '6' marks a company-defined role and skips the lookup; any
                // other code must be a known general-taxonomy role key. An empty code 1 is
                // reported.
                bool badReference = subCode1.Length == 0 || (subCode1[0] != '6' && !dicCasRoleType.ContainsKey(subCode1));
                if (badReference)
                {
                    Msg.Add(string.Format("角色“{0}”对通用分类标准的引用有误", roleType.RoleURI));
                    continue;
                }

                // Code 3 is the first six characters; anything after them is code 4. Fewer than
                // six characters is reported.
                if (arrRoleUriSub[7].Length < 6)
                {
                    Msg.Add(string.Format("角色“{0}”的编码3规则有误", roleType.RoleURI));
                    continue;
                }
                string subCode3 = arrRoleUriSub[7].Substring(0, 6);
                string subCode4 = arrRoleUriSub[7].Length > 6 ? arrRoleUriSub[7].Substring(6) : null;
                // The sixth character of code 3 must be 1 to 4. For the last part "100002ab", code
                // 3 is "100002" (ending in '2', accepted) and code 4 is "ab".
                if (subCode3[5] != '1' && subCode3[5] != '2' && subCode3[5] != '3' && subCode3[5] != '4')
                {
                    Msg.Add(string.Format("角色“{0}”的编码3规则有误", roleType.RoleURI));
                    continue;
                }
                if (!string.IsNullOrEmpty(subCode4))
                {
                    foreach (char item in subCode4)
                    {
                        // There is no continue here: each character outside a–z adds its own
                        // message, so code 4 "aB1" gives two.
                        if (item < 'a' || item > 'z')
                        {
                            Msg.Add(string.Format("角色“{0}”的编码4规则有误", roleType.RoleURI));
                        }
                    }
                }


            }

            return Msg.Count == 0;
        }
    }
}
