/*
 * Checks rule 2.7 over the non-read-only files of the DTS, using the instance's DTS when an
 * instance is present. A single pass records which file types occur. Afterwards one message is
 * added if any of the schema, calculation, definition, presentation or label files is missing, and
 * another if a reference linkbase is present, so up to two messages can result.
 */
using System;
using System.Windows.Forms;
using CaltaFen.XBRL.Core;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyBusiness;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    #region 2.7
    /// <summary>
    /// 36.企业扩展分类标准应当包含扩展分类标准模式文件和与其相关 的链接库文件。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_All)]
    class No2_7 : IValidate
    {
        #region IValidate Members

        public string Define
        {
            get { return @"企业扩展分类标准应当包含扩展分类标准模式文件和与其相关的链接库文件。"; }
        }

        public string ValidateId
        {
            get { return "2.7"; }
        }

        public ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(ValidateCase validateCase)
        {
            Msg = new ValidateMsg();

            DTS _currentDts;
            Instance instance = validateCase.Instance;
            if (instance != null) _currentDts = instance.DTS;
            else _currentDts = validateCase.Dts;

            // Each flag records presence only: several files of one type count the same as one. An
            // empty file list leaves all five required flags false and fails the rule.
            bool isSchemaFileValid = false, isCalFileValid = false, isDefFileValid = false, isPreFileValid = false, isLabelFileValid = false, loadRefFile = false;
            foreach (var file in _currentDts.FileManager.AllFiles)
            {
                // Read-only files are not part of the extension, so they neither satisfy nor break
                // the rule.
                if (!file.ReadOnly)
                {
                    switch (file.Type)
                    {
                        case FileType.CAL:
                            isCalFileValid = true; break;
                        case FileType.DEF:
                            isDefFileValid = true; break;
                        case FileType.LAB:
                            isLabelFileValid = true; break;
                        case FileType.PRE:
                            isPreFileValid = true; break;
                        case FileType.SCHEMA:
                            isSchemaFileValid = true; break;
                        case FileType.REF:
                            loadRefFile = true; break;
                    }
                }
            }

            if (!(isCalFileValid && isDefFileValid && isLabelFileValid && isPreFileValid && isSchemaFileValid))
            {
                Msg.Add("企业扩展分类标准应当包含扩展分类标准模式文件和与其相关的链接库文件");
            }

            // A reference linkbase in the extension fails the rule even when all the required
            // files are present.
            if (loadRefFile)
            {
                Msg.Add("企业扩展分类标准应不应包含引用链接库");
            }
            return Msg.Count == 0;
        }
        #endregion

    }
    #endregion
}
