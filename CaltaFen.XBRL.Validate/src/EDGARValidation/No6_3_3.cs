/*
 * Checks the names of writable XBRL files against a {base}-{date} pattern. The instance name is
 * checked first, and on a match its base and date parts are stored in baseRegex and dateRegex. The
 * entry-point schema must then carry that same base and date, and every other writable file must
 * add the suffix for its kind, such as _pre.xml for presentation. The two fields are the state
 * these steps share, so the instance step has to run before the schema and linkbase checks. Each
 * mismatch adds a message and makes Validate return false.
 */
using System;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.EDGARValidation
{
    public class No6_3_3 : Interface.IValidate
    {
        private DTS _currentDTS;

        /// <summary>
        /// This is null when the case has no instance, and then the schema name itself supplies
        /// base and date.
        /// </summary>
        private Instance _currentInstance;

        public Interface.ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(Interface.ValidateCase validateCase)
        {
            _currentDTS = validateCase.Dts;
            _currentInstance = validateCase.Instance;
            bool result = true;
            Msg = new Interface.ValidateMsg();

            //instance文件名称验证
            string instanceFileName;
            if (_currentInstance != null)
            {
                instanceFileName = _currentInstance.File.FileName;
                // Example: abc-20100331.xml matches with base abc and date 20100331 (year 2010,
                // month 03, day 31), and those values drive every check below. The result is
                // assigned rather than combined because this is the first check to run.
                result = ValidateFileName(@"The instance file name", instanceFileName, @"^(?<base>[a-z][a-z0-9_]*)-(?<date>(([1|2]\d{3})(0?[1-9]|1[0-2])((0?[1-9])|((1|2)[0-9])|30|31)))\.xml$");
            }

            //Schema文件名称校验
            string schemaFileName = _currentDTS.FileManager.PointFile.FileName;
            // Both fields stay empty unless the instance name matched. In that case the schema
            // name is tested on its own pattern, and a match stores its base and date instead.
            if (string.IsNullOrEmpty(baseRegex) || string.IsNullOrEmpty(dateRegex))
            {//如果baseRegex或者dateRegex为空，则用单独的正则式验证Schema文件
                if (!ValidateFileName(@"The taxonomy shema file name", schemaFileName, @"(?<base>[a-z][a-z0-9_]*)-(?<date>(([1|2]\d{3})(0?[1-9]|1[0-2])((0?[1-9])|((1|2)[0-9])|30|31)))\.xsd"))
                {
                    result = false;
                }
            }
            else
            {
                // With base abc and date 20100331 the pattern is abc-20100331\.xsd, so the schema
                // name must contain the instance's base and date followed by .xsd.
                string tempRegexStr = baseRegex + @"-" + dateRegex + @"\.xsd";
                if (!System.Text.RegularExpressions.Regex.IsMatch(schemaFileName, tempRegexStr))
                {
                    Msg.Add(string.Format(@"The taxonomy shema file name '{0}' does not match the naming rules.{1}{2}", _currentDTS.FileManager.PointFile.FileName, "``", _currentDTS.FileManager.PointFile.FileName));
                    result = false;
                }
            }



            //其他文件的名称验证
            string shemaFileRegexStr = baseRegex + @"-" + dateRegex;
            // Each file kind gets its own pattern, made of base-date plus a suffix. With base abc
            // and date 20100331, a label linkbase must match abc-20100331_lab.xml.
            string shemaRegex = shemaFileRegexStr + @"\.xsd";
            string preLabelRegex = shemaFileRegexStr + @"_pre.xml";
            string defRegex = shemaFileRegexStr + @"_def.xml";
            string calRegex = shemaFileRegexStr + @"_cal.xml";
            string labRegex = shemaFileRegexStr + @"_lab.xml";
            string refRegex = shemaFileRegexStr + @"_ref.xml";

            string fileName;
            foreach (XBRLFile file in _currentDTS.FileManager.AllFiles)
            {
                fileName = file.FileName;
                // Read-only files are never checked. The entry-point schema is skipped because it
                // was handled above, and any other schema file must match base-date.xsd.
                if (!file.ReadOnly && !fileName.Equals(schemaFileName))
                {
                    switch (file.Type)
                    {
                        case FileType.PreFile:
                            {
                                if (!System.Text.RegularExpressions.Regex.IsMatch(fileName, preLabelRegex))
                                {
                                    Msg.Add(string.Format(@"The presentation linkbase file name '{0}' does not match the naming rules.{1}{2}", fileName, "``", fileName));
                                    result = false;
                                }
                                break;
                            }
                        case FileType.DefinitionFile:
                            {
                                if (!System.Text.RegularExpressions.Regex.IsMatch(fileName, defRegex))
                                {
                                    Msg.Add(string.Format(@"The definition linkbase file name '{0}' does not match the naming rules.{1}{2}", fileName, "``", fileName));
                                    result = false;
                                }
                                break;
                            }
                        case FileType.CalFile:
                            {
                                if (!System.Text.RegularExpressions.Regex.IsMatch(fileName, calRegex))
                                {
                                    Msg.Add(string.Format(@"The calculation linkbase file name '{0}' does not match the naming rules.{1}{2}", fileName, "``", fileName));
                                    result = false;
                                }
                                break;
                            }
                        case FileType.LabelFile:
                            {
                                if (!System.Text.RegularExpressions.Regex.IsMatch(fileName, labRegex))
                                {
                                    Msg.Add(string.Format(@"The label linkbase file name '{0}' does not match the naming rules.{1}{2}", fileName, "``", fileName));
                                    result = false;
                                }
                                break;
                            }
                        case FileType.ReferenceFile:
                            {
                                if (!System.Text.RegularExpressions.Regex.IsMatch(fileName, refRegex))
                                {
                                    Msg.Add(string.Format(@"The reference linkbase file name '{0}' does not match the naming rules.{1}{2}", fileName, "``", fileName));
                                    result = false;
                                }
                                break;
                            }
                        case FileType.ShemaFile:
                            {
                                if (!System.Text.RegularExpressions.Regex.IsMatch(fileName, shemaRegex))
                                {
                                    Msg.Add(string.Format(@"The shema file name '{0}' does not match the naming rules.{1}{2}", fileName, "``", fileName));
                                    result = false;
                                }
                                break;
                            }
                        // File types other than the six listed pass without a check.
                        default:
                            {
                                break;
                            }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Tests fileName against regexStr. On a match it stores the base and date named groups in
        /// baseRegex and dateRegex and returns true. Otherwise it adds a message starting with
        /// errorText and returns false, leaving both fields unchanged. A pattern without those
        /// named groups stores empty values.
        /// </summary>
        private bool ValidateFileName(string errorText, string fileName, string regexStr)
        {
            if (System.Text.RegularExpressions.Regex.IsMatch(fileName, regexStr))
            {
                baseRegex = System.Text.RegularExpressions.Regex.Match(fileName, regexStr).Groups["base"].Value;
                dateRegex = System.Text.RegularExpressions.Regex.Match(fileName, regexStr).Groups["date"].Value;
            }
            else
            {
                Msg.Add(string.Format(@"{0} '{1}' does not match the naming rules.{2}{3}", errorText, fileName, "``", fileName));
                return false;
            }
            return true;
        }

        public string Define
        {
            get
            {
                // This is plain rule text: {base}, {date} and the other placeholders are shown
                // literally, not filled in.
                return @"XBRL document names must match {base}-{date}[_{suffix}].{extension}.";
            }
        }

        public string ValidateId
        {
            get
            {
                return "EFM 6.3.3";
            }
        }
        /// <summary>
        /// base正则式
        /// </summary>
        private string baseRegex = string.Empty;
        /// <summary>
        /// date正则式
        /// </summary>
        private string dateRegex = string.Empty;
    }
}
