/*
 * Contract for a validation rule: Validate checks a ValidateCase and reports through Msg, while
 * Define and ValidateId describe the rule.
 */
namespace CaltaFen.XBRL.Validate.Interface
{
    public interface IValidate
    {
        ValidateMsg Msg { get; set; }

        bool Validate(ValidateCase validateCase);
        /// <summary>
        /// 验证定义
        /// </summary>
        string Define { get; }
        /// <summary>
        /// 验证ID
        /// </summary>
        string ValidateId { get; }
    }
}
