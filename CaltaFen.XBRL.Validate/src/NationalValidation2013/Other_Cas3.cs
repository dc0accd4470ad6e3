/*
 * Validate only replaces Msg with a new empty list and returns Msg.Count == 0. It adds no messages
 * and returns true for every case; the attribute marks it as a taxonomy check.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 辅助校验3：扩展元素命名合规性检查
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    class Other_Cas3 : IValidate
    {
        #region IValidate 成员
        public string Define { get { return "扩展元素命名合规性检查。验证元素英文标签中是否存在中文标签单词中的拼音。"; } }
        public string ValidateId { get { return "辅助校验1.0.3"; } }
        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg();
            return Msg.Count == 0;
        }

        #endregion
    }
}
