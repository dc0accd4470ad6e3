/*
 * Checks the roleURI layout of extension role types when OtherInfo "RefXsdType" equals rt_Hy. A
 * non-empty CompanyUrl is required, and each non-read-only role type must start with it. The rest,
 * split on '/' with empty parts dropped, must have six parts: "role", "cas", an unchecked third
 * part, two six-character codes and the code 3–4 part. The middle codes are checked against the
 * industry dictionary "HyRoleType" or the general one "CasRoleType". As in rule 4.26.4, the first
 * failed test gives one message per role type, except for code 4.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class No4_26_5 : IValidate
    {
        public string Define
        {
            get { return "企业自定义扩展链接角色的角色通用资源标识符（roleURI） 属性的命名格式为{企业网络域名}/role/cas/{所引用行业扩展分类标 准英文缩写}/{编码 1}/{编码 2}/{编码 3}[编码 4]。"; }
        }

        public string ValidateId
        {
            get { return "4.26.5"; }
        }

        public Interface.ValidateMsg Msg { get; set; }

        public bool Validate(Interface.ValidateCase validateCase)
        {
            object temp;
            if (!validateCase.OtherInfo.TryGetValue("RefXsdType", out temp))
            {
                return true;
            }
            // Msg is created before the type test, so with a RefXsdType other than rt_Hy the rule
            // returns true with an empty message list.
            Msg = new ValidateMsg();
            if (temp.ToString() != RefXsdType.rt_Hy.ToString())
            {
                return true;
            }
            string netVersion;
            if (validateCase.OtherInfo.TryGetValue("CompanyUrl", out temp))
            {
                netVersion = temp.ToString();
            }
            else
            {

                netVersion = null;
            }
            // A missing or empty CompanyUrl stops the rule with one message before any role type
            // is read.
            if (string.IsNullOrEmpty(netVersion))
            {
                Msg.Add("必须输入公司域名网址。");
                return false;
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

            var dts = validateCase.Dts;
            foreach (RoleType roleType in dts.RoleTypeList)
            {
                if (roleType.XBRLFile.ReadOnly)
                    continue;
                if (!string.IsNullOrEmpty(netVersion) && !roleType.RoleURI.StartsWith(netVersion))
                {
                    Msg.Add(string.Format("角色“{0}”命名不符合规范", roleType.RoleURI));
                    continue;
                }
                char[] c = { '/' };
                var rolePath = roleType.RoleURI.Substring(netVersion.Length);
                string[] arrRoleUriSub = rolePath.Split(c, StringSplitOptions.RemoveEmptyEntries);
                if (arrRoleUriSub.Length !=6)
                {
                    Msg.Add(string.Format("角色“{0}”命名不符合规范", roleType.RoleURI));
                    continue;
                }
                string subRole = arrRoleUriSub[0];
                if (!subRole.Equals("role"))
                {
                    Msg.Add(string.Format("角色“{0}”命名不符合规范", roleType.RoleURI));
                    continue;
                }
                string subCas = arrRoleUriSub[1];
                if (!subCas.Equals("cas"))
                {
                    Msg.Add(string.Format("角色“{0}”命名不符合规范", roleType.RoleURI));
                    continue;
                }
                // Part 3 is read as subCode2 and part 4 as subCode1; in the example subCode2 is
                // "100000" and subCode1 is "000000".
                string subCode2 = arrRoleUriSub[3];
                string subCode1 = arrRoleUriSub[4];
                if (subCode2.Length != 6 || subCode1.Length != 6)
                {
                    Msg.Add(string.Format("角色“{0}”命名不符合规范", roleType.RoleURI));
                    continue;
                }
                // A subCode1 other than "000000" must be a key of the industry dictionary, and
                // that entry's Id supplies the code compared with subCode2.
                if (!subCode1.Equals("000000"))
                {
                    RoleTypeValid roleTypeValid;
                    if (!dicHyRoleType.TryGetValue(subCode1,out roleTypeValid))
                    {
                        Msg.Add(string.Format("角色“{0}”对行业标准的引用有误", roleType.RoleURI));
                        continue;
                    }
                    else
                    {
                        // The Id is split on '_' and '-' and the sixth piece is taken, so the Id
                        // needs at least six pieces or the indexing throws.
                        string code1 = roleTypeValid.Id.Split(new char[] { '_', '-' })[5];
                        // This passes when either code starts with '6' or the two are equal.
                        if (subCode2[0] != '6' && code1[0]!='6' && !code1.Equals(subCode2))
                        {
                            Msg.Add(string.Format("角色“{0}”对通用分类标准的引用有误", roleType.RoleURI));
                            continue;
                        }
                    }
                }//已知公司主体对行业引用时，要求两个编码相等
                else
                {
                    // When subCode1 is "000000", subCode2 must start with '6' or be a key of the
                    // general dictionary; in the example "100000" must be such a key.
                    if (subCode2[0] != '6' && !dicCasRoleType.ContainsKey(subCode2))
                    {
                        Msg.Add(string.Format("角色“{0}”对通用分类标准的引用有误", roleType.RoleURI));
                        continue;
                    }
                }

                // The same split as rule 4.26.4: six characters of code 3, the rest as code 4. A
                // shorter last part is reported as a naming error.
                if (arrRoleUriSub[5].Length < 6)
                {
                    Msg.Add(string.Format("角色“{0}”命名不符合规范", roleType.RoleURI));
                    continue;
                }
                string subCode3 = arrRoleUriSub[5].Substring(0, 6);
                string subCode4 = arrRoleUriSub[5].Length > 6 ? arrRoleUriSub[5].Substring(6) : null;

                if (subCode3[5] != '1' && subCode3[5] != '2' && subCode3[5] != '3' && subCode3[5] != '4')
                {
                    Msg.Add(string.Format("角色“{0}”的编码3规则有误", roleType.RoleURI));
                    continue;
                }
                if (!string.IsNullOrEmpty(subCode4))
                {
                    foreach (char item in subCode4)
                    {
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
