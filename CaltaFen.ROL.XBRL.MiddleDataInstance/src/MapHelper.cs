/*
 * Reads a role mapping INI file through IniFiles. The TransConfig section holds conversion
 * settings, which the Get* accessors read one at a time. Every other section is a role;
 * GetSections supplies that list, and each role method walks the sections the same way to build a
 * dictionary keyed by section name. ReadRoleNameValuesFormIniFile instead opens the file itself as
 * gb2312 text and parses it line by line. No results are kept between calls, so each call reads
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using System.IO;
using CaltaFen.JavaLib.text;

namespace CaltaFen.ROL.XBRL.MiddleDataInstance
{
    public class MapHelper
    {
        /// <summary>
        /// Every read goes through this wrapper of the constructor's file, except the direct parse,
        /// which only borrows its FileName.
        /// </summary>
        IniFiles _iniFiles;
        private string _textSplit;
        private string _txtSplit;
        private string _quoterChr;
        private int _dWZDMColumn;
        private int _sQColumn;
        public MapHelper(string path)
        {
            _iniFiles = new IniFiles(path);

        }

        /// <summary>
        /// These properties are plain storage; the Get* methods below read the INI on each call and
        /// never set them.
        /// </summary>
        public string TextSplit
        {
            get { return _textSplit; }
            set { _textSplit = value; }
        }

        public string TxtSplit
        {
            get { return _txtSplit; }
            set { _txtSplit = value; }
        }

        public string QuoteChr
        {
            get { return _quoterChr; }
            set { _quoterChr = value; }
        }

        public int DWZDMColumn
        {
            get { return _dWZDMColumn; }
            set { _dWZDMColumn = value; }
        }

        public int SQColumn
        {
            get { return _sQColumn; }
            set { _sQColumn = value; }
        }
        public string GetTxtSplit()
        {
            return _iniFiles.ReadString("TransConfig", "TxtSplit", "");
        }
        public string GetIsEscape()
        {
            return _iniFiles.ReadString("TransConfig", "IsEscape", "");
        }
        public string GetQuoteChr()
        {
            return _iniFiles.ReadString("TransConfig", "QuoteChr", "");
        }
        public int GetDWZDMColumn()
        {

            int _id;
            // Returns the configured column number, or -1 when the key is missing or not an
            // integer; "3" gives 3 and "3a" gives -1. GetSQColumn works the same way.
            if (int.TryParse(_iniFiles.ReadString("TransConfig", "DWZDMColumn", ""), out _id))
            {
                return _id;
            }
            return -1;
        }
        public int GetSQColumn()
        {
            int _id;
            if (int.TryParse(_iniFiles.ReadString("TransConfig", "SQColumn", ""), out _id))
            {
                return _id;
            }
            return -1;
        }
        /// <summary>
        /// 获取Ini的节名字列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetSections()
        {
            // Every section except TransConfig counts as a role section. The match is exact, so a
            // name that differs only in case is kept.
            List<string> listRoleName = new List<string>();
            StringCollection stringCollection = new StringCollection();
            _iniFiles.ReadSections(stringCollection);
            foreach (string item in stringCollection)
            {
                if (item != "TransConfig")
                {
                    listRoleName.Add(item);
                }
            }
            return listRoleName;
        }
        /// <summary>
        /// 获取本期Role元素
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<string>> GetRoleElements()
        {
            // For each role section, lists its key names in the order ReadSection returns them,
            // leaving out Sys_Divisor (exact case). If a section name repeats, its first list is
            // kept.
            Dictionary<string, List<string>> dictSectionKeys = new Dictionary<string, List<string>>();
            List<string> listSections = GetSections();
            foreach (string strSection in listSections)
            {
                List<string> listKeys = new List<string>();
                StringCollection keyStrCollection = new StringCollection();
                _iniFiles.ReadSection(strSection, keyStrCollection);
                foreach (string item in keyStrCollection)
                {
                    if (item != "Sys_Divisor")
                        listKeys.Add(item);
                }
                if (!dictSectionKeys.Keys.Contains(strSection))
                    dictSectionKeys.Add(strSection, listKeys);
            }
            return dictSectionKeys;
        }
        /// <summary>
        /// 获取本期Role值
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<string>> GetRoleValues()
        {
            // Lists each role section's values, keeping a value only if it is not a number or is a
            // number equal to zero. For example, "0" and "a=b" are kept, while "1.5" is dropped.
            // decimal.TryParse follows the current culture's number format.
            Dictionary<string, List<string>> dictSectionValues = new Dictionary<string, List<string>>();
            List<string> listSections = GetSections();
            foreach (string strSection in listSections)
            {
                List<string> listValue = new List<string>();
                NameValueCollection valueStrCollection = new NameValueCollection();
                _iniFiles.ReadSectionValues(strSection, valueStrCollection);
                foreach (var item in valueStrCollection.AllKeys)
                {
                   
                    decimal decimalValue;
                    if (decimal.TryParse(valueStrCollection[item], out decimalValue))
                    {
                        if (decimalValue == 0)
                            listValue.Add(valueStrCollection[item]);                       
                    }
                    else 
                    {
                        listValue.Add(valueStrCollection[item]); 
                    }
                }
                if (!dictSectionValues.Keys.Contains(strSection))
                    dictSectionValues.Add(strSection, listValue);
            }
            return dictSectionValues;
        }



        /// <summary>
        /// Parses the INI text itself and returns two parallel maps. Under "Key" are each role
        /// section's key names, and under "Value" are the matching values, index for index.
        /// </summary>
        public Dictionary<string, Dictionary<string, List<string>>> ReadRoleNameValuesFormIniFile()
        {
            List<string> listKeyName = GetSections();
            Dictionary<string, Dictionary<string, List<string>>> dictKeyValues = new Dictionary<string, Dictionary<string, List<string>>>();
            Dictionary<string, List<string>> dictRoleName = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> dictRoleValue = new Dictionary<string, List<string>>();
            using (StreamReader strRead = new StreamReader(_iniFiles.FileName, Encoding.GetEncoding("gb2312")))
            {
                bool isSelect = false;
                string nameKey = string.Empty;
                var roleName = new List<string>();
                var roleValue = new List<string>();
                string line;
                while ((line = strRead.ReadLine()) != null)
                {
                    // A header line is exactly "[name]" with no surrounding spaces. A header that
                    // is not in the role list, such as TransConfig, stops collection.
                    if (line.StartsWith("[") && line.EndsWith("]") && !listKeyName.Contains(line.Replace("[", string.Empty).Replace("]", string.Empty)))
                    {
                        isSelect = false;
                        nameKey = string.Empty;
                    }
                    else if (line.StartsWith("[") && line.EndsWith("]") && listKeyName.Contains(line.Replace("[", string.Empty).Replace("]", string.Empty)))
                    {
                        isSelect = true;
                        // Reaching the next role header stores the lists gathered for the section
                        // before it, then starts fresh lists.
                        if (roleName.Count >= 0 && nameKey!=string.Empty)
                        {
                            dictRoleName.Add(nameKey, roleName);
                            dictRoleValue.Add(nameKey, roleValue);
                        }
                        roleName = new List<string>();
                        roleValue = new List<string>();
                        nameKey = line.Replace("[", string.Empty).Replace("]", string.Empty);
                    }
                    else if (isSelect)
                    {
                        // Only lines containing '=' count, and Sys_Divisor is skipped whatever its
                        // case. The value is the text between the first and second '='; for
                        // example, " Net = A1 " gives the name "Net" and the value "A1".
                        string[] resultArr = line.Split('=');
                        if (resultArr.Count() > 1 && resultArr[0].Trim().ToUpper() != "SYS_DIVISOR")
                        {
                            roleName.Add(resultArr[0].Trim());
                            roleValue.Add(resultArr[1].Trim());
                        }
                    }
                }
                // Stores the last collected section, since no later header will store it.
                if (roleName.Count >= 0 && nameKey != string.Empty)
                {
                    dictRoleName.Add(nameKey, roleName);
                    dictRoleValue.Add(nameKey, roleValue);
                }
                dictKeyValues.Add("Key", dictRoleName);
                dictKeyValues.Add("Value", dictRoleValue);

            }
            return dictKeyValues;
        }



        /// <summary>
        /// 读取ini配置文件各节对应的转换率
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, decimal> GetRoleExchange()
        {
            // Maps each role section to a rate taken from its first entry alone, because every
            // branch breaks after one value. A number maps to itself, so "100" gives 100, and a
            // non-numeric first value gives 0. Sections with no entries are left out.
            Dictionary<string, decimal> dicExchange = new Dictionary<string, decimal>();
           
            List<string> listSections = GetSections();
            foreach (string strSection in listSections)
            {
                //使用New关键字实例化NameValueCollection 
                NameValueCollection valueCollection = new NameValueCollection();
                _iniFiles.ReadSectionValues(strSection, valueCollection);
                foreach (var item in valueCollection.AllKeys)
                {
                    decimal decmianlValue;
                    if (decimal.TryParse(valueCollection[item], out decmianlValue))
                    {
                        if (decmianlValue != 0)
                        {
                            dicExchange.Add(strSection, decmianlValue);
                            break;
                        }
                        else
                        {
                            dicExchange.Add(strSection, 0);
                            break;
                        }
                    }
                    else 
                    {
                       dicExchange.Add(strSection,0);
                       break;
                    }
                }
            }
            return dicExchange;
        }


        /// <summary>
        /// 获取本期value值
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<string>> GetRoleValuesFilter()
        {
            // Works like GetRoleValues but filters differently. Non-numeric values that contain
            // both '[' and ']' are kept, zero and other non-numeric values become "", and nonzero
            // numbers are dropped. For the values "0", "A[1]", "x" and "5", the list is "",
            // "A[1]", "".
            Dictionary<string, List<string>> dictSectionValues = new Dictionary<string, List<string>>();
            List<string> listSections = GetSections();
            foreach (string strSection in listSections)
            {
                List<string> listValue = new List<string>();
                NameValueCollection valueStrCollection = new NameValueCollection();
                _iniFiles.ReadSectionValues(strSection, valueStrCollection);
                foreach (var item in valueStrCollection.AllKeys)
                {

                    decimal decimalValue;
                    if (decimal.TryParse(valueStrCollection[item], out decimalValue))
                    {
                        if (decimalValue == 0)
                        {
                            if (valueStrCollection[item].Contains("[") && valueStrCollection[item].Contains("]"))
                                listValue.Add(valueStrCollection[item]);
                            else {
                                listValue.Add("");
                            }

                        }
                    }
                    else
                    {
                        if(valueStrCollection[item].Contains("[") && valueStrCollection[item].Contains("]"))
                            listValue.Add(valueStrCollection[item]);
                        else{
                            listValue.Add("");
                        }
                    }
                }
                if (!dictSectionValues.Keys.Contains(strSection))
                    dictSectionValues.Add(strSection, listValue);
            }
            return dictSectionValues;
        }




    }
}
