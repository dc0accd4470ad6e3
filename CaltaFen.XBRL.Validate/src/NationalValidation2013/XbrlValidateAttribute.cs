/*
 * Attaches a validation rule number and a ValidateType to whatever it decorates; the constructor
 * sets both values, and they can be read back as properties.
 */
using System;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 扩展的验证规则定义，用在国标验证一章
    /// </summary>
    class XbrlValidateAttribute : Attribute
    {
        public XbrlValidateAttribute(string validateId,ValidateType type)
        {
            ValidateId = validateId;
            Type = type;
        }
        /// <summary>
        /// 验证规则编号
        /// </summary>
        public string ValidateId { get; set; }

        /// <summary>
        /// 验证规则类型
        /// </summary>
        public ValidateType Type { get; set; }

    }
}
