/*
 * Fails the taxonomy when it extends the reference linkbase. Every file of type LinkRef in the DTS
 * file manager that is not read-only adds a message with its file name and sets the result to
 * false.
 */
using System;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Core;
using CaltaFen.XBRL.TaxonomyBusiness;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No4_24 : IValidate
    {
        DTS _currentDts;
        public string Define
        {
            get { return "企业扩展分类标准链接库中不能包含参考链接库。"; }
        }

        public string ValidateId
        {
            get { return "4.24"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            var result = true;
            var refFiles = _currentDts.FileManager.AllFiles.Where(t => t.Type == FileType.LinkRef);
            foreach (var file in refFiles)
            {
                // Read-only LinkRef files produce no message; only editable ones count as an
                // extension.
                if (file.ReadOnly == false)
                {
                    Msg.Add("不能扩展参考链接库。" + string.Format("{0}{1}", "``", file.FileName));
                    result = false;
                }
            }
            return result;
        }

        
    }
}
