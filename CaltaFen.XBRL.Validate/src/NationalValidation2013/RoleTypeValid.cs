/*
 * Describes a role type by a Key, a RefKey and a Title, and derives its Id and role URI from them
 * in two variants. The CAS variant prefixes Key with "RT_" for the Id and keeps the URI as
 * assigned. The BNK variant builds both Id and URI from RefKey and Key.
 */
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    #region RoleValid

    /// <summary>
    /// 角色类型有效性验证规则
    /// </summary>
    abstract class RoleTypeValid
    {
        /// <summary>
        /// 关键字
        /// </summary>
        public string Key;
        /// <summary>
        /// 关联关键字，用于生成角色的链接路径，链接路径批为cas，bnk，scp，ins
        /// </summary>
        public string RefKey;
        /// <summary>
        /// 角色类型的Id
        /// </summary>
        public abstract string Id { get; set; }
        /// <summary>
        /// 角色类型的Uri
        /// </summary>
        public abstract string RoleURI { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title;
    }

    /// <summary>
    /// CAS行业的角色类型有效性定义错误
    /// </summary>
    class CasRoleTypeValid : RoleTypeValid
    {
        public override string RoleURI{ get; set; }

        /// <summary>
        /// 角色类型的Id
        /// </summary>
        public override string Id
        {
            // The setter discards its value, so Id always follows the current Key.
            get { return "RT_" + Key; }
            set { }
        }
    }

    /// <summary>
    /// BNK行业的角色类型有效性定义错误
    /// </summary>
    class BnkRoleTypeValid : RoleTypeValid
    {
        /// <summary>
        /// 存储角色类型的Uri
        /// </summary>
        string _roleUri;

        public override string RoleURI
        {
            get
            {
                // The URI is built on first read and then cached, so later changes to Key or
                // RefKey do not alter it. Assigning null or an empty string makes the next read
                // rebuild it.
                if (string.IsNullOrEmpty(_roleUri))
                {
                    _roleUri = string.Format("http://xbrl.mof.gov.cn/role/cas/bnk_2012-11-30_role-{0}/{1}", RefKey, Key);
                }

                return _roleUri;
            }
            set { _roleUri = value; }
        }
        /// <summary>
        /// 角色类型的Id
        /// </summary>
        public override string Id
        {
            // With RefKey "R" and Key "K", this Id ends in "role-R_K", while the URI ends in
            // "role-R/K".
            get { return string.Format("bnk_2012-11-30_role-{0}_{1}", RefKey, Key); }
            set { }
        }
    }
    #endregion
}
