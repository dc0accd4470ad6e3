/*
 * Holds the settings for a conversion run and helpers shared by the national validation rules.
 * TransCondition carries the output path, report date, company details and base schema choices.
 * LasSetting adds the source Excel file and saves the whole set to a fixed cache file in the temp
 * folder; Load returns null whenever that file cannot be read. NationalValidationCommon reads the
 * configured list of accounting-standard element names and builds a key lookup over a DTS's
 * elements.
 */
using CaltaFen.XBRL.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    [Serializable]
    public class TransCondition
    {
        public TransCondition()
        {
            // Defaults are a fixed schema URI, a report date at the end of the previous year, and
            // BaseXsdIsHY set to false.
            Schema = "http://www.saic.gov.cn/";
            // In the format string, 12-31 is literal, so running on any day of 2014 gives
            // 2013-12-31.
            ReportDate = DateTime.Now.AddYears(-1).ToString("yyyy-12-31");
            BaseXsdIsHY = false;
        }

        /// <summary>
        /// 输出路径
        /// </summary>
        public string SavePath { get; set; }
        /// <summary>
        /// 财报日期
        /// </summary>
        public string ReportDate { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 公司统一信用代码
        /// </summary>
        public string CompanyIdentifier { get; set; }
        /// <summary>
        /// 公司网址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 公司网址带上http://
        /// </summary>
        public string UrlPre { get; set; }
        /// <summary>
        /// 国标的schema
        /// </summary>
        public string Schema { get; set; }
        /// <summary>
        /// 基准文件完整路径
        /// </summary>
        public string BaseXsd { get; set; }

        public string BaseXsdCore
        {
            get;
            set;
        }
        
        public bool BaseXsdIsHY { get; set; }      
    }

    [Serializable]
    internal class LasSetting : TransCondition
    {
        /// <summary>
        /// 转换文件
        /// </summary>
        public string ExcelFile { get; set; }

        /// <summary>
        /// 读入配置文件
        /// </summary>
        public static LasSetting Load()
        {
            // GetTempPath ends with a directory separator, so plain concatenation puts the cache
            // directly in the temp folder. Save builds the same path.
            string filePath = Path.GetTempPath() + @"_xls2xbrl.cache";

            // Any read or deserialization error, such as a truncated or outdated cache, returns
            // null just like a missing file, so callers must handle null.
            try
            {
                if (!File.Exists(filePath))
                {
                    return null;
                }

                using (FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    // Serializing as LasSetting includes the inherited TransCondition values, so
                    // one file holds the full set of settings.
                    DataContractSerializer serializer = new DataContractSerializer(typeof(LasSetting));
                    return (LasSetting)serializer.ReadObject(fileStream);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        public static void Save(LasSetting lasSetting)
        {
            string filePath = Path.GetTempPath() + @"_xls2xbrl.cache";
            // Any error is ignored, so the caller gets no indication that saving failed.
            try
            {
                if (File.Exists(filePath))
                {
                    // The old file is deleted first because OpenOrCreate does not truncate.
                    // Without that, shorter new content would leave trailing bytes of the old
                    // file.
                    File.Delete(filePath);
                }

                DataContractSerializer serializer = new DataContractSerializer(typeof(LasSetting));
                using (FileStream fileStream = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    serializer.WriteObject(fileStream, lasSetting);
                }
            }
            catch { }
        }
    }

    public class NationalValidationCommon
    {
        /// <summary>
        /// 读取配置中的会计准则元素
        /// </summary>
        public static HashSet<string> LoadCasElm(bool includePrefix, bool includeIfrsRefed)
        {
            HashSet<string> elms = new HashSet<string>();
            // The list is read from config\casElm.cfg under the application path. A missing or
            // empty file gives an empty set.
            string filePath = System.IO.Path.Combine(CaltaFen.XBRL.TaxonomyService.Config.AppPath, @"config\casElm.cfg");
            if (System.IO.File.Exists(filePath))
            {
                string content = System.IO.File.ReadAllText(filePath);
                if (!string.IsNullOrEmpty(content))
                {
                    // Entries are separated by semicolons. A trailing semicolon adds an empty
                    // entry, and repeated entries collapse into one in the set.
                    foreach (string elm in content.Split(';'))
                    {
                        // Entries starting with ifrs are kept only when includeIfrsRefed is true.
                        if (includeIfrsRefed || !elm.StartsWith("ifrs"))
                        {
                            if (includePrefix)
                            {
                                elms.Add(elm);
                            }
                            else
                            {
                                // Strips everything up to the first colon, e.g. cas:Assets becomes
                                // Assets. An entry without a colon has IndexOf -1 and is kept
                                // whole.
                                elms.Add(elm.Substring(elm.IndexOf(':') + 1));
                            }
                        }
                    }
                }
            }
            return elms;
        }

        internal static Dictionary<string, Element> LoadELmKeyDic(DTS dts)
        {
            Dictionary<string, Element> eleKeyDic = new Dictionary<string, Element>();
            //检索所有的元素
            foreach (Element element in dts.ElementList)
            {
                // Elements without a key are left out. Two elements with the same key make Add
                // throw ArgumentException.
                if (!string.IsNullOrEmpty(element.Key))
                {
                    eleKeyDic.Add(element.Key, element);
                }
            }
            return eleKeyDic;
        }
    }
}
