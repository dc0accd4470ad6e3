/*
 * Holds one element's descriptive attributes as independent string properties, each a plain
 * get/set over its own private field. Nothing is computed, validated or defaulted, so every
 * property is null until assigned, and setting one never changes another, which lets callers fill
 * them in any order. Values described as decimal places, precision and divisor are kept as text,
 * so any parsing or range checks fall to whoever reads them.
 */
using System;

namespace CaltaFen.ROL.XBRL.MiddleDataInstance
{
    /// <summary>
    /// 标准元素指标属性对象
    /// </summary>
    public class ElementZBInfo
    {

        #region 属性
        /// <summary>
        /// 角色KEY
        /// </summary>
        private string roleKey;
        /// <summary>
        /// Stored exactly as assigned; null and an empty string are both accepted and stay
        /// distinct.
        /// </summary>
        public string RoleKey
        {
            get { return roleKey; }
            set { roleKey = value; }
        }
        /// <summary>
        /// 角色定义
        /// </summary>
        private string roleName;
        public string RoleName
        {
            get { return roleName; }
            set { roleName = value; }
        }
        /// <summary>
        /// 角色标题
        /// </summary>
        private string roleTitle;
        public string RoleTitle
        {
            get { return roleTitle; }
            set { roleTitle = value; }
        }

        /// <summary>
        /// 表ID
        /// </summary>
        private string formId;
        public string FormId
        {
            get { return formId; }
            set { formId = value; }
        }

        /// <summary>
        /// 链接KEY
        /// </summary>
        private string linkKey;
        public string LinkKey
        {
            get { return linkKey; }
            set { linkKey = value; }
        }

        /// <summary>
        /// 元素名
        /// </summary>
        private string elementName;
        public string ElementName
        {
            get { return elementName; }
            set { elementName = value; }
        }

        /// <summary>
        /// 类型
        /// </summary>
        private string type;
        /// <summary>
        /// Free text with no enumeration behind it, so any value a caller assigns is kept
        /// unchanged.
        /// </summary>
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        /// <summary>
        /// 期间类型
        /// </summary>
        private string periodType;
        public string PeriodType
        {
            get { return periodType; }
            set { periodType = value; }
        }
        /// <summary>
        /// 维度
        /// </summary>
        private string dimension;
        /// <summary>
        /// Separate from DefaultDimension below; assigning one never fills in or overrides the
        /// other.
        /// </summary>
        public string Dimension
        {
            get { return dimension; }
            set { dimension = value; }
        }
        /// <summary>
        /// 指标ID
        /// </summary>
        private string zb;
        public string ZB
        {
            get { return zb; }
            set { zb = value; }
        }
        /// <summary>
        /// 小数位数
        /// </summary>
        private string decimalPlaces;
        /// <summary>
        /// The public name Decimal is backed by the field decimalPlaces; because it is a string, a
        /// value such as "2" is never checked to be a number, and negative or non-numeric text is
        /// kept as is.
        /// </summary>
        public string Decimal
        {
            get { return decimalPlaces; }
            set { decimalPlaces = value; }
        }
        /// <summary>
        /// 元素精确度
        /// </summary>
        private string precision;
        /// <summary>
        /// Held as text next to Decimal, and the class enforces no relation between the two, so
        /// both may be set at once.
        /// </summary>
        public string Precision
        {
            get { return precision; }
            set { precision = value; }
        }
        /// <summary>
        /// 单位类型
        /// </summary>
        private string unit;
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// 语言
        /// </summary>
        private string lang;
        public string Lang
        {
            get { return lang; }
            set { lang = value; }
        }
        /// <summary>
        /// 倍数量级
        /// </summary>
        private string sysDivisor;
        /// <summary>
        /// Backed by sysDivisor; a caller that uses it as a scale must parse it first, and null
        /// means it was never assigned.
        /// </summary>
        public string Sys_Divisor
        {
            get { return sysDivisor; }
            set { sysDivisor = value; }
        }

        /// <summary>
        /// 前缀
        /// </summary>
        private string prefix;
        public string Prefix
        {
            get { return prefix; }
            set { prefix = value; }
        }

        /// <summary>
        /// 元素ID
        /// </summary>
        private string id;
        /// <summary>
        /// Kept apart from ElementName and ZB, and nothing here makes it unique across instances.
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 维度属性集
        /// </summary>
        private string defaultDimension;
        public string DefaultDimension
        {
            get { return defaultDimension; }
            set { defaultDimension = value; }
        }
        #endregion
    }
}
