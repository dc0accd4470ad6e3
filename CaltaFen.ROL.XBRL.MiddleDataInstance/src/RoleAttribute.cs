/*
 * Carries a role's attributes as seven string properties, each a plain get/set over a private
 * field, with no logic, validation or default beyond null. The comments call Segment, Unit,
 * Decimal and Precision collections, yet each holds one string, so any splitting into items is
 * left to callers.
 */
using System;

namespace CaltaFen.ROL.XBRL.MiddleDataInstance
{
    /// <summary>
    /// 角色属性对象
    /// </summary>
    public  class RoleAttribute
    {
        /// <summary>
        /// 角色Key
        /// </summary>
        private string roleName;
        public string RoleName
        {
            get { return roleName; }
            set { roleName = value; }
        }
        /// <summary>
        /// 角色名称
        /// </summary>
        private string roleTitle;
        public string RoleTitle
        {
            get { return roleTitle; }
            set { roleTitle = value; }
        }
        /// <summary>
        /// 维度集合
        /// </summary>
        private string segment;
        public string Segment
        {
            get { return segment; }
            set { segment = value; }
        }
        /// <summary>
        /// 单位集合
        /// </summary>
        private string unit;

        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        /// <summary>
        /// 小数位数集合
        /// </summary>
        private string decimalPlaces;
        /// <summary>
        /// Exposes the field decimalPlaces; its text is stored unchecked, as in ElementZBInfo.
        /// </summary>
        public string Decimal
        {
            get { return decimalPlaces; }
            set { decimalPlaces = value; }
        }
        /// <summary>
        /// 精确度集合
        /// </summary>
        private string precision;
        public string Precision
        {
            get { return precision; }
            set { precision = value; }
        }
        /// <summary>
        /// 倍数量级
        /// </summary>
        private string sysDivisor;
        /// <summary>
        /// Unlike the four properties above, it is not described as a collection and holds a single
        /// value.
        /// </summary>
        public string Sys_Divisor
        {
            get { return sysDivisor; }
            set { sysDivisor = value; }
        }
    }
}
