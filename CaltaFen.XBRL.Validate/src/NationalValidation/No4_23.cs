/*
 * Fails the extension when any reference linkbase file in the DTS file manager is writable. The
 * files are filtered by FileType.Reference, and each one whose ReadOnly flag is false adds a
 * message and clears the pass flag.
 */
using System.Linq;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;


namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 企业扩展分类标准链接库中不能包含参考链接库。
    /// </summary>
    public class No4_23 : IValidate
    {
        private DTS _currentDts;
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            bool pass = true;
            #region 实现
            var referenceFiles = _currentDts.FileManager.AllFiles.Where(t => t.Type == FileType.Reference);
            foreach (XBRLFile file in referenceFiles)
            {
                // Read-only reference files pass without a message. Each writable one is reported,
                // with its file name appended after a "``" marker.
                if (!file.ReadOnly)
                {
                    Msg.Add("不能扩展参考链接库。" + string.Format("{0}{1}", "``", file.FileName));
                    pass = false;
                }                
            }            
            #endregion
            return pass;
        }
        /// <summary>
        /// 验证定义
        /// </summary>

        public string Define
        {
            get
            {
                return "企业扩展分类标准链接库中不能包含参考链接库。";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "4.23"; }
        }
        #endregion
    }
}
