/*
 * Reports any xml:base attribute in the instance document, in the DTS entry schema and in the
 * other editable DTS files. Validate checks the instance first and then the DTS, using the same
 * XPath query each time. Each of the two checks is skipped when its object is null. For files
 * other than the instance and the entry schema, GetErrorText supplies the opening words of the
 * message by file type.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;
using System.Xml;
 

namespace CaltaFen.XBRL.Validate.EDGARValidation
{
    /// <summary>
    /// Searches the instance, the entry schema and every editable DTS file for any xml:base
    /// attribute.
    /// </summary>
    public class No6_3_11:Interface.IValidate
    {
        private DTS _currentDTS;
        /// <summary>
        /// Both fields are overwritten from the validation case on every call, so nothing carries
        /// over between runs.
        /// </summary>
        private Instance _currentInstance;

        public Interface.ValidateMsg Msg
        {
            get;
            set;
        }

        /// <summary>
        /// The result starts true and only ever turns false. One offending file is enough to fail
        /// the rule, yet every check still runs, so each such file gets its own message.
        /// </summary>
        public bool Validate(Interface.ValidateCase validateCase)
        {
            bool result = true;
            Msg = new Interface.ValidateMsg();

            _currentDTS = validateCase.Dts;
            _currentInstance = validateCase.Instance;

            //instance
            if (_currentInstance != null)
            {
                // Any xml:base attribute, on any element, fails the file.
                XmlNodeList nodes = _currentInstance.File.Document.SelectNodes("//@*[local-name()='base' and namespace-uri()='http://www.w3.org/XML/1998/namespace']");
                // A single message covers the file, whether one attribute or many were found.
                if (nodes.Count > 0)
                {
                    this.Msg.Add(string.Format("The instance file {0} contains xml:base attribute.", _currentInstance.File.FileName));
                    result = false;
                }
            }


            //dts
            if (_currentDTS != null)
            {
                // The entry schema is checked on its own and then skipped in the loop below by
                // name, so it is never reported twice.
                string pointFileName = _currentDTS.FileManager.PointFile.FileName;
                //Point file
                XmlNodeList pointNodes = _currentDTS.FileManager.PointFile.Document.SelectNodes("//@*[local-name()='base' and namespace-uri()='http://www.w3.org/XML/1998/namespace']");
                // The entry schema is checked whatever its ReadOnly flag, unlike the files in the
                // loop below.
                if (pointNodes.Count > 0)
                {
                    // Unlike the messages in the loop, this one has no "``" marker, so the file
                    // name appears only inside the text. The instance message above is built the
                    // same way.
                    this.Msg.Add(string.Format("The taxonomy schema file {0} contains xml:base attribute.", pointFileName));
                    result = false;
                }

                //others
                XmlNodeList nodes;
                foreach (XBRLFile file in _currentDTS.FileManager.AllFiles)
                {  
                    // Read-only files are skipped, so base attributes in those files are never
                    // reported.
                    if (!file.ReadOnly &&! file.FileName.Equals(pointFileName))
                    {
                        nodes = file.Document.SelectNodes("//@*[local-name()='base' and namespace-uri()='http://www.w3.org/XML/1998/namespace']");
                        if (nodes.Count > 0)
                        {
                            // The words from GetErrorText are joined straight to "contains", then
                            // the "``" marker and the file name follow. For example, a label file
                            // "abc_lab.xml" gives a message starting "The label linkbase file
                            // 'abc_lab.xml'" and ending "``abc_lab.xml".
                            this.Msg.Add(string.Format("{0}contains xml:base attribute.{2}{1}", GetErrorText(file), file.FileName, "``"));
                            result = false;
                        }

                    }
                    
                }

              

            }

            return result;
        }

        /// <summary>
        /// Returns the opening words of a message for each file type; unknown types fall back to
        /// "other linkbase".
        /// </summary>
        private string GetErrorText(XBRLFile xbrlFile)
        {
            switch (xbrlFile.Type)
            {
                case FileType.ShemaFile:
                    {
                        return string.Format("The taxonomy schema file '{0}' ",xbrlFile.FileName);
                    }
                case FileType.PreFile:
                    {
                        return string.Format("The presentation linkbase file '{0}'", xbrlFile.FileName);
                    }
                case FileType.DefinitionFile:
                    {
                        return string.Format("The definition linkbase file '{0}'", xbrlFile.FileName);
                    }
                case FileType.CalFile:
                    {
                        return string.Format("The calculation linkbase file '{0}'", xbrlFile.FileName);
                    }
                case FileType.LabelFile:
                    {
                        return string.Format("The label linkbase file '{0}'", xbrlFile.FileName);
                    }
                case FileType.ReferenceFile:
                    {
                        return string.Format("The reference linkbase file '{0}'", xbrlFile.FileName);
                    }
                default:
                    {
                        return string.Format("The other linkbase file '{0}'", xbrlFile.FileName);
                    }
                    
            }
        }

        public string Define
        {
            get
            {
                return @"Attribute xml:base must not appear in any Interactive Data document.";
            }
        }

        public string ValidateId
        {
            get
            {
                return "EFM 6.3.11";
            }
        }

        public string FileLocaltion
        {
            get;
            set;
        }
    }
}
