/*
 * Checks rule 2.5. Each file it covers must declare UTF-8 in its XML declaration: the instance
 * file if there is one, plus every non-read-only file of that instance's DTS, or of the case's DTS
 * when there is no instance. Validate adds one message per failing file to a fresh Msg and passes
 * only when none was added. IsFileEncodingValid loads each file and looks only at its first node.
 */
using System;
using System.IO;
using System.Linq;

using CaltaFen.XBRL.TaxonomyBusiness;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Core;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.InstanceService;
using System.Windows.Forms;
using System.Xml;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    #region 2.5
    /// <summary>
    /// 企业扩展分类标准和实例文档应当采用与通用分类标准及产业分类标准一致的编码方式， 即 UTF-8 编码。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_All)]
    class No2_5 : IValidate
    {
        #region IValidate Members

        public string Define
        {
            get { return @"企业扩展分类标准和实例文档应当采用与通用分类标准及行业扩展分类标准一致的编码方式，即“UTF8”编码。"; }
        }

        public string ValidateId
        {
            get { return "2.5"; }
        }

        public ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(ValidateCase validateCase)
        {
            // Msg is replaced on each call, so messages from an earlier run never carry over.
            Msg = new ValidateMsg();

            DTS _currentDts;
            Instance instance = validateCase.Instance;
            if (instance != null)
            {
                if (!IsFileEncodingValid(instance.File.URI.LocalPath))
                {
                    Msg.Add(string.Format("文件{0}的编码格式不符合规范", instance.File.FileName));
                } 
                // The instance's own DTS is used instead of validateCase.Dts, so the taxonomy
                // files checked are the ones the instance refers to.
                _currentDts = instance.DTS;
            }
            else _currentDts = validateCase.Dts;

            if (_currentDts != null)
            {
                foreach (var file in _currentDts.FileManager.AllFiles)
                {
                    // Files marked read-only are skipped, so only the editable taxonomy files are
                    // checked.
                    if (!file.ReadOnly && !IsFileEncodingValid(file.URI.LocalPath))
                    {
                        Msg.Add(string.Format("文件{0}的编码格式不符合规范", file.FileName));
                    }
                }
            }

            return Msg.Count == 0;
        }

        /// <summary>
        /// 判断文件编码是否合法
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <returns></returns>
        private bool IsFileEncodingValid(string fileName)
        {
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities that the file
            // references.
            xmldoc.XmlResolver = null;
            xmldoc.Load(fileName);
            // When a file begins with an XML declaration, the first child's InnerText is the
            // declaration text, e.g. version="1.0" encoding="UTF-8".
            string top = xmldoc.FirstChild.InnerText;

            // The test is a case-insensitive substring match on that text: "UTF-8" and "utf-8"
            // pass, while "UTF8" or a missing encoding attribute fail.
            if (string.IsNullOrEmpty(top) || !top.ToLower().Contains("encoding") || !top.ToLower().Contains("utf-8"))
            {
                return false;
            }

            return true;
        }

        #endregion

    }
    #endregion
}
