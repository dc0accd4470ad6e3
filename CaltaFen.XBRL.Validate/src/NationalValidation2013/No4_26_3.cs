/*
 * Rejects extension role types whose id or roleURI repeats one already used by the general or
 * industry taxonomy. The known values come from the role-type dictionaries stored in OtherInfo
 * under "CasRoleType" and "HyRoleType", each treated as empty when its key is absent. Their Id and
 * RoleURI values are merged into two sets, and each non-read-only role type in the DTS is looked
 * up in them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class No4_26_3 : IValidate
    {
        public string Define
        {
            get { return "企业应当为扩展链接角色定义角色类型（roleType）元素， 且角色类型元素的角色通用资源标识符（roleURI）和标识符（id）属 性必须唯一，不能与通用分类标准或行业扩展分类标准重复。"; }
        }

        public string ValidateId
        {
            get { return "4.26.3"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            object temp;
            Dictionary<string, RoleTypeValid> dicHyRoleType;
            // The stored value must be a Dictionary<string, RoleTypeValid>; any other type makes
            // the cast throw InvalidCastException.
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
            HashSet<string> setId = new HashSet<string>();
            // Ids and roleURIs are kept in separate sets, so an id is only compared with ids and a
            // roleURI only with roleURIs.
            HashSet<string> setRoleUri = new HashSet<string>();
            foreach (var item in dicHyRoleType.Values)
            {
                setId.Add(item.Id);
                setRoleUri.Add(item.RoleURI); 
            }
            foreach (var item in dicCasRoleType.Values)
            {
                setId.Add(item.Id);
                setRoleUri.Add(item.RoleURI); 
            }


            var dts=validateCase.Dts;
            Msg=new ValidateMsg();
            // Read-only role types are skipped, so base-taxonomy roles that appear in the DTS are
            // not reported.
            foreach (RoleType roleType in dts.RoleTypeList)
            {
                if (roleType.XBRLFile.ReadOnly)
                    continue;
                // A match on either value is enough, and a role type matching both still gets a
                // single message.
                if (setId.Contains(roleType.ID) || setRoleUri.Contains(roleType.RoleURI))
                {
                    Msg.Add(string.Format("角色{0}的角色类型与通用分类标准或行业标准有重复", roleType.RoleURI));
                }
            }
            return Msg.Count == 0;
        }
    }
}
