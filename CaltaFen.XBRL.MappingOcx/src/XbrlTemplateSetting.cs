/*
 * Holds the naming settings for a template taxonomy and round-trips them as one semicolon-joined
 * string, with ToStr writing the five fields in the order FromStr reads them. SetNameSpace
 * replaces Prefix with generated instance-head XML, which then travels as the fifth field.
 * GetFileName derives each linkbase file's path from FileName.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;
using System.Xml;
using System.IO;

namespace CaltaFen.XBRL.MappingOcx
{
    [Serializable]
    public class XbrlTemplateSetting
    {
        public string NameSpace;
        public string ShortName;
        public string Dwzdm;
        public string FileName;
        public XbrlTemplateSetting()
        {
            this.NameSpace = "http://SYSNAMESPACE";
            this.ShortName = "SYSSHORTNAME";
            this.Dwzdm = "SYSDWZDM";
            this.FileName = "SYSTMPNAME";
            Prefix = "SYP";
        }
        private string _TmpXsdFolder;
        public string Prefix { get; private set; }
        public string TmpXsdFolder { get { return _TmpXsdFolder; } set { _TmpXsdFolder = value; } }

        /// <summary>
        /// Needs at least five fields, or the indexing throws; fields beyond the fifth are ignored.
        /// ToStr does not escape values, so a value containing ';' shifts every later field.
        /// </summary>
        public void FromStr(string str)
        {
            var strArr = str.Split(';');
            this.NameSpace = strArr[0];
            this.ShortName = strArr[1];
            this.Dwzdm = strArr[2];
            this.FileName = strArr[3];
            this.Prefix = strArr[4];
        }

        public string ToStr()
        {
            return string.Join(";", new string[] { this.NameSpace, this.ShortName, this.Dwzdm, this.FileName, this.Prefix });
        }

        public void SetNameSpace(DTS dts)
        {
            var xmlDoc = new XmlDocument();
            Instance.CreateInsHead(xmlDoc, dts);
            // Removing the closing root tag leaves the rest of the generated head as text in
            // Prefix.
            this.Prefix = xmlDoc.OuterXml.Replace("</xbrli:xbrl>", "");
        }

        public string GetFileName(string tarFolder, FileType schema, string extInfo)
        {
            string tarFileName = this.FileName;
            switch (schema)
            {
                case FileType.schema:
                    tarFileName += ".xsd";
                    break;
                case FileType.pre:
                    tarFileName += "_pre.xml";
                    break;
                case FileType.def:
                    tarFileName += "_def.xml";
                    break;
                case FileType.cal:
                    tarFileName += "_cal.xml";
                    break;
                case FileType.Lable:
                    // The comparison is exact and case-sensitive, so any value other than "en"
                    // picks the Chinese label file. For example, FileName "SYSTMPNAME" with "en"
                    // gives tarFolder/SYSTMPNAME_lab_en.xml.
                    if (extInfo.Equals("en"))
                    {
                        tarFileName += "_lab_en.xml";
                    }
                    else
                    {
                        tarFileName += "_lab_cn.xml";
                    }
                    break;
                default:
                    throw new Exception("不支持的链接库类型");
            }
            tarFileName = Path.Combine(tarFolder,tarFileName);
            return tarFileName;
        }
    }
}
